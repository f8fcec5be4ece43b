/*
 * Builds lists of month entries whose Value is the plain number and whose Key is that number run
 * through a format, two digits by default.
 */
using System.Collections.Generic;
using Valrovio.Framework.Model;


namespace Valrovio.Framework.Helper.Generators
{
    public class MonthGenerator
    {
        public static List<KeyValueItem> GenerateOneYearOfNumericalMonths()
        {
            return GenerateNumericalMonths(1, 12);
        }

        public static List<KeyValueItem> GenerateNumericalMonths(int startMonthNumber, int numberOfMonthsToGenerate)
        {
            return GenerateNumericalMonths(startMonthNumber, numberOfMonthsToGenerate, "{0:00}");
        }

        public static List<KeyValueItem> GenerateNumericalMonths(int startMonthNumber, int numberOfMonthsToGenerate, string format)
        {
            var results = new List<KeyValueItem>(numberOfMonthsToGenerate);

            for (int i = 0; i < numberOfMonthsToGenerate; ++i)
            {
                // The number is not wrapped past 12: start 11 with count 3 gives Keys "11", "12",
                // "13", and the default format turns 3 into Key "03" with Value "3".
                results.Add(new KeyValueItem() { Key = string.Format(format, startMonthNumber + i), Value = string.Format("{0}", startMonthNumber + i) });
            }

            return results;
        }
    }
}
