/*
 * Pairs a list of IxtySKU entries with an integer callback hash code.
 */
using System.Collections.Generic;

using UnityEngine;

public class IxtySKUsObject {

	public int CallbackHashCode { get; set; }
	public List<IxtySKU> skus { get; set; }
	
}
