/*
 * Drives one level button on the level select screen. Init binds it to a level, Refresh shows its
 * medals, lock and cursor from the player's progress, and a tap asks the containing screen to open
 * the level intro. Init subscribes to the level's reset event, the static name-refreshed event and
 * the language-changed event, and OnDestroy removes them only when Init has run. The optional gold
 * animation on the same object is driven through Init and ShowGold, and Show resets the button's
 * visual state each time the screen opens.
 */
using DarkTonic.MasterAudio;
using Scripts.Core.Tools.UIShapes;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AreaLevelButton : MonoBehaviour, IPointerUpHandler
{
    [SerializeField]
    private Text m_nameText;

    [SerializeField]
    private MedalPanel m_medalPanel;
    [SerializeField]
    private Image m_lockImage;

    [SerializeField]
    private RectTransform m_textBox;

    [SerializeField]
    private Animator m_cursor;

    /// <summary>
    /// Null until Init, and most methods read it, so Init must come before Show, press handling or
    /// any event callback.
    /// </summary>
    private LevelData m_levelData;
    private LevelSelectScreen m_containingScreen;
    private LevelSelectLevelButtonAnimation m_animation;

    private GoldLevelUnlockAnimation m_goldAnim;

    /// <summary>
    /// Set once a press starts the intro and cleared by Show, so pointer-ups in between do nothing.
    /// </summary>
    private bool m_goingToLevel;

    private const float GOLD_ANIM_DELAY = 1f;

    public bool IsHiddenGoldLevel
    {
        get
        {
            return m_goldAnim != null && m_goldAnim.IsHidden;
        }
    }

    public LevelSelectLevelButtonAnimation Transition
    {
        get
        {
            return m_animation;
        }
    }

    public MedalPanel Medals
    {
        get
        {
            return m_medalPanel;
        }
    }

    protected void Awake()
    {
        m_goldAnim = gameObject.GetComponent<GoldLevelUnlockAnimation>();
    }

    protected void Start()
    {
        m_containingScreen = GetComponentInParent<LevelSelectScreen>();
    }

    public void Init(LevelData levelData, UILine goldLine, int indexInArea)
    {
        m_levelData = levelData;
        m_nameText.text = levelData.Name;

        if (m_goldAnim != null)
        {
            m_goldAnim.Init(levelData, goldLine);
        }

        // Odd indices get left-sided text; for example, buttons 1, 3 and 5 of an area.
        m_animation = new LevelSelectLevelButtonAnimation(GetComponent<RectTransform>(), m_textBox, m_nameText, indexInArea % 2 != 0);

        levelData.OnReset += Refresh;

        LevelData.OnLevelNameRefreshed += RefreshLevelName;
        RefreshLevelNameFontSize();

        SROptions.OnLanguageChanged += RefreshLevelNameFontSize;
    }

    protected void OnDestroy()
    {
        // The level data and the events outlive this button.
        if (m_levelData != null)
        {
            m_levelData.OnReset -= Refresh;
            LevelData.OnLevelNameRefreshed -= RefreshLevelName;
            SROptions.OnLanguageChanged -= RefreshLevelNameFontSize;
        }
    }

    private void RefreshLevelName()
    {
        m_nameText.text = m_levelData.Name;
    }

    private void RefreshLevelNameFontSize()
    {
        if (m_levelData.IsGoldBossLevel())
        {
            m_nameText.fontSize = GameController.Instance.GameLanguageIsEnglish() ? 26 : 18;
        }
    }

    public void Show(bool visible)
    {
        Refresh();
        m_animation.Reset(visible);
        m_goingToLevel = false;
    }

    public void ShowGold()
    {
        if (m_goldAnim != null)
        {
            m_animation.ShowTextBox();
            m_goldAnim.Show(GOLD_ANIM_DELAY);
        }
    }

    private void Refresh()
    {
        LevelData.Medal currentMedal = LevelData.Medal.NoMedal;
        // CurrentMedalForLevel writes the medal through the ref and returns whether the level is
        // completed at the current star level. The cursor appears only on an unlocked level that
        // is not yet completed.
        bool hasACompletedAtCurrentStarsLevel = GameController.Instance.GameData.PlayerProgress.CurrentMedalForLevel(m_levelData, ref currentMedal);

        m_medalPanel.Reset(hasACompletedAtCurrentStarsLevel, currentMedal);
        m_lockImage.gameObject.SetActive(m_levelData.IsLocked());
        m_cursor.gameObject.SetActive(!m_levelData.IsLocked() && !hasACompletedAtCurrentStarsLevel);
        // Undoes any speed change made by CompleteCursorAnim.
        m_cursor.speed = 1;
    }

    public void OnPressed()
    {
        if (!m_levelData.IsLocked() || SROptions.Current.LockedLevelsCanBeAccessed)
        {
            MasterAudio.PlaySound("Pressed");
            m_containingScreen.GotoLevelIntro(m_levelData, this);
            m_goingToLevel = true;
        }
        else
        {
            MasterAudio.PlaySound("Locked");
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (!m_goingToLevel)
        {
            float screenSpaceDist = (eventData.position - eventData.pressPosition).magnitude;
            // Movement is measured as a share of screen height. On a 1080-pixel-high screen, a
            // press counts only if the pointer moved less than 10.8 pixels, so a longer drag is
            // not taken as a press.
            float dist = screenSpaceDist / Screen.height;

            if (dist < 0.01f)
            {
                OnPressed();
            }
        }
    }

    public void CompleteCursorAnim(float timeToStop)
    {
        if (m_cursor.gameObject.activeSelf)
        {
            AnimatorStateInfo info = m_cursor.GetCurrentAnimatorStateInfo(0);
            // Time left until the current loop ends. With a 2 s clip at normalized time 2.25, the
            // fraction 0.25 leaves 1.5 s; a timeToStop of 0.5 s then gives speed 3, so the loop
            // ends on time.
            float timeToLoopPoint = info.length * (1 - info.normalizedTime % 1);
            m_cursor.speed = timeToLoopPoint / timeToStop;
        }
    }
}
