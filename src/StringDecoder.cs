namespace SeedSearch
{
    // Stand-in for the program's string decoder: the hidden texts stay as they are, nothing is decoded.
    internal static class StringDecoder
    {
        public static string Decode(string text)
        {
            return text;
        }

        public static string avm(string text)
        {
            return Decode(text);
        }
    }
}
