/*
 * Unit tests for the framework's stateless helpers: type classification, reflection to string
 * dictionaries, edit distance, text merge templates, string filters, great-circle distance,
 * pick-list generators, date location and rounding, email parsing and regex matching. Each test
 * feeds fixed inputs and compares them with values worked out by hand. A failing assertion
 * therefore points at the helper whose arithmetic or rules changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Valrovio.Framework.Core;
using Valrovio.Framework.Core.Reflection;
using Valrovio.Framework.Core.Text;
using Valrovio.Framework.Helper.DateTimeHelper;
using Valrovio.Framework.Helper.Generators;
using Valrovio.Framework.Helper.Parsers;
using Valrovio.Framework.Mathematics.Geospatial;
using Valrovio.Framework.Model;
using Valrovio.Framework.Validation;
using Xunit;

namespace Valrovio.Tests.Framework
{
    public class HelperTests
    {
        /// <summary>
        /// Mixes plain properties (int, string, nullable DateTime) with a List, to show which ones
        /// the reflection helper keeps.
        /// </summary>
        public class Sample
        {
            public int Count { get; set; }
            public string Label { get; set; }
            public DateTime? When { get; set; }
            public List<int> Items { get; set; }
        }

        [Fact]
        public void ObjectType_ClassifiesValues()
        {
            Assert.True(ObjectType.IsInteger(5L));
            Assert.False(ObjectType.IsInteger(5.0));
            Assert.True(ObjectType.IsFloat(5m));
            Assert.True(ObjectType.IsNumeric((object)(short)5));
            // An enum type counts as numeric for IsNumericType.
            Assert.True(ObjectType.IsNumericType(typeof(DayOfWeek)));
            Assert.True(ObjectType.IsValueTypeOrImmutableIncludingNullable(typeof(int?)));
            Assert.False(ObjectType.IsValueTypeOrImmutable(typeof(List<int>)));
            Assert.Equal("int", ObjectType.GetNetToCsharpTypeMappings()["Int32"]);
        }

        [Fact]
        public void ObjectReflection_MapsPlainPropertiesToStrings()
        {
            var sample = new Sample { Count = 3, Label = null, Items = new List<int>() };

            // Called with true, the keys come back lower-cased and only the plain properties are
            // kept, so Items is left out. The null Label becomes an empty string.
            var plain = ObjectReflection.AsStringDictionary(sample, true);
            Assert.Equal(new[] { "count", "label", "when" }, plain.Keys);
            Assert.Equal("3", plain["count"]);
            Assert.Equal("", plain["label"]);
            // Called with false and true, the List property is included under its original casing.
            Assert.Contains("Items", ObjectReflection.AsStringDictionary(sample, false, true).Keys);
        }

        [Fact]
        public void Levenshtein_DistanceAndScores()
        {
            // Getting from kitten to sitting takes three edits: k to s, e to i, and an inserted g.
            Assert.Equal(3, LevenshteinDistance.Compute("kitten", "sitting"));
            // The score is the distance over the longer length: 3 / 7, since sitting has 7
            // letters. null against an empty string scores 0.
            Assert.Equal(3 / 7.0, LevenshteinDistance.ComputeDistanceScoreInverselyProportionalToMaximumStringLength("kitten", "sitting"), 10);
            Assert.Equal(0, LevenshteinDistance.ComputeDistanceScoreInverselyProportionalToMaximumStringLength(null, ""));
            // This variant also multiplies by log10(6), 6 being the length of kitten: 0.778 × 3 /
            // 7 ≈ 0.3335.
            Assert.Equal(Math.Log10(6) * 3 / 7.0, LevenshteinDistance.ComputeDistanceScoreInverselyProportionalToLengthWithMoreLogPenalty("kitten", "sitting"), 10);
            // interval and intern share the leading run "inter", five characters long.
            Assert.Equal(5, StringComparisons.NumberOfConsecutiveCharactersMatching("interval", "intern"));
        }

        [Fact]
        public void TextMerger_FillsFieldsAndReportsMissingOnes()
        {
            var merger = new TextMerger("Dear <<First>> <<Last>>,");
            var data = new Dictionary<string, string> { { "First", "Ann" }, { "Last", null } };
            // A null value fills its field with nothing, which leaves the space before the comma.
            // The second merger shows that spaces inside the markers are tolerated.
            Assert.Equal("Dear Ann ,", merger.Compile(data, false));
            Assert.Equal("Dear Ann", new TextMerger("Dear << First >>").Compile(data, false));

            // With the flag true, a field that appears in the text but is missing from the data
            // throws, and the exception lists the missing names.
            var missing = Assert.Throws<FieldsNotFoundInTextException>(() => merger.Compile(new Dictionary<string, string> { { "First", "Ann" } }, true));
            Assert.Equal(new[] { "Last" }, missing.FieldsNotFoundInTextList);
            // An unclosed << marker throws exactly Exception.
            Assert.Throws<Exception>(() => new TextMerger("<<First").Compile(data, false));
        }

        [Fact]
        public void StringManipulation_FiltersAndTruncates()
        {
            Assert.Equal("Hel", "Hello".Truncate(3));
            // Only digits survive: 555, 123 and 4 join into 5551234.
            Assert.Equal("5551234", StringManipulation.ToNumericOnly("(555) 123-4"));
            Assert.Equal("ab-1 2", StringManipulation.ToAlphaNumericDashesAndSpacesOnly("a!b-1 2?"));
            // Commas, semicolons and full stops are stripped, together with the spaces after them.
            Assert.Equal("abc", StringManipulation.RemoveDelimeters("a, b;c."));
            Assert.Equal("The cat", StringManipulation.RemoveWords("The cat, the dog.", new Dictionary<string, bool> { { "dog", true } }));
        }

        [Fact]
        public void Haversine_LondonToParis()
        {
            var london = new IPAddressInformation { Latitude = 51.5074m, Longitude = -0.1278m };
            var paris = new IPAddressInformation { Latitude = 48.8566m, Longitude = 2.3522m };

            // The one-unit ranges keep the checks independent of rounding and of the exact earth
            // radius used.
            Assert.InRange(HaversineDistance.GetDistanceinKilometers(london, paris), 343, 344);
            Assert.InRange(HaversineDistance.GetDistanceInMiles(london, paris), 213, 214);
        }

        [Fact]
        public void Generators_BuildPickLists()
        {
            var countries = CountryGenerator.GetISOCountries();
            // The list is not alphabetical, since US comes first. Keys are upper-case country
            // names and values are two-letter codes.
            Assert.Equal("US", countries[0].Value);
            Assert.Contains(countries, c => c.Key == "GERMANY" && c.Value == "DE");

            Assert.Equal(51 + 13, StateGenerator.GetUSStatesandCAProvinces().Count);
            // The first value is AB, which shows the sort is by code: sorting by name would put
            // Alabama (AL) first, as the unsorted list does.
            Assert.Equal("AB", StateGenerator.GetUSStatesandCAProvincesOrderedAlphabetically()[0].Value);
            Assert.Equal("Alabama", StateGenerator.GetUSStatesandCAProvinces()[0].Key);

            // Starting at 11 for 3 months gives 11, 12, 13, with no wrap past 12 and no zero
            // padding. The one-year list, by contrast, starts with the key 01.
            Assert.Equal(new[] { "11:11", "12:12", "13:13" }, MonthGenerator.GenerateNumericalMonths(11, 3).Select(m => m.Key + ":" + m.Value));
            Assert.Equal("01", MonthGenerator.GenerateOneYearOfNumericalMonths()[0].Key);
            // With the flag true, the years count down from the start year.
            Assert.Equal(new[] { "2020", "2019", "2018" }, YearGenerator.Generate(2020, 3, true));
        }

        [Fact]
        public void DateHelpers_LocateAndRound()
        {
            var friday = new DateTime(2024, 5, 10, 10, 7, 0);
            // With the flag false the start day itself is skipped, so asking for Friday from a
            // Friday goes back a week. With true the same day counts. Wednesday lies two days
            // earlier.
            Assert.Equal(friday.AddDays(-7), DateLocator.PreviousDateByDayofWeek(friday, DayOfWeek.Friday, false));
            Assert.Equal(friday, DateLocator.PreviousDateByDayofWeek(friday, DayOfWeek.Friday, true));
            Assert.Equal(friday.AddDays(-2), DateLocator.PreviousDateByDayofWeek(friday, DayOfWeek.Wednesday, false));

            var quarter = TimeSpan.FromMinutes(15);
            // 10:07 in 15-minute steps floors to 10:00 and ceils to 10:15. Round gives 10:00
            // because 7 minutes is under half a step, while 10:08 is past 7.5 minutes and rounds
            // up.
            Assert.Equal(new DateTime(2024, 5, 10, 10, 0, 0), DateRounding.Floor(friday, quarter));
            Assert.Equal(new DateTime(2024, 5, 10, 10, 15, 0), DateRounding.Ceil(friday, quarter));
            Assert.Equal(new DateTime(2024, 5, 10, 10, 0, 0), DateRounding.Round(friday, quarter));
            Assert.Equal(new DateTime(2024, 5, 10, 10, 15, 0), DateRounding.Round(friday.AddMinutes(1), quarter));
        }

        [Fact]
        public void EmailParser_SplitsAndCleans()
        {
            // The quotes around the local part are kept out of the user that GetUser returns.
            Assert.Equal("example.org", EmailParser.GetHost("\"ann\"@example.org"));
            Assert.Equal("ann", EmailParser.GetUser("\"ann\"@example.org"));
            // The dot in the user part is removed along with the whole domain.
            Assert.Equal("johnsmith", EmailParser.CleanEmailByRemovingCommonDomainsAndRootDomains("john.smith@gmail.com"));
            Assert.Equal("", EmailParser.CleanEmailByRemovingCommonDomainsAndRootDomains("  "));
            Assert.Throws<FormatException>(() => new EmailParser("not an address"));
        }

        [Fact]
        public void ValidationHelper_MatchesRegex()
        {
            // IgnoreCase lets the upper-case ABC match [a-z].
            Assert.True(ValidationHelper.MatchStringValueToRegex("ABC-123", @"^[a-z]+-\d+$", RegexOptions.IgnoreCase));
            Assert.False(ValidationHelper.MatchStringValueToRegex("ABC", @"^\d+$", RegexOptions.None));
            // A null value returns false rather than throwing.
            Assert.False(ValidationHelper.MatchStringValueToRegex(null, ".*", RegexOptions.None));
        }
    }
}
