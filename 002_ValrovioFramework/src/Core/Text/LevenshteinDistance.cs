using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Valrovio.Framework.Helper;

namespace Valrovio.Framework.Core.Text {

    /// <summary>
    /// This is a useful way to determine the similarity of two strings without matching characters
    /// or any other prerequisites.
    /// </summary>
    public static class LevenshteinDistance {
        /// <summary>
        /// Edit distance divided by the longer length, giving 0 for identical strings and up to 1
        /// for entirely different ones. Example: "kitten" and "sitting" give 3/7 ≈ 0.43. Two empty
        /// or null strings give 0.
        /// </summary>
        public static double ComputeDistanceScoreInverselyProportionalToMaximumStringLength(string s, string t) {
            s = NullHelpers.NullToEmpty(s);
            t = NullHelpers.NullToEmpty(t);

            double maximumLength = Math.Max(s.Length, t.Length);

            if (maximumLength == 0)
                return 0;

            double score = Compute(s, t)/maximumLength;

            if (score == 0.0)
                return 0d;
            return score;
        }

        public static double ComputeDistanceScoreInverselyProportionalToLengthWithMoreLogPenalty(string s, string t) {
            s = NullHelpers.NullToEmpty(s);
            t = NullHelpers.NullToEmpty(t);

            // Scales the score by log10 of the shorter length, capped at 1. Example: shorter
            // length 5 gives factor ≈ 0.70, length 10 or more gives 1, length 1 gives 0, and an
            // empty string gives log10(0) = -infinity, which multiplies a positive score to
            // -infinity and a zero score to NaN.
            return ComputeDistanceScoreInverselyProportionalToMaximumStringLength(s, t)*Math.Min(1,Math.Log10(Math.Min(s.Length, t.Length)));
        }


        /// <summary>
        /// Classic Levenshtein distance with unit cost for insert, delete and substitute. Both
        /// strings must be non-null. The full (n+1) by (m+1) table is allocated before the early
        /// returns, so memory grows with the product of the lengths.
        /// </summary>
        public static int Compute(string s, string t) {
            int n = s.Length;
            int m = t.Length;
            int[,] d = new int[n + 1, m + 1];

            // Step 1
            if (s == t) return 0;

            if (n == 0) return m;

            if (m == 0) return n;

            // Step 2
            {
                int i = 0;
                while (i <= n) d[i, 0] = i++;
            }

            {
                int j = 0;
                while (j <= m) d[0, j] = j++;
            }

            // Step 3
            for (int i = 1; i <= n; i++) {
                //Step 4
                for (int j = 1; j <= m; j++) {
                    // Step 5
                    int cost = (t[j - 1] == s[i - 1]) ? 0 : 1;

                    // Step 6
                    d[i, j] = Math.Min(
                        Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1),
                        d[i - 1, j - 1] + cost);
                }
            }

