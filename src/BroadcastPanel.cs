/*
 * Drives a panel that shows a yes/no resume prompt, an error message or a numeric countdown, each
 * reporting back through a callback stored when it is shown. Yes, No and countdown completion call
 * their stored action and hide the panel and all of its sub-elements. The countdown runs in Update
 * from three seconds and fires its callback once when time runs out.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Class providing UI feedback to help the broadcast process.
public class BroadcastPanel : MonoBehaviour
{
  private const   float COUNTDOWN_START_TIME        = 3f;

  [SerializeField] private GameObject       m_resumePopupRoot;
  [SerializeField] private GameObject       m_errorPopup;
  [SerializeField] private Text             m_countdownText;
  [SerializeField] private Text             m_errorText      = null;
  [SerializeField] private RectTransform    m_frontCameraRectTransform;
  [SerializeField] private CanvasScaler     m_canvasScaler;

  private Action m_onYes;
  private Action m_onNo;
  private Action m_onCountdownComplete;
  private float  m_countdownTimer;
  private bool   m_counterRunning;

  public Rect FrontCameraRect
  {
    // Recomputed on every read from the rect transform and canvas scaler, so it follows any layout
    // change since the last call.
    get { return UIExtensions.CalculateScreenPixelRect( m_frontCameraRectTransform, m_canvasScaler ); }
  }

  public void Init()
  {
    Hide();
  }

  public void ShowResumePopup( Action onYes, Action onNo )
  {
    gameObject.SetActive( true );
    m_resumePopupRoot.SetActive(true);

    m_onYes = onYes;
    m_onNo = onNo;
  }

  public void ShowCountdown( Action onCountdownComplete )
  {
    gameObject.SetActive( true );
    m_countdownText.gameObject.SetActive( true );
    m_countdownTimer = COUNTDOWN_START_TIME;
    m_counterRunning = true;

    m_onCountdownComplete = onCountdownComplete;
  }

  public void ShowError( string error )
  {
    m_errorText.text = error;
    m_errorPopup.SetActive( true );
  }

  public void OnYesPressed()
  {
    m_onYes();
    Hide();
  }

  public void OnNoPressed()
  {
    m_onNo();
    Hide();
  }

  public void OnErrorOkPressed()
  {
    Hide();
  }

  private void Hide()
  {
    gameObject.SetActive(false);
    m_resumePopupRoot.SetActive( false );
    m_errorPopup.SetActive( false );
    m_countdownText.gameObject.SetActive( false );
  }

  protected void Update()
  {
    if( m_counterRunning )
    {
      m_countdownTimer -= Time.deltaTime;

      if( m_countdownTimer > 0f )
      {
        // CeilToInt keeps a partial second on screen: 2.4 seconds left reads 3 and 0.3 reads 1, so
        // the display runs 3, 2, 1.
        m_countdownText.text = Mathf.CeilToInt( m_countdownTimer ).ToString();
      }
      else
      {
        // The flag is cleared and the panel hidden before the callback, so the callback fires once
        // and can show the panel again without being undone.
        m_counterRunning = false;
        Hide();
        m_onCountdownComplete();
      }
    }
  }
}
