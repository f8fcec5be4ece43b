/*
 * Supplies lookup lists of US states with DC and of Canadian provinces and territories, each entry
 * pairing the full name as Key with the two-letter code as Value. The two base lists are built
 * when the class is initialized, while the combined and sorted lists are built from them on first
 * request and cached in static fields. Every getter hands back the same list instance on each
 * call, so a caller that adds, removes or sorts entries changes what all later callers receive.
 */
using System;
using System.Collections.Generic;
using Valrovio.Framework.Model;


namespace Valrovio.Framework.Helper.Generators
{
    public class StateGenerator
    {
        /// <summary>
        /// Cache for the combined list ordered by code; null until
        /// GetUSStatesandCAProvincesOrderedAlphabetically first runs.
        /// </summary>
        private static List<KeyValueItem> s_uscaalphabetical;
        /// <summary>
        /// Cache for the US-then-Canada list; null until GetUSStatesandCAProvinces first runs, and
        /// also filled as a side effect of the ordered getter.
        /// </summary>
        private static List<KeyValueItem> s_statesandprovinces;

        /// <summary>
        /// 51 entries: the 50 states plus the District of Columbia, listed by name except that DC
        /// sits before Delaware.
        /// </summary>
        private static List<KeyValueItem> s_usstates = new List<KeyValueItem>()
        {
            new KeyValueItem() { Key = "Alabama", Value = "AL" },
            new KeyValueItem() { Key = "Alaska", Value = "AK" },
            new KeyValueItem() { Key = "Arizona", Value = "AZ" },
            new KeyValueItem() { Key = "Arkansas", Value = "AR" },
            new KeyValueItem() { Key = "California", Value = "CA" },
            new KeyValueItem() { Key = "Colorado", Value = "CO" },
            new KeyValueItem() { Key = "Connecticut", Value = "CT" },
            new KeyValueItem() { Key = "District of Columbia", Value = "DC" },
            new KeyValueItem() { Key = "Delaware", Value = "DE" },
            new KeyValueItem() { Key = "Florida", Value = "FL" },
            new KeyValueItem() { Key = "Georgia", Value = "GA" },
            new KeyValueItem() { Key = "Hawaii", Value = "HI" },
            new KeyValueItem() { Key = "Idaho", Value = "ID" },
            new KeyValueItem() { Key = "Illinois", Value = "IL" },
            new KeyValueItem() { Key = "Indiana", Value = "IN" },
            new KeyValueItem() { Key = "Iowa", Value = "IA" },
            new KeyValueItem() { Key = "Kansas", Value = "KS" },
            new KeyValueItem() { Key = "Kentucky", Value = "KY" },
            new KeyValueItem() { Key = "Louisiana", Value = "LA" },
            new KeyValueItem() { Key = "Maine", Value = "ME" },
            new KeyValueItem() { Key = "Maryland", Value = "MD" },
            new KeyValueItem() { Key = "Massachusetts", Value = "MA" },
            new KeyValueItem() { Key = "Michigan", Value = "MI" },
            new KeyValueItem() { Key = "Minnesota", Value = "MN" },
            new KeyValueItem() { Key = "Mississippi", Value = "MS" },
            new KeyValueItem() { Key = "Missouri", Value = "MO" },
            new KeyValueItem() { Key = "Montana", Value = "MT" },
            new KeyValueItem() { Key = "Nebraska", Value = "NE" },
            new KeyValueItem() { Key = "Nevada", Value = "NV" },
            new KeyValueItem() { Key = "New Hampshire", Value = "NH" },
            new KeyValueItem() { Key = "New Jersey", Value = "NJ" },
            new KeyValueItem() { Key = "New Mexico", Value = "NM" },
            new KeyValueItem() { Key = "New York", Value = "NY" },
            new KeyValueItem() { Key = "North Carolina", Value = "NC" },
            new KeyValueItem() { Key = "North Dakota", Value = "ND" },
            new KeyValueItem() { Key = "Ohio", Value = "OH" },
            new KeyValueItem() { Key = "Oklahoma", Value = "OK" },
            new KeyValueItem() { Key = "Oregon", Value = "OR" },
            new KeyValueItem() { Key = "Pennsylvania", Value = "PA" },
            new KeyValueItem() { Key = "Rhode Island", Value = "RI" },
            new KeyValueItem() { Key = "South Carolina", Value = "SC" },
            new KeyValueItem() { Key = "South Dakota", Value = "SD" },
            new KeyValueItem() { Key = "Tennessee", Value = "TN" },
            new KeyValueItem() { Key = "Texas", Value = "TX" },
            new KeyValueItem() { Key = "Utah", Value = "UT" },
            new KeyValueItem() { Key = "Vermont", Value = "VT" },
            new KeyValueItem() { Key = "Virginia", Value = "VA" },
            new KeyValueItem() { Key = "Washington", Value = "WA" },
            new KeyValueItem() { Key = "West Virginia", Value = "WV" },
            new KeyValueItem() { Key = "Wisconsin", Value = "WI" },
            new KeyValueItem() { Key = "Wyoming", Value = "WY" }
        };

