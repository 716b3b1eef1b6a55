namespace SeedSearch
{
    // A trainer profile, kept as JSON in its own folder under the data folder.
    public class TrainerProfile
    {
        public string name { get; set; }
        public int id { get; set; }
        public int version { get; set; }
        public int acquiredBadges { get; set; }
        public bool latestEventRaid { get; set; }
        public string eventRaid { get; set; }
    }
}
