/*
 * Text clean-up for the list searches of LazySearchContorls and NpExtendedGridView.
 */
using PacketParser;

namespace FormCustom
{
    public static class LinkSearchText
    {
        /// <summary>
        /// Keeps only the characters found in allowedCharacters, in their order, and drops every
        /// other one; null stays null.
        /// </summary>
        public static string RemoveCharactersForLinkSearch(this string input, string allowedCharacters)
        {
            if (input == null || allowedCharacters == null) return input;
            return input.KeepCharacters(allowedCharacters);
        }
    }
}
