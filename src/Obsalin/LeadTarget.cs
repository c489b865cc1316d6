namespace Obsalin
{
    /// <summary>One listing URL from the settings' FilterUrls.</summary>
    public class LeadTarget
    {
        public string Url { get; set; }
    }
}
