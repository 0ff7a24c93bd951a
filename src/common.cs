/*
 * Maps a formula to a column type code from its last character, but only when the whole formula is
 * word characters plus one suffix.
 */
namespace Crime_Analysis
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.Text.RegularExpressions;

    [StandardModule]
    internal sealed class common
    {
        // Methods
        public static string GetColumnDataType(string formula)
        {
            if (IsSimpleProperty(formula))
            {
                string text = Strings.Right(formula, 1);
                // The regex already guarantees one of these four suffixes, so a matching formula
                // never reaches "ERR"; for example "count&" gives "INT" and "rate#" gives "FLT".
                if (Operators.CompareString(text, "&", false) == 0)
                {
                    return "INT";
                }
                if (Operators.CompareString(text, "#", false) == 0)
                {
                    return "FLT";
                }
                if (Operators.CompareString(text, "$", false) == 0)
                {
                    return "STR";
                }
                if (Operators.CompareString(text, "@", false) == 0)
                {
                    return "VAR";
                }
            }
            // Anything the regex rejects ends here, such as "a+b#", "#" or an empty string.
            return "ERR";
        }

        public static bool IsSimpleProperty(string formula)
        {
            return new Regex(@"^\w+[\&\#\$\@]$").IsMatch(formula);
        }
    }
}
