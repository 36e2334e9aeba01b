using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Slides a UI element between two anchored positions. The "in" position is where the element is
/// laid out when the transition is made; the "out" position is offset from it by (outOffsetX,
/// outOffsetY).
/// </summary>
public class MoveTransition
{
	private RectTransform m_transform;
	private Vector2 m_inPosition;
	private Vector2 m_outPosition;
	private Tweener m_tween;

	public MoveTransition(Component target, float outOffsetX, float outOffsetY)
	{
		m_transform = target.GetComponent<RectTransform>();
		m_inPosition = m_transform.anchoredPosition;
		m_outPosition = m_inPosition + new Vector2(outOffsetX, outOffsetY);
	}

	public void SetIn()
	{
		KillTween();
		m_transform.anchoredPosition = m_inPosition;
	}

	public void SetOut()
	{
		KillTween();
		m_transform.anchoredPosition = m_outPosition;
	}

	public void MoveIn(float duration, float delay, Action onComplete = null, Ease ease = Ease.Linear)
	{
		MoveTo(m_inPosition, duration, delay, onComplete, ease);
	}

	public void MoveOut(float duration, float delay = 0f, Action onComplete = null)
	{
		MoveTo(m_outPosition, duration, delay, onComplete, Ease.Linear);
	}

	private void MoveTo(Vector2 position, float duration, float delay, Action onComplete, Ease ease)
	{
		KillTween();
		m_tween = m_transform.DOAnchorPos(position, duration).SetDelay(delay).SetEase(ease).OnComplete(() =>
		{
			m_tween = null;
			if (onComplete != null)
			{
				onComplete();
			}
		});
	}

	private void KillTween()
	{
		if (m_tween != null)
		{
			m_tween.Kill();
			m_tween = null;
		}
	}
}
