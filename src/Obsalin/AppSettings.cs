/*
 * Holds the application's settings as one mutable object: login text, phone format and filter
 * text, a flag, three Min/Max pairs of integers and a URL filter string. Each property is a plain
 * get/set over a private backing field, and the constructor gives every property a starting value,
 * so a fresh instance has no null strings from the empty-string assignments and each interval pair
 * starts at 1 to 5. The setters store values as given, and no check ties a Min to its Max.
 */
namespace Obsalin
{
  public class AppSettings
  {
    /// <summary>
    /// Hiding each backing field from the debugger leaves only the public properties in watch
    /// windows, so every value appears once.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _username;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _password;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _phoneFormat;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _filterPhoneInitial;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _isSaveOnlyHasPhone;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _intervalListMin;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _intervalListMax;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _intervalNextPageMin;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _intervalNextPageMax;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _intervalDetailMin;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _intervalDetailMax;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _filterUrls;

    public string Username
    {
      get => _username;
      set => _username = value;
    }

    public string Password
    {
      get => _password;
      set => _password = value;
    }

    public string PhoneFormat
    {
      get => _phoneFormat;
      set => _phoneFormat = value;
    }

    public string FilterPhoneInitial
    {
      get => _filterPhoneInitial;
      set => _filterPhoneInitial = value;
    }

    public bool IsSaveOnlyHasPhone
    {
      get => _isSaveOnlyHasPhone;
      set => _isSaveOnlyHasPhone = value;
    }

    public int IntervalListMin
    {
      get => _intervalListMin;
      set => _intervalListMin = value;
    }

    public int IntervalListMax
    {
      get => _intervalListMax;
      set => _intervalListMax = value;
    }

    public int IntervalNextPageMin
    {
      get => _intervalNextPageMin;
      set => _intervalNextPageMin = value;
    }

    public int IntervalNextPageMax
    {
      get => _intervalNextPageMax;
      set => _intervalNextPageMax = value;
    }

    public int IntervalDetailMin
    {
      get => _intervalDetailMin;
      set => _intervalDetailMin = value;
    }

    public int IntervalDetailMax
    {
      get => _intervalDetailMax;
      set => _intervalDetailMax = value;
    }

    public string FilterUrls
    {
      get => _filterUrls;
      set => _filterUrls = value;
    }

    public AppSettings()
    {
      // Empty strings rather than null let readers of Username and Password use the values without
      // a null check until they are set.
      Username = "";
      Password = "";
      // PhoneFormat, FilterPhoneInitial and FilterUrls take whatever Module1.ALLEBEX returns for
      // these arguments, stored without change.
      PhoneFormat = Module1.ALLEBEX("", 590558308);
      FilterPhoneInitial = Module1.ALLEBEX("\uf22e\uf22d\uf224", 393605654);
      // Off by default.
      IsSaveOnlyHasPhone = false;
      // Each Min/Max pair starts at 1 and 5; what unit they are in and how a value in the range is
      // picked is left to the code that reads them.
      IntervalListMin = 1;
      IntervalListMax = 5;
      IntervalNextPageMin = 1;
      IntervalNextPageMax = 5;
      IntervalDetailMin = 1;
      IntervalDetailMax = 5;
      FilterUrls = Module1.ALLEBEX("", 618962792);
    }
  }
}
