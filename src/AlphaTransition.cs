using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades a graphic or a canvas group between two alphas. The "in" alpha is the one it has when the
/// transition is made; the "out" alpha is offset from it by outAlphaOffset (-1 fades an opaque
/// element out completely), kept within 0 to 1.
/// </summary>
public class AlphaTransition : Transition<float>
{
	private DOGetter<float> m_getAlpha;
	private DOSetter<float> m_setAlpha;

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
		Init(getAlpha(), Mathf.Clamp01(getAlpha() + outAlphaOffset));
	}

	protected override void Apply(float alpha)
	{
		m_setAlpha(alpha);
	}

	protected override Tweener Tween(float alpha, float duration)
	{
		return DOTween.To(m_getAlpha, m_setAlpha, alpha, duration);
	}
}
