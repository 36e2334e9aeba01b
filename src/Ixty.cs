using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static entry point over the platform implementation. Init must be called before any other
/// method, because each of them calls through _instance.
/// </summary>
public class Ixty
{
	/// <summary>
	/// Gates the IxtyLogger output of this class.
	/// </summary>
	static bool _isDebug = false;
	private static IIxty _instance;
	private static String IXTY_PLUGIN_NAME = "IxtyPlugin";
	
	private Ixty() 
	{
	}
	
	/// <summary>
	/// Initialize the Ixty SDK in Unity using the IxtyPlugin in the current scene.
	/// </summary>
	public static void Init()
	{
		// The scene must hold an active object with this name and an IxtySettings component.
		// Otherwise Find returns null and the next line throws.
		GameObject ixtyPlugin = GameObject.Find(IXTY_PLUGIN_NAME);
		IxtySettings ixtySettings = ixtyPlugin.GetComponent<IxtySettings>();
		// preserveAcrossScenes defaults to true in IxtySettings.
		if (ixtySettings.preserveAcrossScenes) {
			UnityEngine.Object.DontDestroyOnLoad(ixtyPlugin);
		}
		IxtyLogger.Log("Init()", "IxtySettings: " + ixtySettings, _isDebug);
		Init(ixtySettings.apiKey, ixtySettings.secretKey, ixtySettings.isDebug, ixtySettings.endpoint);
	}

	/// <summary>
	/// Initialize the Ixty SDK in Unity. An empty game object will be created containing the Ixty singleton.
	/// </summary>
	/// <param name="apiKey">The key used to signify your app.</param>
	/// <param name="secretKey">A secure value necessary to process http requests.</param>
	/// <param name="isDebug">Optional. Defaults to false.</param>
	/// <param name="endpoint">Optional. </param>
	public static void Init(string apiKey, string secretKey, bool isDebug = false, string endpoint = null) 
	{
		// The secret key is masked here, but the api key is logged as given.
		IxtyLogger.Log("Init(apiKey, secretKey, isDebug)", "Init(" + apiKey + ", ****, " + isDebug + ")", _isDebug);
		GameObject ixtyPlugin = GameObject.Find(IXTY_PLUGIN_NAME);
		// Reuses a plugin object already in the scene. Only a newly created one gets Ixty_Android
		// added and is kept across scene loads here.
		if (ixtyPlugin == null) {
			ixtyPlugin = new GameObject(IXTY_PLUGIN_NAME);
			ixtyPlugin.AddComponent<Ixty_Android>();
			UnityEngine.Object.DontDestroyOnLoad(ixtyPlugin);
		}
		// Android gets the native bridge. Every other platform gets Ixty_Log, which only writes to
		// the console and never invokes callbacks.
		bool isAndroid = Application.platform == RuntimePlatform.Android;
		switch (isAndroid) {
		case true:
			_instance = new Ixty_Android();
			break;
		default:
			_instance = new Ixty_Log();
			break;
		}
		_instance.Init(apiKey, secretKey, isDebug, endpoint);
		// Set only after _instance.Init, so Init's own log lines follow the previous call's
		// setting and stay silent on the first call.
		_isDebug = isDebug;
	}
	
