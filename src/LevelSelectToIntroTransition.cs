/*
 * Zooms and moves a transition root so that the pressed level button grows into the position and
 * size of the intro screen's level circle. The other buttons, the medals, the lines and a fade
 * overlay animate out at the same time. Completion is tied to the root's position tween: its
 * callback runs first and then Transitioning is cleared. Reset puts the root back at the origin
 * with unit scale before the transition is used again.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class LevelSelectToIntroTransition
{
	private Image m_introScreenLevelCircle;
	private RectTransform m_transitionRoot;
	private Image m_transitionFadeImage;
	private LevelSelectLines m_lines;
	private CanvasScaler m_canvasScaler;
	private Action m_onComplete;
	private bool m_transitioning;

	public LevelSelectToIntroTransition(LevelIntroScreen introScreen, RectTransform transitionRoot, Image transitionFadeImage, LevelSelectLines lines, CanvasScaler canvasScaler, Action onComplete)
	{
		m_introScreenLevelCircle = introScreen.LevelCircleImage;
		m_transitionRoot = transitionRoot;
		m_transitionFadeImage = transitionFadeImage;
		m_lines = lines;
		m_canvasScaler = canvasScaler;
		m_onComplete = onComplete;
	}

	public bool Transitioning { get { return m_transitioning; } }
	
	public void Reset()
	{
		m_transitionRoot.anchoredPosition = Vector2.zero;
		m_transitionRoot.localScale = Vector3.one;
		m_transitioning = false;
	}

	public void StartTransition(AreaLevelButton triggeringButton, LevelAreaUI areaUi, float duration)
	{
		// Tween the root
		RectTransform fromTransform = triggeringButton.GetComponent<RectTransform>();
		RectTransform toTransform = m_introScreenLevelCircle.GetComponent<RectTransform>();
		// Ratio of the two on-screen heights; for example a 200-high circle and a 50-high button,
		// both at scale 1, give 4.
		float scalar = toTransform.sizeDelta.y * toTransform.lossyScale.y / (fromTransform.sizeDelta.y * fromTransform.lossyScale.y);
		// The offset from the button to the root is scaled along with the root and then added to
		// the circle's position to give the root's destination.
		Vector2 posDelta = m_transitionRoot.AbsolutePosition(m_canvasScaler) - fromTransform.AbsolutePosition(m_canvasScaler);
		posDelta *= scalar;
		posDelta += toTransform.AbsolutePosition(m_canvasScaler);

		m_transitionRoot.DOAnchorPos(m_transitionRoot.anchoredPosition + posDelta, duration).OnComplete(HandleTransitionComplete);
		m_transitionRoot.DOScale(new Vector3(scalar, scalar, scalar), duration);
		// The overlay becomes opaque within a tenth of the duration, and the lines fade within an
		// eighth of it.
		m_transitionFadeImage.DOFade(1f, duration * 0.1f);
		m_lines.Fade(duration / 8f);

		StartAreaButtonsTransition(areaUi, triggeringButton, duration);

		m_transitioning = true;
	}

	private void StartAreaButtonsTransition(LevelAreaUI areaUi, AreaLevelButton triggeringButton, float duration)
	{
		foreach (var button in areaUi.LevelButtons)
		{
			if (button == triggeringButton)
			{
				// The pressed button animates for half the duration; every other button animates
				// for a quarter.
				button.Transition.StartIntroTriggerAnimation(duration * 0.5f);
			}
			else
			{
				button.Transition.StartIntroAnimation(duration * 0.25f);
			}

			button.Medals.Fade(duration / 2f);
			button.CompleteCursorAnim(duration);
		}
	}

	private void HandleTransitionComplete()
	{
		m_onComplete();
		m_transitioning = false;
	}
}
