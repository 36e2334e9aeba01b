/*
 * Caches purchase states reported by the Android billing system in PlayerPrefs, so IsPurchased
 * answers from local storage. Each state is stored as 1 or 0 under the id followed by
 * "_PURCHASED". Every update is saved before it is forwarded to the caller's callback.
 */
using UnityEngine;

public class BillingController
{
    private const int           PURCHASED = 1;
    private const int           NOT_PURCHASED = 0;

    private System.Action<string, bool> m_onPurchaseStateUpdated;

    private IBillingSystem      m_system = new AndroidBillingSystem();

    public BillingController(string[] ids, System.Action<string, bool> onPurchaseStateUpdated)
    {
        m_system.Init(ids, HandlePurchaseStateUpdated);

        // The callback is assigned after Init. An update raised during Init would still be saved
        // but not forwarded.
        m_onPurchaseStateUpdated = onPurchaseStateUpdated;
    }

    public void Purchase(string id)
    {
        m_system.Purchase(id);
    }

    public bool IsPurchased(string id)
    {
        // An id that has never been reported reads the default 0, so it counts as not purchased.
        return PlayerPrefs.GetInt(GeneratePrefsKey(id), NOT_PURCHASED) == PURCHASED;
    }

    /* Event Handlers *********************************************************/

    private void HandlePurchaseStateUpdated(string id, bool purchased)
    {
        PlayerPrefs.SetInt(GeneratePrefsKey(id), purchased ? PURCHASED : NOT_PURCHASED);

        if (m_onPurchaseStateUpdated != null)
        {
            m_onPurchaseStateUpdated(id, purchased);
        }
    }

    /* Auxiliar functions *****************************************************/

    private string GeneratePrefsKey(string id)
    {
        return id + "_PURCHASED";
    }
}
