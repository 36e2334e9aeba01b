/*
 * Screen for choosing between the original and black level sections. It refreshes the
 * black-section text, price and trailer button when shown, on any billing state change and on
 * SROptions access or language events, removing the purchase pitch once black levels are
 * available. Choosing the original section sets the level select screen's section and fades to it,
 * and the back button quits the application while this screen is active.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class SectionSelectScreen : GameScreen
{
  [SerializeField] private LevelSelectScreen m_levelSelectScreen;
  [SerializeField] private Text              m_blackDescriptionText;
  [SerializeField] private Text              m_blackPriceText;
  [SerializeField] private RectTransform     m_mainTextRoot;
  [SerializeField] private Text              m_noAdsText;
  [SerializeField] private Button            m_blackTrailerButton;

  private Vector3                            m_mainTextRootDefaultPos = Vector3.zero;

  protected void Start()
  {
    HardwareBackButton.RegisterListener(HandleBackPressed);
    AlvivikBilling.PurchaseStateChanged += HandlePurchaseStateChanged;

    // The bool argument is ignored; the refresh reads availability from GameController instead.
    SROptions.Current.OnBlackLevelsCanBeAccessed += ( b ) => { RefreshUIBasedOnBlackPurchased(); };
    SROptions.OnLanguageChanged += RefreshUIBasedOnBlackPurchased;

    // Saved so an unpurchased state can put the text root back after a purchased state has moved
    // it to the anchor origin.
    m_mainTextRootDefaultPos = m_mainTextRoot.anchoredPosition;
  }

  public override void Show()
  {
    GameController.Instance.UIController.FadeUpUI();

    RefreshUIBasedOnBlackPurchased();
  }

  public void MoveToOriginalLevelSelect()
  {
    m_levelSelectScreen.Section = GameData.SECTION.ORIGINAL;
    GameController.Instance.UIController.FadeDownUIAndThenShowScreen(UIController.ScreenType.LevelSelect, 1f);
  }

  public void ShowBlackTrailer()
  {
    Application.OpenURL( "https://www.youtube.com/watch?v=DNXejuHLJUA" );
  }

  private void RefreshUIBasedOnBlackPurchased()
  {
    var blackPurchased = GameController.Instance.BlackLevelsAvailable();
    var blackPrice     = GameController.Instance.BillingController.LocalisedProductPrice( "com.alvivik.alvivik.black" );

    m_blackDescriptionText.text           = blackPurchased ? string.Empty : LocalizationManager.GetTermTranslation( "BLACK_DESC" );
    // A null or empty localised price falls back to a fixed price string.
    m_blackPriceText.text                 = blackPurchased ? string.Empty : ( string.IsNullOrEmpty( blackPrice ) ? "$1.99" : blackPrice );
    m_mainTextRoot.anchoredPosition       = blackPurchased ? Vector3.zero : m_mainTextRootDefaultPos;
    m_noAdsText.text                      = blackPurchased ? string.Empty : LocalizationManager.GetTermTranslation("BLACK_AD_DESC");

    // The trailer button is only hidden here and never re-activated, so once black levels are
    // available it stays hidden.
    if( blackPurchased )
    {
      m_blackTrailerButton.gameObject.SetActive( false );
    }
  }

  private void HandlePurchaseStateChanged( string arg1, BillingController.PURCHASE_STATE arg2, BillingController.PURCHASE_STATE arg3 )
  {
    RefreshUIBasedOnBlackPurchased();
  }

  private bool HandleBackPressed()
  {
    // Returns true only when it acted, which is while this screen is active in the hierarchy.
    if( gameObject.activeInHierarchy )
    {
      Application.Quit();
      return true;
    }

    return false;
  }
}
