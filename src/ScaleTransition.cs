using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Scales a UI element between two scales. The "in" scale is the one it has when the transition is
/// made; the "out" scale is the in scale times outScale (0 shrinks it away, 2 doubles it).
/// </summary>
public class ScaleTransition
{
	private RectTransform m_transform;
	private Vector3 m_inScale;
	private Vector3 m_outScale;
	private Tweener m_tween;

	public ScaleTransition(RectTransform target, float outScale)
	{
		m_transform = target;
		m_inScale = target.localScale;
		m_outScale = m_inScale * outScale;
	}

	public RectTransform TransitioningTransform
	{
		get { return m_transform; }
	}

	public void SetIn()
	{
		KillTween();
		m_transform.localScale = m_inScale;
	}

	public void SetOut()
	{
		KillTween();
		m_transform.localScale = m_outScale;
	}

	public void MoveIn(float duration, float delay, Action onComplete = null, Ease ease = Ease.Linear)
	{
		ScaleTo(m_inScale, duration, delay, onComplete, ease);
	}

	public void MoveOut(float duration, float delay = 0f, Action onComplete = null)
	{
		ScaleTo(m_outScale, duration, delay, onComplete, Ease.Linear);
	}

	private void ScaleTo(Vector3 scale, float duration, float delay, Action onComplete, Ease ease)
	{
		KillTween();
		m_tween = m_transform.DOScale(scale, duration).SetDelay(delay).SetEase(ease).OnComplete(() =>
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
