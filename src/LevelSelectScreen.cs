/*
 * Runs the level select screen. It builds one page of level buttons per game area, scrolls between
 * them, plays the show and level-intro transitions, and slides the buttons aside for popups. Start
 * creates the scroll controller and the transition helpers; Show must come after it, since it
 * resets them and lazily builds the area pages once. Scrolling is locked during device detection,
 * a level transition or a popup, and it is unlocked again when detection or a popup finishes and
 * on Show. Show's transition completion reveals gold levels and then scrolls to a pending area
 * once.
 */
using DarkTonic.MasterAudio;
using DG.Tweening;
using Scripts.Core.Tools.UIShapes;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectScreen : GameScreen
{
    private const float INTRO_TRANSITION_DURATION = 1f;
    private const float SHOW_TRANSITION_DURATION = 0.75f;

    [SerializeField]
    private LevelAreaUI m_areaUI;

    [SerializeField]
    private BackgroundImage m_backgroundImage;

    [SerializeField]
    private LevelSelectLines m_lines;

    [SerializeField]
    private Text m_areaTitleText;

    [SerializeField]
    private RectTransform m_buttonsRoot;

    [SerializeField]
    private Image m_transitionFadeImage;
    [SerializeField]
    private RectTransform m_transitionRoot;

    [SerializeField]
    private RectTransform m_popupTransitionRoot;

    [SerializeField]
    private CanvasScaler m_canvasScaler;

    [SerializeField]
    private GameObject m_deviceProgress;

    private LevelSelectScreenScrollController m_scrollController;
    private LevelSelectToIntroTransition m_introTransition;
    private LevelSelectShowTransition m_showTransition;
    private List<LevelAreaUI> m_areaUIs;
    /// <summary>
    /// Area to scroll to after the next show transition. Start sets it to the most recently
    /// unlocked area, and it is cleared once used.
    /// </summary>
    private LevelAreaData m_areaToScrollTo;
    private LevelSelectScreenIdleAnimation m_idleTransition;

    private GameObject m_leaderboardButton;

    private float m_popupRootX;

    /// <summary>
    /// EquivalentDevice reports NUM_DEVICES until it has settled on a device.
    /// </summary>
    private bool m_determinedEquivalentDevice;

    public LevelAreaData AreaToScrollToOnShow
    {
        set
        {
            m_areaToScrollTo = value;
        }
    }

    public bool Transitioning
    {
        get
        {
            return m_introTransition.Transitioning || m_showTransition.Transitioning;
        }
    }

    protected void Start()
    {
        RectTransform areaParent = m_areaUI.GetComponent<RectTransform>().parent.GetComponent<RectTransform>();
        float areaUiPageSize = m_areaUI.GetComponent<RectTransform>().sizeDelta.y;

        // Added at runtime. Its page count is the number of areas, and its page size is the height
        // of the template page.
        m_scrollController = gameObject.AddComponent<LevelSelectScreenScrollController>();
        m_scrollController.Init(areaParent, m_backgroundImage, GameController.Instance.GameData.Areas.Count, areaUiPageSize);

        m_idleTransition = new LevelSelectScreenIdleAnimation(m_areaTitleText, m_buttonsRoot, m_scrollController, this);

        LevelIntroScreen levelIntroScreen = GameController.Instance.UIController.FindScreen(UIController.ScreenType.LevelIntro).GetComponent<LevelIntroScreen>();
        m_introTransition = new LevelSelectToIntroTransition(levelIntroScreen, m_transitionRoot, m_transitionFadeImage, m_lines, m_canvasScaler, ShowLevelIntro);

        m_showTransition = new LevelSelectShowTransition(m_transitionFadeImage, m_lines, OnShowAnimationComplete);

        m_popupRootX = m_popupTransitionRoot.anchoredPosition.x;

        m_areaToScrollTo = GameController.Instance.GameData.MostRecentlyUnlockedArea();
        m_leaderboardButton = m_buttonsRoot.FindChild("LeaderboardButton").gameObject;

        HardwareBackButton.RegisterListener(HandleBackPressed);

        // While the device is undetermined, the progress object is shown and scrolling stays
        // locked until Update sees a result.
        m_determinedEquivalentDevice = EquivalentDevice.Device != EquivalentDevice.DEVICE.NUM_DEVICES;
        m_deviceProgress.SetActive(!m_determinedEquivalentDevice);

        if (!m_determinedEquivalentDevice)
        {
            m_scrollController.Lock();
        }
    }

    protected void OnDestroy()
    {
        if (m_idleTransition != null)
        {
            m_idleTransition.Release();
        }
    }

    protected void Update()
    {
        m_idleTransition.Update();

        if (!m_determinedEquivalentDevice)
        {
            // Polled each frame only until a device is determined; after that, the progress object
            // is hidden and scrolling is unlocked.
            EquivalentDevice.Update(Time.deltaTime);
            m_determinedEquivalentDevice = EquivalentDevice.Device != EquivalentDevice.DEVICE.NUM_DEVICES;

            if (m_determinedEquivalentDevice)
            {
                m_deviceProgress.SetActive(false);
                m_scrollController.Unlock();
            }
        }
    }

    public override void Show()
    {
        m_introTransition.Reset();
        m_showTransition.Reset();
        m_idleTransition.SetOut();

        GameController.Instance.UIController.FadeUpUI(null, 1);
        m_scrollController.Unlock();

        if (m_areaUIs == null)
        {
            float areaUiPageSize = m_areaUI.GetComponent<RectTransform>().sizeDelta.y;
            m_areaUIs = InitialiseAreaUIs(m_areaUI, areaUiPageSize, GameController.Instance.GameData);
        }

        foreach (LevelAreaUI areaUI in m_areaUIs)
        {
            // Only the page the scroll controller is on gets visible set to true.
            areaUI.Show(m_areaUIs[m_scrollController.Page] == areaUI);
        }

        m_lines.Reset();
        m_showTransition.StartTransition(m_areaUIs[m_scrollController.Page], SHOW_TRANSITION_DURATION);

        // The leaderboard button is shown only where FacebookStartup allows the current country.
        m_leaderboardButton.SetActive(FacebookStartup.CurrentCountryAllowsFacebook());

        SwitchFromBossMusicIfPlaying();
    }

    private void SwitchFromBossMusicIfPlaying()
    {
        if (MasterAudio.OnlyPlaylistController.CurrentPlaylistClip.name == "Boss")
        {
            MasterAudio.OnlyPlaylistController.TriggerPlaylistClip("SecondTwo");
        }
    }

    public void GotoLevelIntro(LevelData levelData, AreaLevelButton triggeringButton)
    {
        m_scrollController.Lock();

        GameController.Instance.SetLevel(levelData);
        // The intro transition was given ShowLevelIntro as its callback at Start.
        m_introTransition.StartTransition(triggeringButton, m_areaUIs[m_scrollController.Page], INTRO_TRANSITION_DURATION);
    }

    public void GotoSettings()
    {
        GotoPopup(Popups.Type.Settings);
    }

    public void GotoInfo()
    {
        GotoPopup(Popups.Type.Info);
    }

    public void GotoLeaderboard()
    {
        GotoPopup(Popups.Type.Leaderboard);
    }

    public void GotoAchievements()
    {
        MasterAudio.PlaySound("Pressed");
        GameController.Instance.GameServices.ShowAchievements();
    }

    private void GotoPopup(Popups.Type popupType)
    {
        MasterAudio.PlaySound("Pressed");

        m_scrollController.Lock();

        float TRANSITION_DURATION = 0.5f;

        // Slides the buttons left by the canvas width, for example from x 0 to -1080 on a
        // 1080-wide canvas. The slide takes the same 0.5 s the popup is given.
        m_popupTransitionRoot.DOAnchorPosX(m_popupRootX - m_canvasScaler.GetComponent<RectTransform>().sizeDelta.x, TRANSITION_DURATION);
        GameController.Instance.UIController.ShowPopup(popupType, OnPopupClosing, TRANSITION_DURATION);
    }

    private void OnPopupClosing()
    {
        float TRANSITION_DURATION = 0.5f;

        // Scrolling is unlocked only after the slide back finishes, so it cannot start mid-slide.
        m_popupTransitionRoot.DOAnchorPosX(m_popupRootX, TRANSITION_DURATION).OnComplete(() =>
        {
            m_scrollController.Unlock();
        });
    }

    private void OnShowAnimationComplete()
    {
        // Gold panels are offered on the page that was shown, before any scroll to a pending area.
        m_areaUIs[m_scrollController.Page].ShowGold();
        if (m_areaToScrollTo != null)
        {
            m_scrollController.ScrollToArea(GameController.Instance.GameData.AreaIndex(m_areaToScrollTo));
            m_areaToScrollTo = null;
        }
    }

    private void GotoFirstLevel()
    {
        // Behaves like a press on the first area's first button, including its lock check.
        m_areaUIs[0].LevelButtons[0].OnPressed();
    }

    private void ShowLevelIntro()
    {
        GameController.Instance.UIController.ShowScreen(UIController.ScreenType.LevelIntro);
    }
    
    private List<LevelAreaUI> InitialiseAreaUIs(LevelAreaUI root, float areaPageSize, GameData gameData)
    {
        // The lines are built with one gold line per area, matching the indices used below.
        m_lines.Init(GameController.Instance.GameData.Areas.Count, areaPageSize);

        List<LevelAreaUI> ret = new List<LevelAreaUI>();
        ret.Add(root);

        if (gameData.Areas.Count > 1)
        {
            for (int i = 1; i < gameData.Areas.Count; i++)
            {
                // Clones are made from the template before any Init runs. Each page i is then
                // placed areaPageSize * i from the template and given gold line i.
                LevelAreaUI newNode = GameObject.Instantiate<GameObject>(root.gameObject).GetComponent<LevelAreaUI>();
                ret.Add(newNode);
            }
        }

        for (int i = 0; i < ret.Count; i++)
        {
            ret[i].Init(gameData.Areas[i], m_lines.GoldLines[i], ret[0].GetComponent<RectTransform>(), areaPageSize * i);
        }

        return ret;
    }

    private bool HandleBackPressed()
    {
        if (gameObject.activeInHierarchy)
        {
            // Back quits only while this screen is active in the hierarchy; otherwise it returns
            // false.
            Application.Quit();
            return true;
        }

        return false;
    }
}
