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

        // The species name as the den list shows it, ending with the last star level the entry is found at;
        // the star stands where ParseSpecies looks for a form, so the name reads back as the form-less species.
        public string Label => RaidDenHelper.TranslateSpeciesName(Species.GetDefaultName()) + " (" + LastStar;
    }
}
