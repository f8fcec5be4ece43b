/*
 * Reports whether a value matches a regular expression. Null or empty input returns false, and the
 * value is cast to string first, so a non-string object throws InvalidCastException.
 */
using System.Text.RegularExpressions;

namespace Valrovio.Framework.Validation
{
    public class ValidationHelper
    {
        public static bool MatchStringValueToRegex(object stringtomatch, string regex, RegexOptions regexoptions)
        {
            if (string.IsNullOrEmpty((string)stringtomatch))
                return false;

            return Regex.Match(stringtomatch.ToString(), regex, regexoptions).Success;
        }
    }
}
