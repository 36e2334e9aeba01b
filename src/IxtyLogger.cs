/*
 * Writes to Unity's console only when isDebug is true; the three-argument overload adds a plugin
 * and method prefix.
 */
using System;

using UnityEngine;

public static class IxtyLogger {

	public static void Log(String method, String message, bool isDebug)
	{
		if (isDebug) Debug.Log("IxtyPlugin: Method: " + method + ": " + message);
	}
	public static void Log(String message, bool isDebug)
	{
		if (isDebug) Debug.Log(message);
	}
}
