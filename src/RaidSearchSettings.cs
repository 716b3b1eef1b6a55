namespace SeedSearch
{
    // A seed saved for a den.
    public class RaidSearchSettings
    {
        public ulong seed { get; set; }
        public int selectingAreaIndex { get; set; }
        public int selectingDenIndex { get; set; }
        public int raidType { get; set; }
        public string eventLabel { get; set; }
    }
}
