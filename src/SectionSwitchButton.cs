/*
 * Button that switches the level select screen between sections, or only offers black when set as
 * black-only. Going to black opens it directly if black levels are available and otherwise starts
 * a purchase of the black product. The billing listener moves to black on a direct purchase, or
 * spins the icon while the purchase is deferred and stops it when that purchase completes. Each
 * press raises OnSwitchSection after the navigation or purchase request.
 */
using UnityEngine;
using UnityEngine.UI;

public class SectionSwitchButton : MonoBehaviour
{
  const float ROTATION_RATE = 180f;

  [SerializeField] private LevelSelectScreen      m_levelSelectScreen;
  [SerializeField] private Image                  m_blackIconImage;
  [SerializeField] private Image                  m_originalIconImage;
  [SerializeField] private bool                   m_blackOnly;

  private RectTransform                           m_iconTransform;
  private bool                                    m_purchaseDeferred;

  public event System.Action                      OnSwitchSection;

  protected void Awake()
  {
    m_iconTransform = m_blackIconImage.GetComponent<RectTransform>();

    AlvivikBilling.PurchaseStateChanged += HandlePurchaseStateChange;
  }

  protected void OnEnable()
  {
    // Evaluated on enable, so the icons match the Section current at that time: the black icon
    // when a press would lead to black, the original icon when it would lead back.
    m_blackIconImage.gameObject.SetActive(m_blackOnly || m_levelSelectScreen.Section == GameData.SECTION.ORIGINAL);

    // The original icon is optional, so black-only buttons can leave it unset.
    if( m_originalIconImage != null )
    {
      m_originalIconImage.gameObject.SetActive(!m_blackOnly && m_levelSelectScreen.Section == GameData.SECTION.BLACK);
    }
  }

  public void OnPressed()
  {
    if( m_blackOnly || (m_levelSelectScreen.Section == GameData.SECTION.ORIGINAL) )
    {
      TryGotoBlackLevelSelectScreen();
    }
    else
    {
      GotoOriginalLevelSelectScreen();
    }

    if( OnSwitchSection != null )
    {
      OnSwitchSection();
    }
  }

  private void TryGotoBlackLevelSelectScreen()
  {
    var blackPurchased = GameController.Instance.BlackLevelsAvailable();

    if( blackPurchased )
    {
      GotoBlackLevelSelectScreen();
    }
    else
    {
      GameController.Instance.BillingController.Purchase( "com.alvivik.alvivik.black" );
    }
  }

  protected void Update()
  {
    if( m_purchaseDeferred )
    {
      // Spins half a turn per second while the black purchase is deferred.
      m_iconTransform.localRotation = m_iconTransform.localRotation * Quaternion.Euler( 0, 0, ROTATION_RATE * Time.deltaTime );
    }
  }

  private void HandlePurchaseStateChange( string id, BillingController.PURCHASE_STATE previousPurchaseState, BillingController.PURCHASE_STATE purchaseState )
  {
    if( id == "com.alvivik.alvivik.black" )
    {
      switch( purchaseState )
      {
        case BillingController.PURCHASE_STATE.PURCHASED:
        {
          // A purchase completing after deferral only stops the spinner without navigating; a
          // purchase from any other previous state moves straight to black.
          if( previousPurchaseState == BillingController.PURCHASE_STATE.DEFERRED )
          {
            m_purchaseDeferred = false;
          }
          else
          {
            GotoBlackLevelSelectScreen();
          }

          break;
        }
        // Only PURCHASED after DEFERRED clears this flag, so other states leave the spinner as it
        // is.
        case BillingController.PURCHASE_STATE.DEFERRED:
        {
          m_purchaseDeferred = true;
          break;
        }
      }
    }
  }

  private void GotoBlackLevelSelectScreen()
  {
    // Section is set before the fade so the level select screen opens on the black section.
    m_levelSelectScreen.Section = GameData.SECTION.BLACK;
    GameController.Instance.UIController.FadeDownUIAndThenShowScreen( UIController.ScreenType.LevelSelect, 1f );
  }

  private void GotoOriginalLevelSelectScreen()
  {
    m_levelSelectScreen.Section = GameData.SECTION.ORIGINAL;
    GameController.Instance.UIController.FadeDownUIAndThenShowScreen( UIController.ScreenType.LevelSelect, 1f );
  }
}
