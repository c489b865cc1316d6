/*
 * Holds one OlxUserData in its data property, null until it is assigned.
 */
namespace Obsalin
{
  public class OlxUser
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private OlxUserData _data;

    public OlxUserData data
    {
      get => _data;
      set => _data = value;
    }
  }
}
