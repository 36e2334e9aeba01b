// Stand-in for Stan's Assets' Android Native billing (AndroidInAppPurchaseManager and its templates): a local store that never takes money; each purchase
// and its answer is logged.
using System;
using System.Collections.Generic;

public class GoogleProductTemplate
{
    public string SKU;
}

public class GooglePurchaseTemplate
{
    public string SKU;
}

public class BillingResult
{
    public const int BILLING_RESPONSE_RESULT_OK = 0;
    public const int BILLING_RESPONSE_RESULT_USER_CANCELED = 1;

    public BillingResult(int response, string message, GooglePurchaseTemplate purchase = null)
    {
        Response = response;
        Message = message;
        Purchase = purchase;
    }

    public int Response { get; private set; }
    public string Message { get; private set; }
    public GooglePurchaseTemplate Purchase { get; private set; }
    public bool IsSuccess { get { return Response == BILLING_RESPONSE_RESULT_OK; } }
}

public class AndroidInventory
{
    private readonly List<GoogleProductTemplate> m_products = new List<GoogleProductTemplate>();
    private readonly List<GooglePurchaseTemplate> m_purchases = new List<GooglePurchaseTemplate>();

    public List<GoogleProductTemplate> Products { get { return m_products; } }
    public List<GooglePurchaseTemplate> Purchases { get { return m_purchases; } }

    public bool IsProductPurchased(string sku)
    {
        return m_purchases.Exists(purchase => purchase.SKU == sku);
    }

    public GoogleProductTemplate GetProductDetails(string sku)
    {
        return m_products.Find(product => product.SKU == sku);
    }
}

public class AndroidInAppPurchaseManager
{
    public static event Action<BillingResult> ActionBillingSetupFinished;
    public static event Action<BillingResult> ActionRetrieveProducsFinished;
    public static event Action<BillingResult> ActionProductPurchased;

    private static readonly AndroidInAppPurchaseManager s_client = new AndroidInAppPurchaseManager();

    private readonly List<string> m_productIds = new List<string>();
    private readonly AndroidInventory m_inventory = new AndroidInventory();

    public static AndroidInAppPurchaseManager Client { get { return s_client; } }

    public AndroidInventory Inventory { get { return m_inventory; } }

    public void AddProduct(string sku)
    {
        if (!m_productIds.Contains(sku))
        {
            m_productIds.Add(sku);
        }
    }

    // The local store is always reachable.
    public void Connect()
    {
        Raise(ActionBillingSetupFinished, new BillingResult(BillingResult.BILLING_RESPONSE_RESULT_OK, "Setup successful."));
    }

    // Lists every added product; none is bought unless a test marked it.
    public void RetrieveProducDetails()
    {
        foreach (string sku in m_productIds)
        {
            if (m_inventory.GetProductDetails(sku) == null)
            {
                // Each product here gets only its SKU, whereas the real store fills each product's
                // details from Google Play.
                m_inventory.Products.Add(new GoogleProductTemplate { SKU = sku });
            }
        }
        Raise(ActionRetrieveProducsFinished, new BillingResult(BillingResult.BILLING_RESPONSE_RESULT_OK, "Inventory refresh done."));
    }

    // No payment can be made here: every purchase comes back unpaid, as if the user cancelled.
    public void Purchase(string sku)
    {
        UnityEngine.Debug.Log("Billing: purchase of " + sku + " asked; answered unpaid (user cancelled)");
        Raise(ActionProductPurchased, new BillingResult(BillingResult.BILLING_RESPONSE_RESULT_USER_CANCELED, "User cancelled.", new GooglePurchaseTemplate { SKU = sku }));
    }

    // For tests only: records the product as bought and reports a successful purchase through ActionProductPurchased.
    public void TestMarkPurchased(string sku)
    {
        GooglePurchaseTemplate purchase = new GooglePurchaseTemplate { SKU = sku };
        if (!m_inventory.IsProductPurchased(sku))
        {
            m_inventory.Purchases.Add(purchase);
        }
        Raise(ActionProductPurchased, new BillingResult(BillingResult.BILLING_RESPONSE_RESULT_OK, "Purchase successful.", purchase));
    }

    private static void Raise(Action<BillingResult> handler, BillingResult result)
    {
        if (handler != null)
        {
            handler(result);
        }
    }
}
