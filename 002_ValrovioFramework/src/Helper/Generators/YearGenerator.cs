/*
 * Lists consecutive years as strings starting at start, stepping down by one when backwards is
 * true and up otherwise.
 */
using System.Collections.Generic;


namespace Valrovio.Framework.Helper.Generators
{
    public class YearGenerator
    {
        public static List<string> Generate(int start, int numberOfYearsToGenerate, bool backwards)
        {
            var results = new List<string>(numberOfYearsToGenerate);

            for (int i = 0; i < numberOfYearsToGenerate; ++i)
            {
                if (backwards)
                {
                    // Start 100 with count 3 gives "100", "99", "98".
                    results.Add(string.Format("{0}", start - i));
                }
                else
                {
                    results.Add(string.Format("{0}", start + i));
                }
            }

            return results;
        }
    }
}
