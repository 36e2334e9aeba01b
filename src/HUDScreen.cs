using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD that displays game progress, pausing, and other options while in game
/// </summary>
public class HUDScreen : GameScreen
{
    /// <summary>
    /// Duration of both the gameplay HUD fade-in and the countdown fade-out, also reused as the
    /// fade time before the level complete or failed screen.
    /// </summary>
    public const float GAMEPLAY_START_CROSSFADE_TIME = 1;
    public const float COUNTDOWN_DIGIT_SCALE_TIME = 0.2f;

    [SerializeField]
    private CanvasGroup m_gameplayRoot;

    [SerializeField]
    private Text m_timerText;

    [SerializeField]
    private Text m_countdownText;

    [SerializeField]
    private float m_countdownLargeScale = 10;

    [SerializeField]
    private Tutorials m_tutorials;

    #region Private attributes

    /// <summary>
    /// Level in play
    /// </summary>
    private Level m_level;

    /// <summary>
    /// The last countdown time reported
    /// </summary>
    private int m_lastCountdownTime = 3;

    /// <summary>
    /// The canvas group
    /// </summary>
    private CanvasGroup m_canvasGroup;

    /// <summary>
    /// If the user is able to exit the screen
    /// </summary>
    private bool m_canExit;

    /// <summary>
    /// Whether the gameplay HUD is active or not
    /// </summary>
    private bool m_gameplayHUDIn;

    #endregion

    /// <summary>
    /// Initialisation
    /// </summary>
    protected void Awake()
    {
        m_canvasGroup = GetComponent<CanvasGroup>();

        // Update polls the level only once this has supplied one, so the HUD shows nothing until
        // the first level init.
        Level.OnLevelInit += (level) => m_level = level;
        // Subscriptions are made in Awake and never removed here, so this object is expected to
        // outlive every level it listens to.
        Level.OnLevelReset += HandleLevelReset;
        Level.OnCountdownStart += HandleCountdownStart;
        Level.OnTutorialStart += HandleTutorialStart;
        Level.OnGameplayStart += HandleGameplayStart;
        Level.OnLevelEnd += HandleLevelEnd;
    }

    /// <summary>
    /// Register back button listener
    /// </summary>
    protected void Start()
    {
        HardwareBackButton.RegisterListener(HandleBackPressed);
    }