        /// <summary>
        /// 13 entries covering provinces and territories; none of these codes repeats a US code, so
        /// the combined list has 64 distinct Values.
        /// </summary>
        private static List<KeyValueItem> s_caprovinces = new List<KeyValueItem>()
        {
            new KeyValueItem() { Key = "Alberta", Value = "AB" },
            new KeyValueItem() { Key = "British Columbia", Value = "BC" },
            new KeyValueItem() { Key = "Manitoba", Value = "MB" },
            new KeyValueItem() { Key = "New Brunswick", Value = "NB" },
            new KeyValueItem() { Key = "Newfoundland", Value = "NL" },
            new KeyValueItem() { Key = "Northwest Territories", Value = "NT" },
            new KeyValueItem() { Key = "Nova Scotia", Value = "NS" },
            new KeyValueItem() { Key = "Nunavut", Value = "NU" },
            new KeyValueItem() { Key = "Ontario", Value = "ON" },
            new KeyValueItem() { Key = "Prince Edward Island", Value = "PE" },
            new KeyValueItem() { Key = "Quebec", Value = "QC" },
            new KeyValueItem() { Key = "Saskatchewan", Value = "SK" },
            new KeyValueItem() { Key = "Yukon", Value = "YT" }
        };

        public static List<KeyValueItem> GetUSStates()
        {
            return s_usstates;
        }

        public static List<KeyValueItem> GetCAProvinces()
        {
            return s_caprovinces;
        }

        /// <summary>
        /// Returns the 51 US entries followed by the 13 Canadian ones, building the list only once.
        /// </summary>
        public static List<KeyValueItem> GetUSStatesandCAProvinces()
        {
            if (s_statesandprovinces == null)
            {
                s_statesandprovinces = new List<KeyValueItem>();
                // Entries are copied in at the first call only; items later added to or removed
                // from the base lists do not appear here.
                s_statesandprovinces.AddRange(s_usstates.ToArray());
                s_statesandprovinces.AddRange(s_caprovinces.ToArray());
            }

            return s_statesandprovinces;
        }

        public static List<KeyValueItem> GetUSStatesandCAProvincesOrderedAlphabetically()
        {
            if (s_uscaalphabetical == null)
            {
                // Copied into a new list so that sorting leaves the US-then-Canada order of the
                // cached combined list intact.
                s_uscaalphabetical = new List<KeyValueItem>(GetUSStatesandCAProvinces());
                // Sorts by the two-letter code, not by the name, using culture-aware string
                // comparison, so Alberta (AB) lands before Alaska (AK). Because every code is
                // unique, the unstable List.Sort still yields one fixed order.
                s_uscaalphabetical.Sort((i1, i2) => i1.Value.CompareTo(i2.Value));
            }

            return s_uscaalphabetical;
        }
    }
}
