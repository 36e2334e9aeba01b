/*
 * Finds the player's country code, name, continent and coordinates for a Unity scene. Locate is
 * the entry point. It uses a given code, or optionally a code saved in PlayerPrefs, or else
 * GetCountryCodeViaIP, which polls a web request and pulls fields out of its JSON text by
 * substring search. LoadData then looks the code up in the sibling CountryData component and sets
 * success. done becomes true only at the end, so callers poll done before reading any results, and
 * "XX" marks an unknown location.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Globalization;


/// <summary>
/// The required CountryData lets Awake fetch it when the field is left unassigned.
/// </summary>
[RequireComponent(typeof(CountryData))]
public class CountryDetection : MonoBehaviour
{
	public CountryData countryData;
	public bool autoStart;
	public string geonamesUsername = string.Empty;

	public bool saveCountryCode;
	public string countryCode=string.Empty;
	public string countryName=string.Empty;
	public string continentName = string.Empty;
	public float lng;
	public float lat;

	public Texture2D flagTexture;
	public string flagPath = "flags/";
	public Vector2 flagDimensions = new Vector2(56, 42);
	
	/// <summary>
	/// Both flags are reset at the start of every Locate call.
	/// </summary>
	public bool done = false;
	public bool success= false;
	public string statusMessage = string.Empty;

	void Awake()
	{
		if (countryData == null)
		{
			countryData = gameObject.GetComponent<CountryData>();
		}

		if (autoStart)
		{
			StartCoroutine(Locate());
		}

	}

	public void LocateNow()
	{
		StartCoroutine(Locate(string.Empty, true));
	}

	public  IEnumerator Locate()
	{
		yield return StartCoroutine(Locate(string.Empty, true));
	}

	public IEnumerator Locate(string useCountryCode)
	{
		yield return StartCoroutine(Locate(useCountryCode, false));
	}	

	/// <summary>
	/// With loadSavedData and saveCountryCode both true, a stored code replaces countryCode, so the
	/// IP lookup below is skipped.
	/// </summary>
	public  IEnumerator Locate(string useCountryCode, bool loadSavedData)
	{

		statusMessage = "Locating...";
		countryCode = useCountryCode;
		countryName = string.Empty;
		continentName = string.Empty;
		flagTexture = null;
		statusMessage = string.Empty;
		done = false;
		success = false;
	
		if (!string.IsNullOrEmpty(countryCode)) 
		{
			// force UK to GB
			if (countryCode=="UK"){countryCode="GB";}
			// A negative id means the code is unknown, and then the coordinates are left as they
			// were.
			int cid = countryData.GetCountryID(countryCode);
			if (cid >= 0)
			{
				lng = countryData.countryInfo[cid].lng;
				lat = countryData.countryInfo[cid].lat;
			}
		}


		// does this game want to load a saved country code from last time?
		// if load succeeded, you can skip the rest of the if statement
		if (!loadSavedData || !LoadSavedCountryCode() || string.IsNullOrEmpty(useCountryCode))
		{
			// An empty code or "XX" means there is no usable code yet, so the IP lookup runs. If
			// that also fails, the code is pinned to "XX" and LoadData returns false.
			if (countryCode == string.Empty || countryCode == "XX")
			{
				yield return StartCoroutine(GetCountryCodeViaIP());
			}

			if (countryCode == string.Empty || countryCode == "XX")
			{
				statusMessage = "Could not determine Location";
				countryCode = "XX";
			}
		}

		success = LoadData(countryCode);
		done = true;
		// Only successful lookups are stored, so "XX" never reaches PlayerPrefs.
		if (success && saveCountryCode)
		{
			PlayerPrefs.SetString("CountryCode", countryCode);
		}
	}

	public bool LoadSavedCountryCode()
	{
		if (!saveCountryCode) return false;
		
		if (PlayerPrefs.HasKey("CountryCode"))
		{
			countryCode = PlayerPrefs.GetString("CountryCode");
			return true;
		}
		
		return false;
	}	

	public bool LoadData(string useCountryCode)
	{
		countryCode = useCountryCode;
		continentName = countryData.GetContinentName(useCountryCode);
		countryName = countryData.GetCountryName(useCountryCode);

		if (continentName != string.Empty && countryName != string.Empty && countryCode != string.Empty && countryCode!="XX")
		{
			return true;
		}

		return false;
	}

	private Texture2D LoadFlag(string cc)
	{
		return null;
	}

	public  IEnumerator GetCountryCodeViaIP()
	{
		string url = "https://freegeoip.net/json/";

		WWW www = new WWW(url);

		// Polls every 0.2 s and gives up on an error or after 8 s of game time, leaving "XX".
		float startTime = Time.time;
		while (!www.isDone)
		{
			if (www.error != null || (Time.time - startTime > 8))
			{
				break;
			}
			yield return new WaitForSeconds(0.2f);

		}

		countryCode = "XX";
		if (www.isDone && www.error == null &&  www.text != null)
			{
				/*
				{"ip":"XXX", "country_code" : "NL", "country_name" : "Netherlands",
					"region_code" : "", "region_name" : "", "city" : "", "zip_code" : "", "time_zone":"Europe/Amsterdam",
					"latitude" : 52.5, "longitude" : 5.75, "metro_code" : ""}
				*/
				int countryCodeIndex = www.text.IndexOf("country_code");
				int longitudeIndex = www.text.IndexOf("longitude");
				int latitudeIndex = www.text.IndexOf("latitude");
				
				bool textIsValid = countryCodeIndex >= 0 && longitudeIndex >= 0 && latitudeIndex >= 0;
		
				if (textIsValid)
				{
					// Takes two characters 15 places past the key, its 12 letters plus 3, so
					// "country_code":"NL" yields NL.
					string code = www.text.Substring(www.text.IndexOf("country_code") + 12 + 3, 2);
					
					countryCode = countryData.GetCountryID(code) >= 0 ? code : "XX";

					// The value starts 11 places past the key and runs to the next comma, so
					// "longitude":5.75, yields 5.75.
					int lpos = www.text.IndexOf("longitude") + 9 + 2;
					int llen = www.text.IndexOf(',', lpos);
					lng = 0;
					if (llen - lpos > 0)
					{
						string lngTxt = www.text.Substring(lpos,llen - lpos);
						// The invariant culture keeps the dot as the decimal separator on every
						// device locale, and a failed parse leaves 0.
						float.TryParse (lngTxt, NumberStyles.Any, CultureInfo.InvariantCulture, out lng);
					}
					
					lpos = www.text.IndexOf("latitude") + 8 + 2;
					llen = www.text.IndexOf(',', lpos);
					lat = 0;
					if (llen - lpos > 0)
					{
						string latTxt = www.text.Substring(lpos,llen - lpos);
						float.TryParse (latTxt, NumberStyles.Any, CultureInfo.InvariantCulture, out lat);
					}
				}
			}

		www.Dispose();
		}
	}
