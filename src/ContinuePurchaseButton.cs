/*
 * Backs a store button for one continue pack: on Awake it finds the parent StorePopup, shows the
 * localised price of the pack's product id and listens for billing state changes. A deferred
 * purchase of that product swaps in a waiting sprite and spins the icon each frame, and any other
 * state for it restores the sprite and resets the rotation. Pressing the button forwards the
 * purchase to the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinuePurchaseButton : MonoBehaviour 
{
  const float ROTATION_RATE = 180f;

  [SerializeField] private Image            m_continueIcon;
  [SerializeField] private Sprite           m_deferredSprite;
  [SerializeField] private Text             m_priceText;

  private StorePopup                        m_storePopup;
  private RectTransform                     m_iconTransform;
  private bool                              m_deferredPurchase;

  /// <summary>
  /// The default is the count sentinel, for which StorePopup.ProductId returns an empty string and
  /// Purchase does nothing, so each button needs its type set in the inspector.
  /// </summary>
  [SerializeField] private StorePopup.ContinuePurchaseType  m_purchaseType = StorePopup.ContinuePurchaseType.NumContinuePurchaseTypes;

  protected void Awake()
  {
    m_storePopup = gameObject.GetComponentInParent<StorePopup>();
    m_iconTransform = m_continueIcon.GetComponent<RectTransform>();

    m_priceText.text = GameController.Instance.BillingController.LocalisedProductPrice( m_storePopup.ProductId(m_purchaseType) );

    AlvivikBilling.PurchaseStateChanged += HandlePurchaseStateChanged;
  }

  private void HandlePurchaseStateChanged( string id, BillingController.PURCHASE_STATE previousPurchaseState, BillingController.PURCHASE_STATE purchaseState )
  {
    if( id == m_storePopup.ProductId( m_purchaseType ) )
    {
      if( purchaseState == BillingController.PURCHASE_STATE.DEFERRED )
      {
        m_deferredPurchase = true;
        m_continueIcon.overrideSprite = m_deferredSprite;
      }
      else
      {
        m_deferredPurchase = false;
        m_continueIcon.overrideSprite = null;
        m_iconTransform.localRotation = Quaternion.identity;
      }
    }
  }

  public void Purchase()
  {
    m_storePopup.Purchase( m_purchaseType );
  }

  protected void Update()
  {
    if( m_deferredPurchase )
    {
      // Rotates about Z by 180 degrees per second, scaled by deltaTime so the speed does not
      // depend on frame rate.
      m_iconTransform.localRotation = m_iconTransform.localRotation * Quaternion.Euler( 0, 0, ROTATION_RATE * Time.deltaTime );
    }
  }
}
