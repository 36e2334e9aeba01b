/*
 * Popup for continue packs: it maps each pack type to a store product id, forwards purchases to
 * the billing controller and keeps a label showing the continue count, refreshed on Show and
 * whenever the continue controller reports a change. Initialise must run before Show or Purchase,
 * since it fetches both controllers.
 */
using UnityEngine;
using UnityEngine.UI;

public class StorePopup : Popup
{
  public enum ContinuePurchaseType
  {
    Continues1000,
    Continues100,
    Continues20,
    Continues5,
    NumContinuePurchaseTypes,
    /// <summary>
    /// The invalid value equals the count, so both fail the bounds checks in Purchase and
    /// ProductId.
    /// </summary>
    InvalidContinuePurchaseType = NumContinuePurchaseTypes
  }

  [SerializeField] private Text m_continuesCountText;
  [SerializeField] private Text m_adRemovalMessage;

  /// <summary>
  /// The order must match the enum, since each type's integer value indexes this array.
  /// </summary>
  private readonly string[]            CONTINUES_PRODUCT_IDS = new string[] { "com.alvivik.alvivik.1000continues", 
                                                                              "com.alvivik.alvivik.100continues" , 
                                                                              "com.alvivik.alvivik.20continues" ,
                                                                              "com.alvivik.alvivik.5continues", };

  private ContinueController m_continuesController;
  private BillingController  m_billingController;

  public override void Initialise()
  {
    m_continuesController = GameController.Instance.ContinueController;
    m_billingController = GameController.Instance.BillingController;

    m_continuesController.NumContinuesChanged += RefreshContinuesText;
  }

  public override void Show()
  {
    base.Show();

    RefreshContinuesText();
  }

  public void Purchase( ContinuePurchaseType type )
  {
    // Only the upper bound is checked, so the sentinel or anything above it makes no purchase.
    if( type < ContinuePurchaseType.NumContinuePurchaseTypes )
    {
      m_billingController.Purchase( CONTINUES_PRODUCT_IDS[(int)type] );
    }
  }

  public string ProductId( ContinuePurchaseType type )
  {
    if( type < ContinuePurchaseType.NumContinuePurchaseTypes )
    {
      return CONTINUES_PRODUCT_IDS[(int)type];
    }

    // An empty id never equals a real product id, so buttons left on the sentinel ignore all
    // billing events.
    return string.Empty;
  }

  private void RefreshContinuesText()
  {
    m_continuesCountText.text = m_continuesController.NumContinues.ToString();
  }
}
