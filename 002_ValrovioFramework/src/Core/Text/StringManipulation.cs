/*
 * Static helpers that clean strings by keeping or dropping characters, and by removing listed or
 * repeated words. Each character filter copies the input to an array and keeps the characters that
 * pass a predicate, while RemoveWords splits on the same four delimiters that RemoveDelimeters
 * drops.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Valrovio.Framework.Core.Text
{
    /// <summary>
    /// String manipulation helper methods.
    /// </summary>
    public static class StringManipulation
    {
        public static string Truncate(this string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value)) return value;
            // Shorter strings come back unchanged, so "abcdef" with maxLength 3 gives "abc".
            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

        public static string ToNumericOnly(string input)
        {
            // char.IsNumber accepts any Unicode numeric character, not only 0-9, so "a1b2" gives
            // "12".
            return new string(Array.FindAll<char>(input.ToCharArray(), c => char.IsNumber(c)));
        }

        public static string ToAlphaNumericAndDashesOnly(string input)
        {
            return new string(Array.FindAll<char>(input.ToCharArray(), c => char.IsLetterOrDigit(c) || (c == '-')));
        }

        public static string ToAlphaNumericDashesAndWhiteSpacesOnly(string input)
        {
            // IsWhiteSpace also keeps tabs and line breaks, whereas the next method keeps only the
            // plain space.
            return new string(Array.FindAll<char>(input.ToCharArray(), c => char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || (c == '-')));
        }

        public static string ToAlphaNumericDashesAndSpacesOnly(string input)
        {
            return new string(Array.FindAll<char>(input.ToCharArray(), c => char.IsLetterOrDigit(c) || (c == ' ') || (c == '-')));
        }

        public static string RemoveDelimeters(string input)
        {
            return new string(Array.FindAll<char>(input.ToCharArray(), c => !((c == ' ') || (c == ',') || (c == ';') || (c == '.'))));
        }

        private static char[] _delimiters = new char[4] { ' ', ',', ';', '.' };

        public static string RemoveWords(string input, Dictionary<string, bool> wordsToRemove)
        {
            // Delimiters are discarded, and empty entries from runs such as ", " are skipped.
            string[] words = input.Split(_delimiters, StringSplitOptions.RemoveEmptyEntries);
            Dictionary<string, bool> wordsSeen = new Dictionary<string, bool>();

            StringBuilder result = new StringBuilder();
            foreach (string word in words)
            {
                string lowerCaseWord = word.ToLower();
                // Lookups use the lowercased word, so wordsToRemove keys must be lowercase to
                // match; "The cat, the dog" with key "dog" yields "The cat", keeping the first
                // spelling.
                if (!wordsToRemove.ContainsKey(lowerCaseWord) && !wordsSeen.ContainsKey(lowerCaseWord))
                {
                    result.Append(word);
                    result.Append(' ');
                    wordsSeen.Add(lowerCaseWord, true);
                }
            }
            // Trim drops the space appended after the last word.
            return result.ToString().Trim();
        }
    }
}
