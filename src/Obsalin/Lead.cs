namespace Obsalin
{
    /// <summary>One seller found by a run, with the item it was found through.</summary>
    public class Lead
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }

        public string Title { get; set; }

        public string Url { get; set; }
    }
}
