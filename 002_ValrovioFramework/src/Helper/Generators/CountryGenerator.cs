/*
 * Holds a fixed table of country names paired with two-letter codes and hands it out through one
 * static getter. The static constructor fills a local list with 247 entries, then stores the list
 * in the static field. Each entry is a KeyValueItem whose Key is the upper-case English name and
 * whose Value is the code. The runtime runs that constructor once, before the first call to
 * GetISOCountries, so callers never need a setup step and always get the filled list. Every caller
 * receives the same list instance, so a change made through one reference is seen through all the
 * others.
 */
using Valrovio.Framework.Model;
using System.Collections.Generic;

namespace Valrovio.Framework.Helper.Generators
{
	/// <summary>
	/// Declares no instance members, so an instance carries nothing; the class only holds the
	/// static table and the getter that exposes it.
	/// </summary>
	public class CountryGenerator
	{
		/// <summary>
		/// Starts as null from its initializer, which runs before the static constructor body. The
		/// constructor then replaces that null with the filled list, so by the time GetISOCountries
		/// can read the field it is no longer null. Nothing else in the class assigns it.
		/// </summary>
		private static List<KeyValueItem> s_isocountries = null;
		/// <summary>
		/// Returns the shared list itself, in insertion order: the four leading entries first, then
		/// the alphabetical run. To find a code from a name, match on Key; to find a name from a
		/// code, match on Value. For example, Value "DE" leads to Key "GERMANY", and Key
		/// "SWITZERLAND" leads to Value "CH".
		/// </summary>
		public static List<KeyValueItem> GetISOCountries()
		{
			// Reading the field here triggers type initialization if it has not happened yet. If
			// the static constructor threw, the runtime would report it as a
			// TypeInitializationException at this call instead of returning a value.
			return s_isocountries;
		}

