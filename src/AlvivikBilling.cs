using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

public static class AlvivikBilling {
  #region Variables / Events
  public const string BLACK_PRODUCT_ID = "com.alvivik.alvivik.black";
  public const string CONTINUES_1000_PRODUCT_ID = "com.alvivik.alvivik.1000continues";
  public const string CONTINUES_100_PRODUCT_ID = "com.alvivik.alvivik.100continues";
  public const string CONTINUES_20_PRODUCT_ID = "com.alvivik.alvivik.20continues";
  public const string CONTINUES_5_PRODUCT_ID = "com.alvivik.alvivik.5continues";
  public const string NO_ADS_PRODUCT_ID = "com.alvivik.alvivik.ads";

  /// <summary>
  /// Products to be initialised
  /// </summary>
  private static BillingProduct[] PRODUCTS;

  /// <summary>
  /// Maps possible SKUs generated for different markets to pre-determined SKUs
  /// </summary>
  private static OrderedDictionary SKU_MAPPING = new OrderedDictionary();

  /// <summary>
  /// Arguments are product id, previous state and new state, raised for changes reported by billing
  /// controllers created here.
  /// </summary>
  public static event Action<string, BillingController.PURCHASE_STATE, BillingController.PURCHASE_STATE> PurchaseStateChanged;
  #endregion
  
  public static string GetSKU(string originalSKU)
  {
    // Returns the store SKU recorded during initialisation, or the given SKU unchanged when it has
    // no mapping.
    return (!SKU_MAPPING.Contains(originalSKU)) ? originalSKU : Convert.ToString(SKU_MAPPING[originalSKU]);
  }

  /// <summary>
  /// Requests all the available SKUs for the various app stores and calls the respective services to initialise the products.<br />
  /// This can take quite a while. Call this just before opening the shop panel while displaying a loading spinner!
  /// </summary>
  /// <param name="onCompleted">Method to be called once all products are initialised.</param>
  public static void InitialiseProducts(Action onCompleted)
  {
    // Request all SKUs
    string[] skusToRequest = new string[]
    {
		NO_ADS_PRODUCT_ID,
		BLACK_PRODUCT_ID,
		CONTINUES_1000_PRODUCT_ID,
		CONTINUES_100_PRODUCT_ID,
		CONTINUES_20_PRODUCT_ID,
		CONTINUES_5_PRODUCT_ID
    };

    // No SKUs are passed as already purchased.
    string[] purchasedSKUs = new string[]{ };

    System.Action<OrderedDictionary> SERVICES_INIT_CALLBACK = delegate(OrderedDictionary skuDictionary) {
      // PRODUCTS is sized to the SKUs returned, not to the six requested.
      PRODUCTS = new BillingProduct[skuDictionary.Count];
      int index = 0;
      foreach (DictionaryEntry entry in skuDictionary)
      {
        // Add to dictionary
        string requestedSKU = entry.Key.ToString();
        // Each entry pairs a requested SKU (key) with the SKU to use in the store (value).
        string productSKU = entry.Value.ToString();
        // OrderedDictionary.Add throws on an existing key, so a second initialisation in the same
        // run throws here, before onCompleted is called.
        SKU_MAPPING.Add(requestedSKU, productSKU);

        // Determine product type. The NO ADS and BLACK products are created without the service enabled.
        bool isServiceEnabled = !requestedSKU.Equals(NO_ADS_PRODUCT_ID) && !requestedSKU.Equals(BLACK_PRODUCT_ID);

        // Otherwise, we initialise a product with its relevant SKU in the relevant store.
        PRODUCTS[index] = new BillingProduct(productSKU, isServiceEnabled);
        index++;
      }
      
      // IMPORTANT TO RESOLVE PROMISE
      onCompleted();
    };
		// onCompleted runs only from this callback, after every product has been built.
		Ixty.GetSuggestedSKUs(SERVICES_INIT_CALLBACK, skusToRequest, purchasedSKUs);
  }
  
  /// <summary>
	/// Creates a billing controller for the initialised products.<br />
  /// Call this after initialising the products, hide the loading and display the shop!
	/// </summary>
  public static BillingController CreateBillingController()
  {
    // PRODUCTS stays null until the initialisation callback has run, so call this only after
    // onCompleted.
    return new BillingController(PRODUCTS, OnPurchaseStateChanged);
  }

  private static void OnPurchaseStateChanged(string id, BillingController.PURCHASE_STATE previousPurchaseState, BillingController.PURCHASE_STATE purchaseState)
  {
    if (PurchaseStateChanged != null) PurchaseStateChanged(id, previousPurchaseState, purchaseState);
  }
}
