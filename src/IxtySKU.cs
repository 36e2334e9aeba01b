/*
 * Holds one key and value string pair, with no checks.
 */
using UnityEngine;

public class IxtySKU {

	public string key { get; set; }
	public string value { get; set; }

}
