/*
 * Runs a four-state machine, polled once per frame through Update, that hides the area title and
 * slides the button row sideways whenever the scroll controller is not idle or the screen is
 * transitioning, and brings them back once both settle. MoveOut and MoveIn first kill any running
 * tweens, so a reversal halfway through starts from the current alpha and position. The state
 * becomes IN or OUT only when the title fade completes, because that 0.5 s tween outlasts the 0.2
 * s button slide. The constructor subscribes to a static area-name event, so Release must be
 * called before this object is dropped.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class LevelSelectScreenIdleAnimation
{
	private const float BUTTON_TRANSITION_TIME = 0.2f;
	private const float TEXT_TRANSITION_TIME = 0.5f;
	/// <summary>
	/// Added to the buttons' starting x to get the hidden x; for example a starting x of 40 gives a
	/// hidden x of -110.
	/// </summary>
	private const float BUTTONS_OUT_MOVEMENT = -150f;
	
	
	private Text m_areaTitleText;
	private RectTransform m_buttonsRoot;
	private LevelSelectScreenScrollController m_scrollController;
	private LevelSelectScreen m_levelSelectScreen;
	
	/// <summary>
	/// Starts as IN, the enum's first value, so the first Update moves out if the scroller is not
	/// yet idle.
	/// </summary>
	private STATE m_state;
	private Tweener m_areaTitleTweener;
	private Tweener m_buttonsTweener;
	/// <summary>
	/// Captured once, so the buttons root must be at its shown position when this object is
	/// constructed.
	/// </summary>
	private float m_buttonsInitialX;

	public LevelSelectScreenIdleAnimation(Text areaTitleText, RectTransform buttonsRoot, LevelSelectScreenScrollController scrollController, LevelSelectScreen levelSelectScreen)
	{
		m_areaTitleText = areaTitleText;
		m_buttonsRoot = buttonsRoot;
		m_scrollController = scrollController;
		m_levelSelectScreen = levelSelectScreen;
		m_buttonsInitialX = buttonsRoot.anchoredPosition.x;
		
		LevelAreaData.OnAreaNameRefreshed += RefreshAreaTitleText;
	}

	public void Update()
	{
		switch (m_state)
		{
		case STATE.IN:
			if (!m_scrollController.Idle || m_levelSelectScreen.Transitioning)
			{
				MoveOut();
			}
			break;
		// MOVING_OUT has no case: it always finishes fading out and reaches OUT before it can move
		// in again.
		case STATE.OUT:
			if (m_scrollController.Idle && !m_levelSelectScreen.Transitioning)
			{
				MoveIn();
			}
			break;
		case STATE.MOVING_IN:
			// Check to move out early
			if (!m_scrollController.Idle || m_levelSelectScreen.Transitioning)
			{
				MoveOut();
			}
			break;
		}

		// While the title is hidden or fading in, it follows the current page, so the name changes
		// before it becomes visible.
		if (m_state == STATE.MOVING_IN || m_state == STATE.OUT)
		{
			m_areaTitleText.text = GameController.Instance.GameData.Areas[m_scrollController.Page].Name;
		}
	}

	/// <summary>
	/// Called when the screen is destroyed: the area event outlives it.
	/// </summary>
	public void Release()
	{
		LevelAreaData.OnAreaNameRefreshed -= RefreshAreaTitleText;
	}

	private void RefreshAreaTitleText()
	{
		m_areaTitleText.text = GameController.Instance.GameData.Areas[m_scrollController.Page].Name;
	}

	/// <summary>
	/// Jumps straight to the hidden state with no animation.
	/// </summary>
	public void SetOut()
	{
		KillActiveTweens();

		m_areaTitleText.SetAlpha(0f);
		m_buttonsRoot.anchoredPosition = new Vector2(m_buttonsInitialX + BUTTONS_OUT_MOVEMENT, m_buttonsRoot.anchoredPosition.y);
		m_state = STATE.OUT;
	}

	private void MoveOut()
	{
		KillActiveTweens();

		m_areaTitleTweener = m_areaTitleText.DOFade(0f, TEXT_TRANSITION_TIME).SetEase(Ease.InOutQuad);
		m_buttonsTweener = m_buttonsRoot.DOAnchorPosX(m_buttonsInitialX + BUTTONS_OUT_MOVEMENT, BUTTON_TRANSITION_TIME).SetEase(Ease.InOutQuad);

		// Only the title tween sets the state, because it is the longer of the two tweens.
		m_areaTitleTweener.OnComplete(() => m_state = STATE.OUT);
		m_state = STATE.MOVING_OUT;
	}

	private void MoveIn()
	{
		KillActiveTweens();

		m_areaTitleTweener = m_areaTitleText.DOFade(1f, TEXT_TRANSITION_TIME).SetEase(Ease.InOutQuad);
		m_buttonsTweener = m_buttonsRoot.DOAnchorPosX(m_buttonsInitialX, BUTTON_TRANSITION_TIME).SetEase(Ease.InOutQuad);

		m_areaTitleTweener.OnComplete(() => m_state = STATE.IN);

		m_state = STATE.MOVING_IN;
	}

	/// <summary>
	/// Kill stops a tween without completing it, so a pending OnComplete state change is dropped
	/// and the caller sets the state instead.
	/// </summary>
	private void KillActiveTweens()
	{
		if (m_areaTitleTweener != null)
		{
			m_areaTitleTweener.Kill();
			m_areaTitleTweener = null;
		}

		if (m_buttonsTweener != null)
		{
			m_buttonsTweener.Kill();
			m_buttonsTweener = null;
		}
	}

	private enum STATE
	{
		IN,
		OUT,
		MOVING_IN,
		MOVING_OUT,

		NUM_STATES
	}
}
