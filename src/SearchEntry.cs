using SwShRNGLibrary;

namespace SeedSearch
{
    // One encounter of a den, as the species boxes list it.
    public class SearchEntry
    {
        public Pokemon.Species Species;
        public int FlawlessIV;
        public int Hidden;
        public bool HiddenLock;
        public bool Shiny;
        public Gender FixGender;
        public Nature FixNature;
        public int ListIndex;
        public int FirstStar;
        public int LastStar;
        public string Label;
    }
}
