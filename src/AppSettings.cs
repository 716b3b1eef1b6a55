namespace SeedSearch
{
    // The window's settings, kept as JSON beside the program.
    public class AppSettings
    {
        public string gameDataPath { get; set; }
        public bool autotab { get; set; }
        public bool autoiv { get; set; }
        public bool use6f { get; set; }
        public bool usedenlist { get; set; }
        public bool outputsearchtime { get; set; }
        public bool use3cons { get; set; }
    }
}
