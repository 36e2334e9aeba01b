using System;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades a graphic or a canvas group between two alphas. The "in" alpha is the one it has when the
/// transition is made; the "out" alpha is offset from it by outAlphaOffset (-1 fades an opaque
/// element out completely), kept within 0 to 1.
/// </summary>
public class AlphaTransition
{
	private DOGetter<float> m_getAlpha;
	private DOSetter<float> m_setAlpha;
	private float m_inAlpha;
	private float m_outAlpha;
	private Tweener m_tween;

	public AlphaTransition(Graphic target, float outAlphaOffset)
		: this(() => target.color.a, alpha => target.SetAlpha(alpha), outAlphaOffset)
	{
	}

	public AlphaTransition(CanvasGroup target, float outAlphaOffset)
		: this(() => target.alpha, alpha => target.alpha = alpha, outAlphaOffset)
	{
	}

	private AlphaTransition(DOGetter<float> getAlpha, DOSetter<float> setAlpha, float outAlphaOffset)
	{
		m_getAlpha = getAlpha;
		m_setAlpha = setAlpha;
		m_inAlpha = getAlpha();
		m_outAlpha = Mathf.Clamp01(m_inAlpha + outAlphaOffset);
	}

	public void SetIn()
	{
		KillTween();
		m_setAlpha(m_inAlpha);
	}

	public void SetOut()
	{
		KillTween();
		m_setAlpha(m_outAlpha);
	}

	public void MoveIn(float duration, float delay, Action onComplete = null, Ease ease = Ease.Linear)
	{
		FadeTo(m_inAlpha, duration, delay, onComplete, ease);
	}

	public void MoveOut(float duration, float delay = 0f, Action onComplete = null)
	{
		FadeTo(m_outAlpha, duration, delay, onComplete, Ease.Linear);
	}

	private void FadeTo(float alpha, float duration, float delay, Action onComplete, Ease ease)
	{
		KillTween();
		m_tween = DOTween.To(m_getAlpha, m_setAlpha, alpha, duration).SetDelay(delay).SetEase(ease).OnComplete(() =>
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