            // Step 7
            return d[n, m];
        }
    }

    public static class StringComparisons {
        /// <summary>
        /// aka common prefix length
        /// </summary>
        public static int NumberOfConsecutiveCharactersMatching(string a, string b) {
            if (String.IsNullOrEmpty(a) || String.IsNullOrEmpty(b))
                return 0;

            //always make a the shorter prefix
            if (a.Length > b.Length) {
                string tmp = a;
                a = b;
                b = tmp;
            }

            //count the number of characters until there is a mismatch
            for (int i = 0; i < a.Length; i++) {
                if (a[i] != b[i])
                    return i;
            }

            //no mismatches found
            return a.Length;
        }
    }

    /// <summary>
    /// This is a collection of static methods for string statistics
    /// </summary>
    public static class StringStatistics {
        /// <summary>
        /// Both arguments must be non-null. Example: lengths 3 and 4 give 3.5.
        /// </summary>
        public static double CalculateAverageLength(string a, string b) {
            return (a.Length + b.Length)/2.0;
        }
    }

    /// <summary>
    /// Replaces &lt;&lt;Field&gt;&gt; placeholders in a template with values from a dictionary.
    /// Field names are trimmed and matched exactly, so they are case-sensitive.
    /// </summary>
    public class TextMerger {
		
        private static string _startFieldCharacter = "<<";
        private static string _endFieldCharacter = ">>";

		private string _from;
        private string _to;
        private IDictionary<string, string> _fields;

		/// <summary>
		/// This is the unmerged text
		/// </summary>
        private string _unmergedtext;

        public TextMerger(string text) {
            _unmergedtext = text;
        }

        public TextMerger() {
        }

        /// <summary>
        /// Merge the Data with the email template. An email template has fields <<ContactFirstName>>. Fields within an email
        /// template are surrounded by <<>> symbols
        /// </summary>
        public string Compile(IDictionary<string, string> datasource, bool throwExceptionIfTokenNotFoundInDataSource) {
            // Malformed tags throw from GetFields before any replacement is done.
            List<String> fields = GetFields(_unmergedtext);

            List<string> fieldsNotFound = new List<string>();
            string text = _unmergedtext;

            foreach (string field in fields) {
                // GetFields trims the name, so the tag may hold spaces around it.
                string tag = Regex.Escape(_startFieldCharacter) + @"\s*" + Regex.Escape(field) + @"\s*" + Regex.Escape(_endFieldCharacter);
                if (datasource.ContainsKey(field))
                    text = Regex.Replace(text, tag, m => NullHelpers.NullToValue(datasource[field], string.Empty));
                else {
                    if (throwExceptionIfTokenNotFoundInDataSource)
                        fieldsNotFound.Add(field);

                    // Unknown fields are always removed from the text; when the flag is set they
                    // are also collected so that one exception can list them all after every field
                    // has been processed.
                    text = Regex.Replace(text, tag, string.Empty);
                }
            }

            if (fieldsNotFound.Count > 0) {
                throw new FieldsNotFoundInTextException(fieldsNotFound, "One or more fields were not found in the datasource.");
            }

            return text;
        }

        public void TestFields(string Message) {
            foreach (string s in GetFields(Message))
                System.Diagnostics.Debug.WriteLine("... field : " + s);
        }

        ///<summary>
        /// This method will return all of the fields in the text
        ///</summary>
        private List<string> GetFields(string text) {
            // Returns distinct field names in order of first appearance. Nested or unclosed start
            // tags and empty tags throw; an empty or null text gives an empty list.
            List<string> fields = new List<string>();
            int startingPointTotParse = 0;

            if (!string.IsNullOrEmpty(text)) {
                int indexOfStartChange;
                int indexOfEndChange = -1;
                int indexOfLastCurl = -1;

                while ((indexOfStartChange = text.IndexOf(_startFieldCharacter, startingPointTotParse)) > -1) {
                    startingPointTotParse = indexOfStartChange;

                    indexOfEndChange = text.IndexOf(_endFieldCharacter, startingPointTotParse + _startFieldCharacter.Length);

                    if (indexOfEndChange > -1) {
                        indexOfLastCurl = indexOfEndChange;

                        int indexOfSecondStart = text.IndexOf(_startFieldCharacter, startingPointTotParse + _startFieldCharacter.Length);

                        if (indexOfSecondStart != -1 && indexOfSecondStart <= indexOfLastCurl) {
                            throw new Exception("Two start tags detected after each other");
                        }

                        string field = text.Substring(startingPointTotParse + _startFieldCharacter.Length, indexOfLastCurl - startingPointTotParse - _startFieldCharacter.Length).Trim();

                        // A tag spanning a newline is neither collected nor rejected, so it stays
                        // in the merged text unchanged.
                        if (field.IndexOf("\n") == -1 && field.Length >= 1) {
                            startingPointTotParse = indexOfLastCurl;

                            if (!fields.Contains(field))
                                fields.Add(field);
                        } else if (field.Length == 0) {
                            throw new Exception("Tags can not be empty they must have 1 or more characters");
                        }
                    } else {
                        throw new Exception("There is a starting tag without an end tag.");
                    }
                    // Parsing resumes after the closing tag, so ">>" inside ordinary text before
                    // the next "<<" is ignored.
                    startingPointTotParse = indexOfLastCurl + _endFieldCharacter.Length;
                }
            }

            return fields;
        }
    }

    /// <summary>
    /// This exception is thrown when the TextMerger can not find a field value in the datasource
    /// </summary>
    public class FieldsNotFoundInTextException : Exception {
		/// <summary>
		/// This is a list of fields that are not found in the email tempalte
		/// </summary>
        public List<string> FieldsNotFoundInTextList { get; private set; }

        public FieldsNotFoundInTextException(List<string> fieldsNotFoundInText, string message)
            : base(message) {
            FieldsNotFoundInTextList = fieldsNotFoundInText;
        }
    }
}
