/*
 * Contract implemented by Ixty_Android and Ixty_Log for SDK setup, SKU queries and logging of
 * purchases and sessions. SKU queries hand back results only through the passed delegates. The two
 * GetSuggestedSKUs overloads differ by taking either a default SKU array or a failure delegate.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;

public interface IIxty
{
	void Init(string apiKey, string secretKey, bool isDebug = false, string endpoint = null);
	void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, string[] defaultSKUs, string[] limitSKUs);
	void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, Action<string> onFailure, string[] limitSKUs);
	void GetAllSKUs(Action<Dictionary<string, string>> onSuccess, Action<string> onFailure, string[] limitSKUs = null);
	void LogPurchase(string sku, string orderId, string purchaseToken, long timestamp);
	void LogPurchase(string sku, string orderId, long timestamp);
	void LogPurchase(string sku, string orderId);
	void LogSessionStart();
	void LogSessionEnd();
}