    /// <summary>
    /// Handle back pressed
    /// </summary>
    /// <returns></returns>
    private bool HandleBackPressed()
    {
        if(gameObject.activeInHierarchy)
        {
            Pause();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Handle tutorial start
    /// </summary>
    /// <param name="tutorialsData"></param>
    /// <param name="cameras"></param>
    private void HandleTutorialStart(TutorialData tutorialsData, LevelCameras cameras, float duration, Action onTutorialComplete)
    {
        m_tutorials.ShowNextTutorial(tutorialsData, cameras, duration, onTutorialComplete);
        ShowGameplayHUD();
    }

    /// <summary>
    /// Handle level reset
    /// </summary>
    /// <param name="level"></param>
    private void HandleLevelReset(Level level)
    {
        // Hides the gameplay HUD and restores the countdown text, and blocks pause, restart and
        // exit until gameplay starts again.
        m_gameplayRoot.alpha = 0;
        m_countdownText.SetAlpha(1);
        m_canExit = false;
    }

    /// <summary>
    /// Handle countdown start
    /// </summary>
    /// <param name="level"></param>
    private void HandleCountdownStart(Level level)
    {
        GameController.Instance.UIController.ShowScreen(UIController.ScreenType.HUD);

        // Matches the first digit shown, so Update only re-animates once the ceiling of the
        // countdown falls below 3.
        m_lastCountdownTime = 3;
        SetCountdownTime(m_lastCountdownTime, m_countdownText);

        m_gameplayHUDIn = false;
    }

    /// <summary>
    /// Handle gameplay start
    /// </summary>
    /// <param name="level"></param>
    private void HandleGameplayStart(Level level)
    {
        // A tutorial may already have faded the HUD in; this avoids starting a second pair of
        // fades.
        if(!m_gameplayHUDIn)
        {
            ShowGameplayHUD();
        }

        // Only from here on may the player pause, restart or reach the end screens.
        m_canExit = true;
    }

    private void ShowGameplayHUD()
    {
        DOTween.To(() => m_gameplayRoot.alpha, (alpha) => m_gameplayRoot.alpha = alpha, 1, GAMEPLAY_START_CROSSFADE_TIME);
        m_countdownText.DOFade(0, GAMEPLAY_START_CROSSFADE_TIME);
        m_gameplayHUDIn = true;
    }

    /// <summary>
    /// Handle level end
    /// </summary>
    private void HandleLevelEnd(Level level)
    {
        // Guards against a second level end, or an end arriving while paused or restarting, which
        // would queue another screen transition.
        if(m_canExit)
        {
            m_canExit = false;
            // Any remaining time counts as success; exactly zero or less counts as failure.
            if (level.TimeLeft > 0)
            {
                GameController.Instance.UIController.FadeDownUIWithoutPanelAndThenShowScreen(UIController.ScreenType.LevelComplete, GAMEPLAY_START_CROSSFADE_TIME);
            }
            else
            {
                GameController.Instance.UIController.FadeDownUIWithoutPanelAndThenShowScreen(UIController.ScreenType.LevelFailed, GAMEPLAY_START_CROSSFADE_TIME);
            }
        }
    }

    /// <summary>
    /// Display the screen - This overrides the base Display because we don't want to displace the UI, just fade it up. Takes into account that we might be coming from a paused state.
    /// </summary>
    public override void Show()
    {
        // Returning from pause fades the UI back up and only then clears the pause flag and
        // re-allows exit, so a quick second pause cannot slip in mid-fade.
        if(PauseScreen.Paused)
        {
            GameController.Instance.UIController.FadeUpUIWithoutPanel(UnPause, 0.5f);
        }
        else
        {
            // Shown by setting alpha rather than moving the screen, as the summary explains.
            m_canvasGroup.alpha = 1;
            if(GameController.Instance.UIController.FadePanelIsVisible())
            {
                GameController.Instance.UIController.FadeUpUI(null, 1f);
            }
        }
    }

    /// <summary>
    /// Unpause the game
    /// </summary>
    private void UnPause()
    {
        PauseScreen.Paused = false;
        m_canExit = true;
    }

    /// <summary>
    /// Restart the level
    /// </summary>
    public void RestartLevel()
    {
        if(m_canExit)
        {
            // The ad attempt is made before the fade so it happens once per accepted restart.
            GameController.Instance.TryShowAd();
            // Cleared before the fade so a repeated tap during the fade does nothing.
            m_canExit = false;
            GameController.Instance.UIController.FadeDownUI(GameController.Instance.RestartLevel, 1f);
            DarkTonic.MasterAudio.MasterAudio.PlaySound("Pressed");
        }
    }

    /// <summary>
    /// Pause the game
    /// </summary>
    public void Pause()
    {
        // Both checks stop a double pause; m_canExit stays false until UnPause runs after
        // resuming.
        if(m_canExit && !PauseScreen.Paused)
        {
            GameController.Instance.UIController.FadeDownUIWithoutPanelAndThenShowScreen(UIController.ScreenType.Pause, 0.5f);
            m_canExit = false;
            PauseScreen.Paused = true;
            DarkTonic.MasterAudio.MasterAudio.PlaySound("Pressed");
        }
    }

    /// <summary>
    /// Every tick, update the UI with the countdown and the time left in the level
    /// </summary>
    protected void Update()
    {
        if (m_level != null)
        {
            // Has the time value (rounded up to accommodate the degrading start pause during countdown) changed?
            int timeValue = Mathf.CeilToInt(m_level.CountdownTimeLeft);
            // Animating only on change keeps each digit's scale and fade tween from being
            // restarted every frame.
            if (timeValue != m_lastCountdownTime)
            {
                SetCountdownTime(timeValue, m_countdownText);
                m_lastCountdownTime = timeValue;
            }

            // The timer text is rewritten every frame, even during the countdown.
            SetTimeText(m_level.TimeLeft, m_timerText);
        }
    }

    /// <summary>
    /// Update the time displayed to user
    /// </summary>
    private void SetTimeText(float timeValue, Text textElement)
    {
        // Set the text to a whole number
        int roundedTimeValue = (int)Mathf.Round(timeValue);
        textElement.text = roundedTimeValue.ToString();
    }

    /// <summary>
    /// Set the countdown time to display to user
    /// </summary>
    /// <param name="timeValue"></param>
    /// <param name="textElement"></param>
    private void SetCountdownTime(int timeValue, Text textElement)
    {
        // Zero and negative values leave the last digit shown, which the gameplay start then fades
        // out.
        if (timeValue > 0)
        {
            // Set the text
            textElement.text = timeValue.ToString();

            // Scale and fade the text for a nice look
            RectTransform transform = textElement.GetComponent<RectTransform>();
            // Each digit starts m_countdownLargeScale times its size (10 by default) and shrinks
            // to 1 over COUNTDOWN_DIGIT_SCALE_TIME.
            transform.localScale = new Vector3(m_countdownLargeScale, m_countdownLargeScale, m_countdownLargeScale);
            transform.DOScale(new Vector3(1, 1, 1), COUNTDOWN_DIGIT_SCALE_TIME).SetEase(Ease.OutSine);

            textElement.SetAlpha(0);
            textElement.DOFade(1, COUNTDOWN_DIGIT_SCALE_TIME).SetEase(Ease.InSine);
        }
    }
}
