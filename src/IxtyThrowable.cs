/*
 * Pairs a message string with an integer callback hash code.
 */
using UnityEngine;

public class IxtyThrowable {

	public int CallbackHashCode { get; set; }
	public string Message { get; set; }

}
