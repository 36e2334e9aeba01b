using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves and scales a UI element onto another one, so that it ends at the target's position with
/// the target's on-screen width. Its "out" state is the position and scale it has when the
/// transition is made.
/// </summary>
public class MatchTransition
{
	private RectTransform m_transform;
	private CanvasScaler m_canvasScaler;
	private Vector2 m_outPosition;
	private Vector3 m_outScale;
	private Tweener m_moveTween;
	private Tweener m_scaleTween;

	public MatchTransition(RectTransform target, CanvasScaler canvasScaler)
	{
		m_transform = target;
		m_canvasScaler = canvasScaler;
		m_outPosition = target.anchoredPosition;
		m_outScale = target.localScale;
	}

	public void SetOut()
	{
		KillTweens();
		m_transform.anchoredPosition = m_outPosition;
		m_transform.localScale = m_outScale;
	}

	public void MoveIn(float duration, RectTransform matchTarget, float delay, Action onComplete)
	{
		KillTweens();

		// The offset between the two absolute positions, added to anchoredPosition, lands this
		// element on the target.
		Vector2 offset = matchTarget.AbsolutePosition(m_canvasScaler) - m_transform.AbsolutePosition(m_canvasScaler);
		float widthRatio = (matchTarget.rect.width * matchTarget.lossyScale.x) / (m_transform.rect.width * m_transform.lossyScale.x);

		m_moveTween = m_transform.DOAnchorPos(m_transform.anchoredPosition + offset, duration).SetDelay(delay);
		m_scaleTween = m_transform.DOScale(m_transform.localScale * widthRatio, duration).SetDelay(delay).OnComplete(() =>
		{
			m_moveTween = null;
			m_scaleTween = null;
			if (onComplete != null)
			{
				onComplete();
			}
		});
	}

	private void KillTweens()
	{
		if (m_moveTween != null)
		{
			m_moveTween.Kill();
			m_moveTween = null;
		}

		if (m_scaleTween != null)
		{
			m_scaleTween.Kill();
			m_scaleTween = null;
		}
	}
}
