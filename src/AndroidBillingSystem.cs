/// <summary>
/// Adapts the Android in-app purchase client to IBillingSystem and reports each product's purchased
/// state through the one callback passed to Init. Init registers the product ids and the event
/// handlers, then connects. When setup succeeds, product details are requested. When they arrive,
/// every retrieved product is reported with its inventory state. Each later successful purchase is
/// reported as purchased by its SKU. The setup and retrieval handlers unsubscribe themselves on
/// their first call, so each runs once after Init.
/// </summary>
public class AndroidBillingSystem : IBillingSystem
{
    private System.Action<string, bool> m_onPurchaseStateUpdated;

    public void Init(string[] ids, System.Action<string, bool> onPurchaseStateUpdated)
    {
        m_onPurchaseStateUpdated = onPurchaseStateUpdated;

        foreach (string id in ids)
        {
            AndroidInAppPurchaseManager.Client.AddProduct(id);
        }

        // The handlers are subscribed before Connect because the client reports setup, retrieval
        // and purchase results only through these events.
        AndroidInAppPurchaseManager.ActionProductPurchased += HandleProductPurchased;
        AndroidInAppPurchaseManager.ActionBillingSetupFinished += HandleBillingSetupFinished;
        AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += HandleProductsRetrieved;

        AndroidInAppPurchaseManager.Client.Connect();
    }

    public void Purchase(string id)
    {
        AndroidInAppPurchaseManager.Client.Purchase(id);
    }

    public bool IsPurchased(string id)
    {
        return AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(id);
    }

    /* Event Handlers *********************************************************/

    private void HandleProductPurchased(BillingResult result)
    {
        // A failed purchase sends nothing to the callback, so the caller keeps its previous state
        // for that SKU.
        if (result.IsSuccess)
        {
            if (m_onPurchaseStateUpdated != null)
            {
                m_onPurchaseStateUpdated(result.Purchase.SKU, true);
            }
        }
    }

    private void HandleBillingSetupFinished(BillingResult result)
    {
        // The handler unsubscribes even when setup fails, so a failed connection never leads to a
        // product request.
        AndroidInAppPurchaseManager.ActionBillingSetupFinished -= HandleBillingSetupFinished;

        if (result.IsSuccess)
        {
            AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
        }
    }

    private void HandleProductsRetrieved(BillingResult result)
    {
        AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= HandleProductsRetrieved;

        if (result.IsSuccess)
        {
            if (m_onPurchaseStateUpdated != null)
            {
                foreach (GoogleProductTemplate inventory in AndroidInAppPurchaseManager.Client.Inventory.Products)
                {
                    m_onPurchaseStateUpdated(inventory.SKU, AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(inventory.SKU));
                }
            }
        }
    }
}
