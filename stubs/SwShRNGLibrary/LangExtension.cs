// Stand-in for the outside library SwShRNGLibrary, written from its callers in src/.
namespace SwShRNGLibrary
{
    /// <summary>Translates species, form, ability, nature and area names; unknown text comes back unchanged.</summary>
    public static class LangExtension
    {
        /// <summary>Translates a name given in any language into <paramref name="to"/>.</summary>
        public static string Translate(this string text, Language to)
        {
            if (text != null && GameData.Names.TryGetValue(text, out var names))
                return names[(int)to];
            return text;
        }

        /// <summary>Translates a name given in <paramref name="from"/> into <paramref name="to"/>.</summary>
        public static string Translate(this string text, Language from, Language to)
        {
            if (text != null && GameData.Names.TryGetValue(text, out var names) && names[(int)from] == text)
                return names[(int)to];
            return text;
        }
    }
}
