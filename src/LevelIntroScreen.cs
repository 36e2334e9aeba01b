/*
 * Shows the intro screen before a level. Show fills in the name and nickname and runs the opening
 * transition; its completion loads the level and plays the post-load transition. Start records
 * positions, builds the transition, subscribes to language and level-name events and registers the
 * hardware back handler. StartLevel and BackToLevelSelect share m_transitioningOut, so only the
 * first press of either acts until the next Show clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using TypeSafe;

public class LevelIntroScreen : GameScreen
{
    private const float LEVEL_LOAD_FADE_TRANSITION_TIME = 2f;
    private const float START_TRANSITION_TIME = 0.5f;

    [SerializeField]
    private Text m_levelNameText;
    [SerializeField]
    private Text m_levelNickNameText;
    [SerializeField]
    private Button m_startLevelButton;
    [SerializeField]
    private Image m_levelLoadFadeImage;
    [SerializeField]
    private Image m_levelCircleImage;
    [SerializeField]
    private RectTransform m_lineTransform;
    [SerializeField]
    private RectTransform m_textBox;
    [SerializeField]
    private Image m_background;
    [SerializeField]
    private Toggle m_recordingToggle;
    [SerializeField]
    private Image m_backImage;

    private LevelIntroScreenTransition m_transition;
    /// <summary>
    /// Resting positions recorded in Start, before any transition moves these elements.
    /// </summary>
    private float m_textBoxIn;
    private float m_lineIn;
    private float m_textIn;
    private bool m_transitioningOut = false;
    /// <summary>
    /// True only while Show runs, so setting the toggle from code stays silent.
    /// </summary>
    private bool m_inShowCall = false;

    public Image LevelCircleImage
    {
        get { return m_levelCircleImage; }
    }

    protected void Start()
    {
        m_textBoxIn = m_textBox.anchoredPosition.x;
        m_lineIn = m_lineTransform.anchoredPosition.y;
        m_textIn = m_levelNameText.GetComponent<RectTransform>().anchoredPosition.x;

        m_transition = new LevelIntroScreenTransition( m_levelNameText, 
                                                       m_levelNickNameText,
                                                       m_startLevelButton, 
                                                       m_levelLoadFadeImage, 
                                                       m_levelCircleImage, 
                                                       m_lineTransform, 
                                                       m_textBox, 
                                                       m_background,
                                                       m_recordingToggle.transform.parent.GetComponent<RectTransform>() );

        SROptions.OnLanguageChanged += RefreshLevelNameFontSize;
        LevelData.OnLevelNameRefreshed += RefreshLevelName;

        // The handler reports whether it consumed the press.
        HardwareBackButton.RegisterListener( HandleBackPressed );
    }

    private void RefreshLevelName()
    {
        if( m_levelNameText != null && GameController.Instance.CurrentLevelData != null )
        {
            m_levelNameText.text = GameController.Instance.CurrentLevelData.Name;
        }
    }
    
    public override void Show()
    {
        m_inShowCall = true;
        LevelData level = GameController.Instance.CurrentLevelData;
        m_levelNameText.text = level.Name;
        // Falls back to the literal "nickname" when the scene has none.
        m_levelNickNameText.text = string.IsNullOrEmpty( level.SceneData.NickName ) ? "nickname" : level.SceneData.NickName;
        GetComponent<CanvasGroup>().alpha = 1f;
        m_transition.Reset();
        // The level starts loading only in the callback, after the 0.5 s opening transition.
        m_transition.DoScreenOpeningTransition( 0.5f, LoadLevelAndShowStartLevelButton );
        EnableNickNameBasedOnGameLanguage();
        // Setting isOn can raise the toggle's value-changed event. If that event is wired to
        // ToggleLevelRecording, m_inShowCall keeps the sound off.
        m_recordingToggle.isOn = GameController.Instance.RecordingController.RecordingActive;
        m_recordingToggle.transform.parent.gameObject.SetActive( GameController.Instance.RecordingController.RecordingIsAvailableOnPlatform() );
        // Clearing the flag re-enables start and back for this showing.
        m_transitioningOut = false;
        m_backImage.enabled = !(EquivalentDevice.DetermineDeviceAspect() == EquivalentDevice.DEVICE_ASPECT.IPHONE);
        RefreshLevelNameFontSize();
        m_inShowCall = false;
    }

    /// <summary>
    /// Ignored while the screen is inactive, letting other listeners handle the press.
    /// </summary>
    private bool HandleBackPressed()
    {
        if( gameObject.activeInHierarchy )
        {
            BackToLevelSelect();
            return true;
        }

        return false;
    }

    public void StartLevel()
    {
        if( !m_transitioningOut )
        {
            m_transitioningOut = true;
            DarkTonic.MasterAudio.MasterAudio.PlaySound( "Pressed" );
            // Level start continues in StartLevel_Internal once recording has started.
            GameController.Instance.RecordingController.StartRecording( StartLevel_Internal );
        }
    }

    private void StartLevel_Internal()
    {
        // Reset is passed as the camera tween's callback.
        GameController.Instance.CurrentLevel.TweenToGameCameraAndThenStartCountdown( m_transition.Reset );
        m_transition.DoScreenClosingTranstion( 1f );
    }

    public void BackToLevelSelect()
    {
        if( !m_transitioningOut )
        {
            m_transitioningOut = true;
            GameController.Instance.UIController.FadeDownUIAndThenShowScreen( UIController.ScreenType.LevelSelect, 1f );
            DarkTonic.MasterAudio.MasterAudio.PlaySound( "Pressed" );
        }
    }

    public void ToggleLevelRecording( bool toggle )
    {
        // Reads isOn from the toggle rather than the parameter.
        GameController.Instance.RecordingController.RecordingActive = m_recordingToggle.isOn;

        if( !m_inShowCall )
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound( "Toggle" );
        }
    }

    private void LoadLevelAndShowStartLevelButton()
    {
        GameController.Instance.LoadCurrentlySetLevel();
        // The post-load transition needs no completion work here.
        m_transition.DoPostLevelLoadTransition( LEVEL_LOAD_FADE_TRANSITION_TIME, () =>
        {
        });
    }

    private void EnableNickNameBasedOnGameLanguage()
    {
        if( GameController.Instance.GameLanguageIsEnglish()  )
        {
            m_levelNickNameText.gameObject.SetActive( true );
        }
        else
        {
            m_levelNickNameText.gameObject.SetActive( false );
        }
    }

    public void RefreshLevelNameFontSize()
    {
        // 100 for English and 70 otherwise. Runs from Show and on every language change.
        m_levelNameText.fontSize = GameController.Instance.GameLanguageIsEnglish() ? 100 : 70;
    }
}
