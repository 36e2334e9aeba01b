/*
 * Android implementation of IIxty that turns each call into a static call on a Java bridge class
 * through AndroidJavaObject. Init must run first on the same instance, because it creates the
 * bridge object that every other method calls through. Result delegates are registered with one
 * static controller shared by all instances, and only their string ids are sent to Java.
 * HandleCallback passes incoming string messages back to that controller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;

public class Ixty_Android : MonoBehaviour, IIxty 
{
	private const string UNITY_BRIDGE_CLASSNAME = "ixty.bridge.IxtyUnityBridge";
	private const string BRIDGE_INIT = "Init";
	private const string BRIDGE_GET_SUGGESTED_SKUS = "GetSuggestedSKUs";
	private const string BRIDGE_GET_ALL_SKUS = "GetAllSKUs";
	private const string BRIDGE_LOG_PURCHASE = "LogPurchase";
	private const string BRIDGE_LOG_SESSION_START = "LogSessionStart";
	private const string BRIDGE_LOG_SESSION_END = "LogSessionEnd";

	private AndroidJavaObject _ixtyPlugin;
	private static IxtyCallbackController _controller = new IxtyCallbackController();

	public void Init(string apiKey, string secretKey, bool isDebug, string endpoint) {
		_controller.IsDebug = isDebug;
		_ixtyPlugin = new AndroidJavaObject(UNITY_BRIDGE_CLASSNAME);
		// The bridge receives endpoint before isDebug, an order unlike this method's own
		// parameters.
		_ixtyPlugin.CallStatic(BRIDGE_INIT, apiKey, secretKey, endpoint, isDebug);
	}

	/// <summary>
	/// Forwards the message unchanged to the shared controller that holds the registered delegates.
	/// </summary>
	void HandleCallback(string message) {
		_controller.handleCallback(message);
	}

	public void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, string[] defaultSKUs, string[] limitSKUs) {
		string successId = _controller.registerDelegate(onSuccess);
		// Passes the defaults array where the other overload passes a failure id string, so the
		// two bridge calls differ only by argument types.
		_ixtyPlugin.CallStatic(BRIDGE_GET_SUGGESTED_SKUS, successId, defaultSKUs, limitSKUs);
	}
	
	public void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, Action<string> onFailure, string[] limitSKUs) {
		string successId = _controller.registerDelegate(onSuccess);
		string failureId = _controller.registerDelegate(onFailure);
		_ixtyPlugin.CallStatic(BRIDGE_GET_SUGGESTED_SKUS, successId, failureId, limitSKUs);
	}

	public void GetAllSKUs(Action<Dictionary<string, string>> onSuccess, Action<string> onFailure, string[] limitSKUs) {
		string successId = _controller.registerDelegate(onSuccess);
		string failureId = _controller.registerDelegate(onFailure);
		_ixtyPlugin.CallStatic(BRIDGE_GET_ALL_SKUS, successId, failureId, limitSKUs);
	}
	
	public void LogPurchase(string sku, string orderId, string purchaseToken, long timestamp) {
		_ixtyPlugin.CallStatic(BRIDGE_LOG_PURCHASE, sku, orderId, purchaseToken, timestamp);
	}

	public void LogPurchase(string sku, string orderId, long timestamp) {
		// Sends no purchase token, unlike the four-argument overload.
		_ixtyPlugin.CallStatic(BRIDGE_LOG_PURCHASE, sku, orderId, timestamp);
	}

	public void LogPurchase(string sku, string orderId) {
		// Milliseconds since the Unix epoch, with the fraction dropped by the cast; for example,
		// 1500.9 ms after the epoch gives 1500.
		long timestamp = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
		// Reuses the three-argument overload, so this path also sends no purchase token.
		LogPurchase(sku, orderId, timestamp);
	}

	public void LogSessionStart() {
		_ixtyPlugin.CallStatic(BRIDGE_LOG_SESSION_START);
	}

	public void LogSessionEnd() {
		_ixtyPlugin.CallStatic(BRIDGE_LOG_SESSION_END);
	}
	
}
