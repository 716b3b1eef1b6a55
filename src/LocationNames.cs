namespace SeedSearch
{
    // The name of the last seed file saved for each region of a profile.
    public class LocationNames
    {
        public string wildArea { get; set; }
        public string isleOfArmor { get; set; }
        public string crownTundra { get; set; }
    }
}
