/*
 * IIxty implementation whose every method only writes one fixed line to Unity's console. It writes
 * each time, whatever the debug setting. It ignores all arguments and never invokes the onSuccess
 * or onFailure delegates, so code waiting on SKU results gets nothing back from it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;

public class Ixty_Log : MonoBehaviour, IIxty
{
	public void Init(string apiKey, string secretKey, bool isDebug, string endpoint) {
		Debug.Log ("Ixty_Log.Init() has been invoked.");
	}

	/// <summary>
	/// No defaults are returned either; defaultSKUs is ignored like every other argument.
	/// </summary>
	public void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, string[] defaultSKUs, string[] limitSKUs)
	{
		Debug.Log ("Ixty_Log.GetSuggestedSKUs() has been invoked.");
	}
	
	public void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, Action<string> onFailure, string[] limitSKUs)
	{
		Debug.Log ("Ixty_Log.GetSuggestedSKUs() has been invoked.");
	}

	public void GetAllSKUs(Action<Dictionary<string, string>> onSuccess, Action<string> onFailure, string[] limitSKUs)
	{
		Debug.Log ("Ixty_Log.GetAllSKUs() has been invoked.");
	}
	
	public void LogPurchase(string sku, string orderId, string purchaseToken, long timestamp) {
		Debug.Log ("Ixty_Log.LogPurchase(sku, orderId, purchaseToken, timestamp) has been invoked.");
	}
	
	public void LogPurchase(string sku, string orderId, long timestamp) {
		Debug.Log ("Ixty_Log.LogPurchase(sku, orderId, timestamp) has been invoked.");
	}
	
	/// <summary>
	/// Unlike the Android version, no timestamp is computed here.
	/// </summary>
	public void LogPurchase(string sku, string orderId) {
		Debug.Log ("Ixty_Log.LogPurchase(sku, orderId) has been invoked.");
	}
	
	public void LogSessionStart() {
		Debug.Log ("Ixty_Log.LogSessionStart() has been invoked.");
	}
	
	public void LogSessionEnd() {
		Debug.Log ("Ixty_Log.LogSessionEnd() has been invoked.");
	}
}