		/// <summary>
		/// The runtime runs this once per application domain. Other threads that touch the type
		/// wait until it finishes, so no caller can observe the table while it is being built.
		/// </summary>
		static CountryGenerator() {
			// The list is filled through a local variable and published only at the end. The field
			// therefore holds either null, before initialization, or the complete table, and never
			// a partial one.
			var countries = new List<KeyValueItem>();
			// Key holds the upper-case name and Value the two-letter code, in the style of ISO
			// 3166-1 alpha-2. Keys are stored exactly as written, so an ordinal comparison with
			// "United States" finds nothing. Input must be upper-cased first, or compared
			// case-insensitively, to match.
			countries.Add(new KeyValueItem(){Key = "UNITED STATES", Value = "US"});
// CANADA is not repeated under C in the alphabetical run below, so this is its only entry. The
// same holds for UNITED STATES and UNITED KINGDOM.
countries.Add(new KeyValueItem(){Key = "CANADA", Value = "CA"});
// AUSTRALIA appears here and again in its alphabetical place further down, so a first-match search
// by Key or Value returns this earlier entry.
countries.Add(new KeyValueItem(){Key = "AUSTRALIA", Value = "AU"});
countries.Add(new KeyValueItem(){Key = "UNITED KINGDOM", Value = "GB"});
// The four entries above stand outside alphabetical order, so they come first in the list and in
// any display that keeps list order. From here on the entries run alphabetically by name.
countries.Add(new KeyValueItem(){Key = "AFGHANISTAN", Value = "AF"});
// Some keys contain non-ASCII letters: Å here, Ô and É further down. Typed input without the
// accent, such as "ALAND ISLANDS", does not match these keys under a plain ordinal comparison.
countries.Add(new KeyValueItem(){Key = "ÅLAND ISLANDS", Value = "AX"});
countries.Add(new KeyValueItem(){Key = "ALBANIA", Value = "AL"});
countries.Add(new KeyValueItem(){Key = "ALGERIA", Value = "DZ"});
countries.Add(new KeyValueItem(){Key = "AMERICAN SAMOA", Value = "AS"});
countries.Add(new KeyValueItem(){Key = "ANDORRA", Value = "AD"});
countries.Add(new KeyValueItem(){Key = "ANGOLA", Value = "AO"});
countries.Add(new KeyValueItem(){Key = "ANGUILLA", Value = "AI"});
countries.Add(new KeyValueItem(){Key = "ANTARCTICA", Value = "AQ"});
countries.Add(new KeyValueItem(){Key = "ANTIGUA AND BARBUDA", Value = "AG"});
countries.Add(new KeyValueItem(){Key = "ARGENTINA", Value = "AR"});
countries.Add(new KeyValueItem(){Key = "ARMENIA", Value = "AM"});
countries.Add(new KeyValueItem(){Key = "ARUBA", Value = "AW"});
// This repeats the AUSTRALIA/AU pair added near the top, so the list holds 247 entries but only
// 246 distinct keys. Building a dictionary with ToDictionary on either Key or Value throws an
// ArgumentException on the second occurrence. A first-match lookup returns the earlier entry.
countries.Add(new KeyValueItem(){Key = "AUSTRALIA", Value = "AU"});
countries.Add(new KeyValueItem(){Key = "AUSTRIA", Value = "AT"});
countries.Add(new KeyValueItem(){Key = "AZERBAIJAN", Value = "AZ"});
countries.Add(new KeyValueItem(){Key = "BAHAMAS", Value = "BS"});
countries.Add(new KeyValueItem(){Key = "BAHRAIN", Value = "BH"});
countries.Add(new KeyValueItem(){Key = "BANGLADESH", Value = "BD"});
countries.Add(new KeyValueItem(){Key = "BARBADOS", Value = "BB"});
countries.Add(new KeyValueItem(){Key = "BELARUS", Value = "BY"});
countries.Add(new KeyValueItem(){Key = "BELGIUM", Value = "BE"});
countries.Add(new KeyValueItem(){Key = "BELIZE", Value = "BZ"});
countries.Add(new KeyValueItem(){Key = "BENIN", Value = "BJ"});
countries.Add(new KeyValueItem(){Key = "BERMUDA", Value = "BM"});
countries.Add(new KeyValueItem(){Key = "BHUTAN", Value = "BT"});
// Several keys put a qualifier after a comma, so the common short name is only the start of Key.
// An exact match on "BOLIVIA" finds nothing here, while a StartsWith match on "BOLIVIA" finds this
// entry.
countries.Add(new KeyValueItem(){Key = "BOLIVIA, PLURINATIONAL STATE OF", Value = "BO"});
countries.Add(new KeyValueItem(){Key = "BOSNIA AND HERZEGOVINA", Value = "BA"});
countries.Add(new KeyValueItem(){Key = "BOTSWANA", Value = "BW"});
countries.Add(new KeyValueItem(){Key = "BOUVET ISLAND", Value = "BV"});
countries.Add(new KeyValueItem(){Key = "BRAZIL", Value = "BR"});
countries.Add(new KeyValueItem(){Key = "BRITISH INDIAN OCEAN TERRITORY", Value = "IO"});
countries.Add(new KeyValueItem(){Key = "BRUNEI DARUSSALAM", Value = "BN"});
countries.Add(new KeyValueItem(){Key = "BULGARIA", Value = "BG"});
countries.Add(new KeyValueItem(){Key = "BURKINA FASO", Value = "BF"});
countries.Add(new KeyValueItem(){Key = "BURUNDI", Value = "BI"});
countries.Add(new KeyValueItem(){Key = "CAMBODIA", Value = "KH"});
countries.Add(new KeyValueItem(){Key = "CAMEROON", Value = "CM"});
countries.Add(new KeyValueItem(){Key = "CAPE VERDE", Value = "CV"});
countries.Add(new KeyValueItem(){Key = "CAYMAN ISLANDS", Value = "KY"});
countries.Add(new KeyValueItem(){Key = "CENTRAL AFRICAN REPUBLIC", Value = "CF"});
countries.Add(new KeyValueItem(){Key = "CHAD", Value = "TD"});
countries.Add(new KeyValueItem(){Key = "CHILE", Value = "CL"});
countries.Add(new KeyValueItem(){Key = "CHINA", Value = "CN"});
countries.Add(new KeyValueItem(){Key = "CHRISTMAS ISLAND", Value = "CX"});
countries.Add(new KeyValueItem(){Key = "COCOS (KEELING) ISLANDS", Value = "CC"});
countries.Add(new KeyValueItem(){Key = "COLOMBIA", Value = "CO"});
countries.Add(new KeyValueItem(){Key = "COMOROS", Value = "KM"});
countries.Add(new KeyValueItem(){Key = "CONGO", Value = "CG"});
// Both Congo entries begin with "CONGO", so a prefix search for that word returns two results, CG
// before CD in list order. An exact match on "CONGO" returns only CG.
countries.Add(new KeyValueItem(){Key = "CONGO, THE DEMOCRATIC REPUBLIC OF THE", Value = "CD"});
countries.Add(new KeyValueItem(){Key = "COOK ISLANDS", Value = "CK"});
countries.Add(new KeyValueItem(){Key = "COSTA RICA", Value = "CR"});
countries.Add(new KeyValueItem(){Key = "CÔTE D'IVOIRE", Value = "CI"});
countries.Add(new KeyValueItem(){Key = "CROATIA", Value = "HR"});
countries.Add(new KeyValueItem(){Key = "CUBA", Value = "CU"});
countries.Add(new KeyValueItem(){Key = "CYPRUS", Value = "CY"});
countries.Add(new KeyValueItem(){Key = "CZECH REPUBLIC", Value = "CZ"});
countries.Add(new KeyValueItem(){Key = "DENMARK", Value = "DK"});
countries.Add(new KeyValueItem(){Key = "DJIBOUTI", Value = "DJ"});
countries.Add(new KeyValueItem(){Key = "DOMINICA", Value = "DM"});
countries.Add(new KeyValueItem(){Key = "DOMINICAN REPUBLIC", Value = "DO"});
countries.Add(new KeyValueItem(){Key = "ECUADOR", Value = "EC"});
countries.Add(new KeyValueItem(){Key = "EGYPT", Value = "EG"});
countries.Add(new KeyValueItem(){Key = "EL SALVADOR", Value = "SV"});
countries.Add(new KeyValueItem(){Key = "EQUATORIAL GUINEA", Value = "GQ"});
countries.Add(new KeyValueItem(){Key = "ERITREA", Value = "ER"});
countries.Add(new KeyValueItem(){Key = "ESTONIA", Value = "EE"});
countries.Add(new KeyValueItem(){Key = "ETHIOPIA", Value = "ET"});
countries.Add(new KeyValueItem(){Key = "FALKLAND ISLANDS (MALVINAS)", Value = "FK"});
countries.Add(new KeyValueItem(){Key = "FAROE ISLANDS", Value = "FO"});
countries.Add(new KeyValueItem(){Key = "FIJI", Value = "FJ"});
countries.Add(new KeyValueItem(){Key = "FINLAND", Value = "FI"});
countries.Add(new KeyValueItem(){Key = "FRANCE", Value = "FR"});
countries.Add(new KeyValueItem(){Key = "FRENCH GUIANA", Value = "GF"});
countries.Add(new KeyValueItem(){Key = "FRENCH POLYNESIA", Value = "PF"});
countries.Add(new KeyValueItem(){Key = "FRENCH SOUTHERN TERRITORIES", Value = "TF"});
countries.Add(new KeyValueItem(){Key = "GABON", Value = "GA"});
countries.Add(new KeyValueItem(){Key = "GAMBIA", Value = "GM"});
countries.Add(new KeyValueItem(){Key = "GEORGIA", Value = "GE"});
countries.Add(new KeyValueItem(){Key = "GERMANY", Value = "DE"});
countries.Add(new KeyValueItem(){Key = "GHANA", Value = "GH"});
countries.Add(new KeyValueItem(){Key = "GIBRALTAR", Value = "GI"});
countries.Add(new KeyValueItem(){Key = "GREECE", Value = "GR"});
countries.Add(new KeyValueItem(){Key = "GREENLAND", Value = "GL"});
countries.Add(new KeyValueItem(){Key = "GRENADA", Value = "GD"});
countries.Add(new KeyValueItem(){Key = "GUADELOUPE", Value = "GP"});
countries.Add(new KeyValueItem(){Key = "GUAM", Value = "GU"});
countries.Add(new KeyValueItem(){Key = "GUATEMALA", Value = "GT"});
countries.Add(new KeyValueItem(){Key = "GUERNSEY", Value = "GG"});
countries.Add(new KeyValueItem(){Key = "GUINEA", Value = "GN"});
countries.Add(new KeyValueItem(){Key = "GUINEA-BISSAU", Value = "GW"});
countries.Add(new KeyValueItem(){Key = "GUYANA", Value = "GY"});
countries.Add(new KeyValueItem(){Key = "HAITI", Value = "HT"});
countries.Add(new KeyValueItem(){Key = "HEARD ISLAND AND MCDONALD ISLANDS", Value = "HM"});
countries.Add(new KeyValueItem(){Key = "HOLY SEE (VATICAN CITY STATE)", Value = "VA"});
countries.Add(new KeyValueItem(){Key = "HONDURAS", Value = "HN"});
countries.Add(new KeyValueItem(){Key = "HONG KONG", Value = "HK"});
countries.Add(new KeyValueItem(){Key = "HUNGARY", Value = "HU"});
countries.Add(new KeyValueItem(){Key = "ICELAND", Value = "IS"});
countries.Add(new KeyValueItem(){Key = "INDIA", Value = "IN"});
countries.Add(new KeyValueItem(){Key = "INDONESIA", Value = "ID"});
// Like Bolivia, the qualifier follows a comma. An exact match on "IRAN" fails, while a prefix
// match on "IRAN" returns IR.
countries.Add(new KeyValueItem(){Key = "IRAN, ISLAMIC REPUBLIC OF", Value = "IR"});
countries.Add(new KeyValueItem(){Key = "IRAQ", Value = "IQ"});
countries.Add(new KeyValueItem(){Key = "IRELAND", Value = "IE"});
countries.Add(new KeyValueItem(){Key = "ISLE OF MAN", Value = "IM"});
countries.Add(new KeyValueItem(){Key = "ISRAEL", Value = "IL"});
countries.Add(new KeyValueItem(){Key = "ITALY", Value = "IT"});
countries.Add(new KeyValueItem(){Key = "JAMAICA", Value = "JM"});
countries.Add(new KeyValueItem(){Key = "JAPAN", Value = "JP"});
countries.Add(new KeyValueItem(){Key = "JERSEY", Value = "JE"});
countries.Add(new KeyValueItem(){Key = "JORDAN", Value = "JO"});
countries.Add(new KeyValueItem(){Key = "KAZAKHSTAN", Value = "KZ"});
countries.Add(new KeyValueItem(){Key = "KENYA", Value = "KE"});
countries.Add(new KeyValueItem(){Key = "KIRIBATI", Value = "KI"});
// Both Korea entries begin with "KOREA, ", so a prefix search on "KOREA" returns KP before KR.
// Only the text after the comma tells the two apart.
countries.Add(new KeyValueItem(){Key = "KOREA, DEMOCRATIC PEOPLE'S REPUBLIC OF", Value = "KP"});
countries.Add(new KeyValueItem(){Key = "KOREA, REPUBLIC OF", Value = "KR"});
countries.Add(new KeyValueItem(){Key = "KUWAIT", Value = "KW"});
countries.Add(new KeyValueItem(){Key = "KYRGYZSTAN", Value = "KG"});
countries.Add(new KeyValueItem(){Key = "LAO PEOPLE'S DEMOCRATIC REPUBLIC", Value = "LA"});
countries.Add(new KeyValueItem(){Key = "LATVIA", Value = "LV"});
countries.Add(new KeyValueItem(){Key = "LEBANON", Value = "LB"});
countries.Add(new KeyValueItem(){Key = "LESOTHO", Value = "LS"});
countries.Add(new KeyValueItem(){Key = "LIBERIA", Value = "LR"});
countries.Add(new KeyValueItem(){Key = "LIBYAN ARAB JAMAHIRIYA", Value = "LY"});
countries.Add(new KeyValueItem(){Key = "LIECHTENSTEIN", Value = "LI"});
countries.Add(new KeyValueItem(){Key = "LITHUANIA", Value = "LT"});
countries.Add(new KeyValueItem(){Key = "LUXEMBOURG", Value = "LU"});
countries.Add(new KeyValueItem(){Key = "MACAO", Value = "MO"});
// This is the longest qualifier in the table. A display that trims names to a fixed width cuts the
// key before "MACEDONIA" is followed by anything that distinguishes it, though only one entry here
// starts with that word.
countries.Add(new KeyValueItem(){Key = "MACEDONIA, THE FORMER YUGOSLAV REPUBLIC OF", Value = "MK"});
countries.Add(new KeyValueItem(){Key = "MADAGASCAR", Value = "MG"});
countries.Add(new KeyValueItem(){Key = "MALAWI", Value = "MW"});
countries.Add(new KeyValueItem(){Key = "MALAYSIA", Value = "MY"});
countries.Add(new KeyValueItem(){Key = "MALDIVES", Value = "MV"});
countries.Add(new KeyValueItem(){Key = "MALI", Value = "ML"});
countries.Add(new KeyValueItem(){Key = "MALTA", Value = "MT"});
countries.Add(new KeyValueItem(){Key = "MARSHALL ISLANDS", Value = "MH"});
countries.Add(new KeyValueItem(){Key = "MARTINIQUE", Value = "MQ"});
countries.Add(new KeyValueItem(){Key = "MAURITANIA", Value = "MR"});
countries.Add(new KeyValueItem(){Key = "MAURITIUS", Value = "MU"});
countries.Add(new KeyValueItem(){Key = "MAYOTTE", Value = "YT"});
countries.Add(new KeyValueItem(){Key = "MEXICO", Value = "MX"});
countries.Add(new KeyValueItem(){Key = "MICRONESIA, FEDERATED STATES OF", Value = "FM"});
countries.Add(new KeyValueItem(){Key = "MOLDOVA, REPUBLIC OF", Value = "MD"});
countries.Add(new KeyValueItem(){Key = "MONACO", Value = "MC"});
countries.Add(new KeyValueItem(){Key = "MONGOLIA", Value = "MN"});
countries.Add(new KeyValueItem(){Key = "MONTENEGRO", Value = "ME"});
countries.Add(new KeyValueItem(){Key = "MONTSERRAT", Value = "MS"});
countries.Add(new KeyValueItem(){Key = "MOROCCO", Value = "MA"});
countries.Add(new KeyValueItem(){Key = "MOZAMBIQUE", Value = "MZ"});
countries.Add(new KeyValueItem(){Key = "MYANMAR", Value = "MM"});
countries.Add(new KeyValueItem(){Key = "NAMIBIA", Value = "NA"});
countries.Add(new KeyValueItem(){Key = "NAURU", Value = "NR"});
countries.Add(new KeyValueItem(){Key = "NEPAL", Value = "NP"});
countries.Add(new KeyValueItem(){Key = "NETHERLANDS", Value = "NL"});
countries.Add(new KeyValueItem(){Key = "NETHERLANDS ANTILLES", Value = "AN"});
countries.Add(new KeyValueItem(){Key = "NEW CALEDONIA", Value = "NC"});
countries.Add(new KeyValueItem(){Key = "NEW ZEALAND", Value = "NZ"});
countries.Add(new KeyValueItem(){Key = "NICARAGUA", Value = "NI"});
countries.Add(new KeyValueItem(){Key = "NIGER", Value = "NE"});
countries.Add(new KeyValueItem(){Key = "NIGERIA", Value = "NG"});
countries.Add(new KeyValueItem(){Key = "NIUE", Value = "NU"});
countries.Add(new KeyValueItem(){Key = "NORFOLK ISLAND", Value = "NF"});
countries.Add(new KeyValueItem(){Key = "NORTHERN MARIANA ISLANDS", Value = "MP"});
countries.Add(new KeyValueItem(){Key = "NORWAY", Value = "NO"});
countries.Add(new KeyValueItem(){Key = "OMAN", Value = "OM"});
countries.Add(new KeyValueItem(){Key = "PAKISTAN", Value = "PK"});
countries.Add(new KeyValueItem(){Key = "PALAU", Value = "PW"});
countries.Add(new KeyValueItem(){Key = "PALESTINIAN TERRITORY, OCCUPIED", Value = "PS"});
countries.Add(new KeyValueItem(){Key = "PANAMA", Value = "PA"});
countries.Add(new KeyValueItem(){Key = "PAPUA NEW GUINEA", Value = "PG"});
countries.Add(new KeyValueItem(){Key = "PARAGUAY", Value = "PY"});
countries.Add(new KeyValueItem(){Key = "PERU", Value = "PE"});
countries.Add(new KeyValueItem(){Key = "PHILIPPINES", Value = "PH"});
countries.Add(new KeyValueItem(){Key = "PITCAIRN", Value = "PN"});
countries.Add(new KeyValueItem(){Key = "POLAND", Value = "PL"});
countries.Add(new KeyValueItem(){Key = "PORTUGAL", Value = "PT"});
countries.Add(new KeyValueItem(){Key = "PUERTO RICO", Value = "PR"});
countries.Add(new KeyValueItem(){Key = "QATAR", Value = "QA"});
countries.Add(new KeyValueItem(){Key = "RÉUNION", Value = "RE"});
countries.Add(new KeyValueItem(){Key = "ROMANIA", Value = "RO"});
countries.Add(new KeyValueItem(){Key = "RUSSIAN FEDERATION", Value = "RU"});
countries.Add(new KeyValueItem(){Key = "RWANDA", Value = "RW"});
countries.Add(new KeyValueItem(){Key = "SAINT BARTHÉLEMY", Value = "BL"});
countries.Add(new KeyValueItem(){Key = "SAINT HELENA", Value = "SH"});
countries.Add(new KeyValueItem(){Key = "SAINT KITTS AND NEVIS", Value = "KN"});
countries.Add(new KeyValueItem(){Key = "SAINT LUCIA", Value = "LC"});
countries.Add(new KeyValueItem(){Key = "SAINT MARTIN", Value = "MF"});
countries.Add(new KeyValueItem(){Key = "SAINT PIERRE AND MIQUELON", Value = "PM"});
countries.Add(new KeyValueItem(){Key = "SAINT VINCENT AND THE GRENADINES", Value = "VC"});
// The code is not formed from the first two letters of the name: SAMOA maps to WS, not SA, and SA
// belongs to SAUDI ARABIA below. Deriving a code from the name instead of reading Value would give
// the wrong pair.
countries.Add(new KeyValueItem(){Key = "SAMOA", Value = "WS"});
countries.Add(new KeyValueItem(){Key = "SAN MARINO", Value = "SM"});
countries.Add(new KeyValueItem(){Key = "SAO TOME AND PRINCIPE", Value = "ST"});
countries.Add(new KeyValueItem(){Key = "SAUDI ARABIA", Value = "SA"});
countries.Add(new KeyValueItem(){Key = "SENEGAL", Value = "SN"});
countries.Add(new KeyValueItem(){Key = "SERBIA", Value = "RS"});
countries.Add(new KeyValueItem(){Key = "SEYCHELLES", Value = "SC"});
countries.Add(new KeyValueItem(){Key = "SIERRA LEONE", Value = "SL"});
countries.Add(new KeyValueItem(){Key = "SINGAPORE", Value = "SG"});
countries.Add(new KeyValueItem(){Key = "SLOVAKIA", Value = "SK"});
countries.Add(new KeyValueItem(){Key = "SLOVENIA", Value = "SI"});
countries.Add(new KeyValueItem(){Key = "SOLOMON ISLANDS", Value = "SB"});
countries.Add(new KeyValueItem(){Key = "SOMALIA", Value = "SO"});
countries.Add(new KeyValueItem(){Key = "SOUTH AFRICA", Value = "ZA"});
countries.Add(new KeyValueItem(){Key = "SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS", Value = "GS"});
countries.Add(new KeyValueItem(){Key = "SPAIN", Value = "ES"});
countries.Add(new KeyValueItem(){Key = "SRI LANKA", Value = "LK"});
countries.Add(new KeyValueItem(){Key = "SUDAN", Value = "SD"});
countries.Add(new KeyValueItem(){Key = "SURINAME", Value = "SR"});
countries.Add(new KeyValueItem(){Key = "SVALBARD AND JAN MAYEN", Value = "SJ"});
countries.Add(new KeyValueItem(){Key = "SWAZILAND", Value = "SZ"});
countries.Add(new KeyValueItem(){Key = "SWEDEN", Value = "SE"});
countries.Add(new KeyValueItem(){Key = "SWITZERLAND", Value = "CH"});
countries.Add(new KeyValueItem(){Key = "SYRIAN ARAB REPUBLIC", Value = "SY"});
countries.Add(new KeyValueItem(){Key = "TAIWAN, PROVINCE OF CHINA", Value = "TW"});
countries.Add(new KeyValueItem(){Key = "TAJIKISTAN", Value = "TJ"});
countries.Add(new KeyValueItem(){Key = "TANZANIA, UNITED REPUBLIC OF", Value = "TZ"});
countries.Add(new KeyValueItem(){Key = "THAILAND", Value = "TH"});
countries.Add(new KeyValueItem(){Key = "TIMOR-LESTE", Value = "TL"});
countries.Add(new KeyValueItem(){Key = "TOGO", Value = "TG"});
countries.Add(new KeyValueItem(){Key = "TOKELAU", Value = "TK"});
countries.Add(new KeyValueItem(){Key = "TONGA", Value = "TO"});
countries.Add(new KeyValueItem(){Key = "TRINIDAD AND TOBAGO", Value = "TT"});
countries.Add(new KeyValueItem(){Key = "TUNISIA", Value = "TN"});
countries.Add(new KeyValueItem(){Key = "TURKEY", Value = "TR"});
countries.Add(new KeyValueItem(){Key = "TURKMENISTAN", Value = "TM"});
countries.Add(new KeyValueItem(){Key = "TURKS AND CAICOS ISLANDS", Value = "TC"});
countries.Add(new KeyValueItem(){Key = "TUVALU", Value = "TV"});
countries.Add(new KeyValueItem(){Key = "UGANDA", Value = "UG"});
countries.Add(new KeyValueItem(){Key = "UKRAINE", Value = "UA"});
countries.Add(new KeyValueItem(){Key = "UNITED ARAB EMIRATES", Value = "AE"});
// This key starts with "UNITED STATES", so a prefix search on that text returns both US, from the
// top of the list, and UM from here. An exact match still returns only US.
countries.Add(new KeyValueItem(){Key = "UNITED STATES MINOR OUTLYING ISLANDS", Value = "UM"});
countries.Add(new KeyValueItem(){Key = "URUGUAY", Value = "UY"});
countries.Add(new KeyValueItem(){Key = "UZBEKISTAN", Value = "UZ"});
countries.Add(new KeyValueItem(){Key = "VANUATU", Value = "VU"});
countries.Add(new KeyValueItem(){Key = "VENEZUELA, BOLIVARIAN REPUBLIC OF", Value = "VE"});
countries.Add(new KeyValueItem(){Key = "VIET NAM", Value = "VN"});
countries.Add(new KeyValueItem(){Key = "VIRGIN ISLANDS, BRITISH", Value = "VG"});
// Keys also contain periods, commas and parentheses, as here and in "COCOS (KEELING) ISLANDS".
// Code that splits a key on commas or strips punctuation changes the text, so the result no longer
// matches the key exactly when looked up in the list again.
countries.Add(new KeyValueItem(){Key = "VIRGIN ISLANDS, U.S.", Value = "VI"});
countries.Add(new KeyValueItem(){Key = "WALLIS AND FUTUNA", Value = "WF"});
countries.Add(new KeyValueItem(){Key = "WESTERN SAHARA", Value = "EH"});
countries.Add(new KeyValueItem(){Key = "YEMEN", Value = "YE"});
countries.Add(new KeyValueItem(){Key = "ZAMBIA", Value = "ZM"});
// This is the last entry. Counting from the first Add to here gives 247 calls, the four leading
// entries included.
countries.Add(new KeyValueItem(){Key = "ZIMBABWE", Value = "ZW"});
// The field is assigned only after every Add has completed, so GetISOCountries never returns a
// partly filled list. Nothing in the class reassigns it afterwards, so it keeps pointing at this
// one instance while the application domain lives. Changes made through the returned reference
// therefore last and are seen by all callers.
s_isocountries = countries;
		}
	}
}
