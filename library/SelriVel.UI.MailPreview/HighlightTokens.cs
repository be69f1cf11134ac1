using System.Drawing;

namespace SelriVel.UI.MailPreview
{
    /// <summary>
    /// How a search was made.
    /// </summary>
    public enum SearchMode
    {
        Advance,
        Exact,
        All,
        Phrase,
        Keyword,
        Everwords
    }

    /// <summary>
    /// Which part of a word a search token matches.
    /// </summary>
    public enum RegularExpressionTemplate
    {
        Standard,
        SpaceSeparated,
        ContainingToken,
        ExactMatch,
        StartOfWord,
        EndOfWord
    }

    /// <summary>
    /// One search hit to paint in a colour.
    /// </summary>
    public class HighlightTokens
    {
        /// <summary>
        /// The text searched for; MailControl trims surrounding double quotes and skips a null
        /// value.
        /// </summary>
        public string value;
        public Color objColor;
        public SearchMode objSearchMode;
        public RegularExpressionTemplate objRegexTemplate;
    }
}
