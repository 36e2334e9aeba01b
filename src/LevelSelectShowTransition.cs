/*
 * Fades a full-screen overlay from opaque to clear while each visible level button plays its show
 * animation over the same duration. Transitioning stays true until the fade completes; at that
 * point the callback runs and only then is the flag cleared. Reset makes the overlay opaque again
 * so the transition can be reused.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class LevelSelectShowTransition
{
	private Image m_transitionFadeImage;
	private LevelSelectLines m_lines;
	private Action m_onComplete;
	private bool m_transitioning;

	public LevelSelectShowTransition(Image transitionFadeImage, LevelSelectLines lines, Action onComplete)
	{
		m_transitionFadeImage = transitionFadeImage;
		m_lines = lines;
		m_onComplete = onComplete;
	}

	public bool Transitioning { get { return m_transitioning; } }

	public void Reset()
	{
		m_transitionFadeImage.SetAlpha(1f);
		m_transitioning = false;
	}

	public void StartTransition(LevelAreaUI areaUi, float duration)
	{
		foreach (var button in areaUi.LevelButtons)
		{
			// Hidden gold-level buttons are left out of the show animation.
			if (!button.IsHiddenGoldLevel)
			{
				button.Transition.StartShowAnimation(duration);
			}
		}

		m_transitionFadeImage.DOFade(0f, duration).OnComplete(HandleTransitionComplete);

		m_transitioning = true;
	}

	private void HandleTransitionComplete()
	{
		m_onComplete();
		m_transitioning = false;
	}
}
