/*
 * Holds a fixed table of countries and answers lookups on it by code. The static Facebook check
 * always reads the built-in table, while the instance lookups read the public countryInfo field,
 * which starts as that same array but can be replaced. Every lookup is a linear, case-sensitive
 * match on code, so an unmatched code gets the fallback: Facebook allowed, an index of -1 or an
 * empty string.
 */
using System;
using UnityEngine;

/// <summary>
/// The countries CountryDetection can name: ISO code, name, continent and a central position,
/// and whether Facebook may be used there.
/// </summary>
public class CountryData : MonoBehaviour
{
	[Serializable]
	public class CountryInfo
	{
		public string code;
		public string name;
		public string continent;
		public float lat;
		public float lng;
		public bool facebookAllowed;

		public CountryInfo(string code, string name, string continent, float lat, float lng, bool facebookAllowed = true)
		{
			this.code = code;
			this.name = name;
			this.continent = continent;
			this.lat = lat;
			this.lng = lng;
			this.facebookAllowed = facebookAllowed;
		}
	}

	/// <summary>
	/// Entries without a last argument take the constructor's default of true, so only the three
	/// entries marked false deny Facebook.
	/// </summary>
	private static readonly CountryInfo[] s_countries =
	{
		new CountryInfo("GB", "United Kingdom", "Europe", 54.0f, -2.0f),
		new CountryInfo("IE", "Ireland", "Europe", 53.0f, -8.0f),
		new CountryInfo("FR", "France", "Europe", 46.0f, 2.0f),
		new CountryInfo("DE", "Germany", "Europe", 51.0f, 9.0f),
		new CountryInfo("ES", "Spain", "Europe", 40.0f, -4.0f),
		new CountryInfo("IT", "Italy", "Europe", 42.8f, 12.8f),
		new CountryInfo("NL", "Netherlands", "Europe", 52.5f, 5.75f),
		new CountryInfo("SE", "Sweden", "Europe", 62.0f, 15.0f),
		new CountryInfo("RU", "Russia", "Europe", 60.0f, 100.0f),
		new CountryInfo("US", "United States", "North America", 38.0f, -97.0f),
		new CountryInfo("CA", "Canada", "North America", 60.0f, -95.0f),
		new CountryInfo("MX", "Mexico", "North America", 23.0f, -102.0f),
		new CountryInfo("BR", "Brazil", "South America", -10.0f, -55.0f),
		new CountryInfo("AR", "Argentina", "South America", -34.0f, -64.0f),
		new CountryInfo("JP", "Japan", "Asia", 36.0f, 138.0f),
		new CountryInfo("KR", "South Korea", "Asia", 37.0f, 127.5f),
		new CountryInfo("IN", "India", "Asia", 20.0f, 77.0f),
		new CountryInfo("CN", "China", "Asia", 35.0f, 105.0f, false),
		new CountryInfo("KP", "North Korea", "Asia", 40.0f, 127.0f, false),
		new CountryInfo("IR", "Iran", "Asia", 32.0f, 53.0f, false),
		new CountryInfo("AU", "Australia", "Oceania", -27.0f, 133.0f),
		new CountryInfo("NZ", "New Zealand", "Oceania", -41.0f, 174.0f),
		new CountryInfo("ZA", "South Africa", "Africa", -29.0f, 24.0f),
		new CountryInfo("EG", "Egypt", "Africa", 27.0f, 30.0f),
	};

	public CountryInfo[] countryInfo = s_countries;

	/// <summary>
	/// Facebook is allowed everywhere except the countries marked otherwise, an unknown code
	/// included.
	/// </summary>
	public static bool CountryAllowsFacebook(string code)
	{
		// A null or empty code matches no entry, so Find returns null and the next line allows
		// Facebook; "cn" in lower case is also allowed, since the match is exact.
		CountryInfo country = Array.Find(s_countries, c => c.code == code);
		return country == null || country.facebookAllowed;
	}

	/// <summary>
	/// The index of the code in countryInfo, or -1.
	/// </summary>
	public int GetCountryID(string code)
	{
		// Returns the first match, so a duplicate code later in the array is never reached.
		return Array.FindIndex(countryInfo, c => c.code == code);
	}

	/// <summary>
	/// Empty for an unknown code.
	/// </summary>
	public string GetCountryName(string code)
	{
		int id = GetCountryID(code);
		// Checking for -1 keeps an unknown code from indexing the array; GetContinentName does the
		// same for the continent.
		return id >= 0 ? countryInfo[id].name : string.Empty;
	}

	public string GetContinentName(string code)
	{
		int id = GetCountryID(code);
		return id >= 0 ? countryInfo[id].continent : string.Empty;
	}
}
