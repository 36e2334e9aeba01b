/*
 * Slides a gold level's panel and its text block in from hidden positions, then reveals its gold
 * line, once the level has been unlocked. Awake records the laid-out positions as the in targets,
 * and Init hides the panel while the level is locked. The unlock event only sets a flag, which the
 * next Show turns into an animation. A reset of the level hides the panel again, and a change to
 * the locked-levels-access option animates the panel in or hides it while it is marked hidden.
 */
using DG.Tweening;
using Scripts.Core.Tools.UIShapes;
using UnityEngine;
using UnityEngine.UI;

public class GoldLevelUnlockAnimation : MonoBehaviour
{
    private const float TOTAL_ANIM_TIME = 1.5f;
    private const float TET_BOX_ANIM_TIME_PROP = 0.6f;
    private const float LINE_VISIBLE_ANIM_PROP = 0.3f;

    private const float OUT_X = 0;
    private const float TEXT_BLOCK_OUT_X = 230;

    [SerializeField]
    private RectTransform m_textBlockTransform;

    private RectTransform m_rectTransform;
    
    private LevelData m_levelData;
    private UILine m_line;

    /// <summary>
    /// False while the level was locked at Init, until a Show that follows an unlock; IsHidden
    /// reports its inverse.
    /// </summary>
    private bool m_shouldBeShown = true;

    private float m_inX;
    private float m_textBlockInX;
    private bool m_unlockedSinceLastShow;

    public bool IsHidden
    {
        get
        {
            return !m_shouldBeShown;
        }
    }

    protected void Awake()
    {
        m_rectTransform = gameObject.GetComponent<RectTransform>();

        // Read before any Hide moves the transforms, so these are the positions AnimateIn returns
        // to.
        m_inX = m_rectTransform.anchoredPosition.x;
        m_textBlockInX = m_textBlockTransform.anchoredPosition.x;
    }

    public void Init(LevelData levelData, UILine goldLine)
    {
        m_levelData = levelData;
        m_line = goldLine;

        m_levelData.OnLevelUnlocked += HandleOnLevelUnlocked;
        m_levelData.OnReset += Hide;

        if (m_levelData.IsLocked())
        {
            Hide();
            m_shouldBeShown = false;
        }

        SROptions.Current.OnLockedLevelsCanBeAccessed += HandleLockedLevelsCanBeAccessedChanged;
    }

    protected void OnDestroy()
    {
        // The level data and the options outlive this button.
        if (m_levelData != null)
        {
            m_levelData.OnLevelUnlocked -= HandleOnLevelUnlocked;
            m_levelData.OnReset -= Hide;
            SROptions.Current.OnLockedLevelsCanBeAccessed -= HandleLockedLevelsCanBeAccessedChanged;
        }
    }

    public void Show(float animDelay)
    {
        if (m_unlockedSinceLastShow)
        {
            AnimateIn(animDelay);
            m_unlockedSinceLastShow = false;
            m_shouldBeShown = true;
        }
    }

    private void HandleOnLevelUnlocked(LevelData obj)
    {
        m_unlockedSinceLastShow = true;
    }

    private void AnimateIn(float delay)
    {
        AnimateIn(delay, m_rectTransform, m_inX, m_textBlockTransform, m_textBlockInX, m_line);
    }

    private void AnimateIn(float delay, RectTransform root, float rootIn, RectTransform textBlock, float textBlockIn, UILine line)
    {
        root.gameObject.SetActive(true);

        root.DOAnchorPosX(rootIn, TOTAL_ANIM_TIME).SetDelay(delay);
        textBlock.DOAnchorPosX(textBlockIn, TOTAL_ANIM_TIME * TET_BOX_ANIM_TIME_PROP).SetDelay(delay);

        // The line turns on 0.45 s after the delay. With ShowGold's 1 s delay that is at 1.45 s,
        // while the text block arrives at 1.9 s and the panel at 2.5 s.
        Timer.DelayedCall(TOTAL_ANIM_TIME * LINE_VISIBLE_ANIM_PROP + delay, () =>
        {
            line.gameObject.SetActive(true);
        });
    }

    private void Hide()
    {
        Hide(m_rectTransform, OUT_X, m_textBlockTransform, TEXT_BLOCK_OUT_X, m_line);
    }

    private void Hide(RectTransform root, float rootOut, RectTransform textBlock, float textBlockOut, UILine line)
    {
        root.gameObject.SetActive(false);

        root.anchoredPosition = new Vector2(rootOut, root.anchoredPosition.y);
        textBlock.anchoredPosition = new Vector2(textBlockOut, textBlock.anchoredPosition.y);
        line.gameObject.SetActive(false);
    }

    private void HandleLockedLevelsCanBeAccessedChanged(bool obj)
    {
        // The argument is ignored and the option is read again; panels already shown are left
        // alone either way.
        if (SROptions.Current.LockedLevelsCanBeAccessed && !m_shouldBeShown)
        {
            AnimateIn(0);
        }
        else if (!SROptions.Current.LockedLevelsCanBeAccessed && !m_shouldBeShown)
        {
            Hide();
        }
    }
}