	/// <summary>
	/// Get the SKUs that will drive conversions. 
	/// All of the SKUs will be returned ordered by probablity of purchase.
	/// </summary>
	/// <param name="onSuccess">Action method taking an OrderedDictionary containing SKU:Title for all SKUs</param>
	/// <param name="defaultSKUs">Optional. Defaults will be returned if there is an error or if Ixty does not have enough products to return</param>
	/// <param name="limitSKUs">(DEPRECATED) Leave null</param>
	public static void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, string[] defaultSKUs, string[] limitSKUs) {
		// Arrays and delegates concatenate as their type names, so these log lines show the
		// argument types or emptiness, not the SKU lists.
		IxtyLogger.Log("GetSuggestedSKUs(onSuccess, defaultSKUs, limitSKUs)", "GetSuggestedSKUs(" + onSuccess + ", " + defaultSKUs + ", " + limitSKUs + ")", _isDebug);
		_instance.GetSuggestedSKUs(onSuccess, defaultSKUs, limitSKUs);
	}
	
	/// <summary>
	/// Get the SKUs that will drive conversions.
	/// All of the SKUs will be returned ordered by probablity of purchase.
	/// </summary>
	/// <param name="onSuccess">Action method taking an OrderedDictionary containing SKU:Title for all SKUs</param>
	/// <param name="onFailure">Action method taking a String (the failure message from Ixty)</param>
	/// <param name="limitSKUs">(DEPRECATED) Leave null</param>
	public static void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, Action<string> onFailure, string[] limitSKUs) {
		IxtyLogger.Log("GetSuggestedSKUs(onSuccess, onFailure, limitSKUs)", "GetSuggestedSKUs(" + onSuccess + ", " + onFailure + ", " + limitSKUs + ")", _isDebug);
		_instance.GetSuggestedSKUs(onSuccess, onFailure, limitSKUs);
	}
	
	/// <summary>
	/// Get all of the SKUs (and Titles) available on Ixty's platform.
	/// </summary>
	/// <param name="onSuccess">Action method taking a Dictionary&lt;string, string&gt;(SKU, Title) containing all SKUs and Titles</param>
	/// <param name="onFailure">Action method taking a String (the failure message from Ixty)</param>
	public static void GetAllSKUs(Action<Dictionary<string, string>> onSuccess, Action<string> onFailure, string[] limitSKUs = null) {
		IxtyLogger.Log("GetAllSKUs(onSuccess, onFailure, limitSKUs)", "GetAllSKUs(" + onSuccess + ", " + onFailure + ", " + limitSKUs + ")", _isDebug);
		_instance.GetAllSKUs(onSuccess, onFailure, limitSKUs);
	}
	
	/// <summary>
	/// Log a purchase to Ixty to be included in our conversion metrics.
	/// </summary>
	/// <param name="sku">The SKU purchased</param>
	/// <param name="orderId">The orderId as returned by the IAP plugin</param>
	/// <param name="purchaseToken">The purchase token as returned by the IAP plugin</param>
	/// <param name="timestamp">The timestamp of the order, in epoch format (ms)</param>
	public static void LogPurchase(string sku, string orderId, string purchaseToken, long timestamp) {
		IxtyLogger.Log("LogPurchase(sku, orderId, purchaseToken, timestamp)", "LogPurchase(" + sku + ", " + orderId + ", " + purchaseToken + ", " + timestamp + ")", _isDebug);
		_instance.LogPurchase(sku, orderId, purchaseToken, timestamp);
	}

	/// <summary>
	/// Log a purchase to Ixty to be included in our conversion metrics.
	/// </summary>
	/// <param name="sku">The SKU purchased</param>
	/// <param name="orderId">The orderId as returned by the IAP plugin</param>
	/// <param name="timestamp">The timestamp of the order, in epoch format (ms)</param>
	public static void LogPurchase(string sku, string orderId, long timestamp) {
		IxtyLogger.Log("LogPurchase(sku, orderId, timestamp)", "LogPurchase(" + sku + ", " + orderId + ", " + timestamp + ")", _isDebug);
		_instance.LogPurchase(sku, orderId, timestamp);
	}
	
	/// <summary>
	/// Log a purchase to Ixty to be included in our conversion metrics.
	/// Timestamp will be set in this method.
	/// </summary>
	/// <param name="sku">The SKU purchased</param>
	/// <param name="orderId">The orderId as returned by the IAP plugin</param>
	public static void LogPurchase(string sku, string orderId) {
		IxtyLogger.Log("LogPurchase(sku, orderId)", "LogPurchase(" + sku + ", " + orderId + ")", _isDebug);
		// The implementation stamps the current time; off Android nothing is sent.
		_instance.LogPurchase(sku, orderId);
	}
	
	public static void LogSessionStart() {
		IxtyLogger.Log("LogSessionStart()", "LogSessionStart()", _isDebug);
		_instance.LogSessionStart();
	}

	public static void LogSessionEnd() {
		IxtyLogger.Log("LogSessionEnd()", "LogSessionEnd()", _isDebug);
		_instance.LogSessionEnd();
	}
}
