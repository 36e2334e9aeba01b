/*
 * Tracks the player's continues, saved in PlayerPrefs and starting at 3 when nothing is saved.
 * Every change goes through SetContinues, which stores the new count and raises
 * NumContinuesChanged. It also listens for billing purchase changes and adds the pack size when a
 * continue pack reaches PURCHASED.
 */
using UnityEngine;
using System;

/// <summary>
/// The game view controller that manages the number of continues
/// that the player has.
/// </summary>
public class ContinueController : MonoBehaviour {
  #region Attributes/Events
  private const int INITIAL_CONTINUES = 3;
  private readonly string CONTINUES_KEY = "NUM_CONTINUES";

  public event Action NumContinuesChanged;
  
	private int m_numContinues = INITIAL_CONTINUES;
  public int NumContinues
  {
    get { return m_numContinues; }
    // The setter also goes through SetContinues, so assigning the property saves the count and
    // notifies listeners.
    set { SetContinues(value); }
  }
  #endregion

  #region Unity
	protected void Awake() {
    m_numContinues = PlayerPrefs.GetInt(CONTINUES_KEY, INITIAL_CONTINUES);

    AlvivikBilling.PurchaseStateChanged += HandlePurchaseStateChange;
	}
	#endregion

  #region Methods
	public void UseContinue() {
		// No lower bound is applied here, so a count of 0 becomes -1.
		SetContinues(m_numContinues - 1);
	}
	#endregion

  #region Helpers
  private void SetContinues(int numContinues)
  {
    m_numContinues = numContinues;
    PlayerPrefs.SetInt(CONTINUES_KEY, numContinues);

    if (NumContinuesChanged != null) NumContinuesChanged();
  }

  private void HandlePurchaseStateChange(string id, BillingController.PURCHASE_STATE previousPurchaseState, BillingController.PURCHASE_STATE purchaseState)
  {
    // Only transitions into PURCHASED add continues. Every other state is ignored.
    if (purchaseState == BillingController.PURCHASE_STATE.PURCHASED)
    {
      int continuesToAdd = 0;
      // For example, buying the 5-continue pack with 3 left gives 8. Ids not listed, such as the
      // no-ads and black products, leave 0, and the check below skips them.
      switch (id)
      {
        case AlvivikBilling.CONTINUES_1000_PRODUCT_ID:
          continuesToAdd = 1000;
          break;
        case AlvivikBilling.CONTINUES_100_PRODUCT_ID:
          continuesToAdd = 100;
          break;
        case AlvivikBilling.CONTINUES_20_PRODUCT_ID:
          continuesToAdd = 20;
          break;
        case AlvivikBilling.CONTINUES_5_PRODUCT_ID:
          continuesToAdd = 5;
          break;
      }

      if (continuesToAdd > 0)
      {
        SetContinues(m_numContinues + continuesToAdd);
      }
    }
  }
  #endregion
}
