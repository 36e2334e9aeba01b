using DG.Tweening;
using UnityEngine;

/// <summary>
/// Scales a UI element between two scales. The "in" scale is the one it has when the transition is
/// made; the "out" scale is the in scale times outScale (0 shrinks it away, 2 doubles it).
/// </summary>
public class ScaleTransition : Transition<Vector3>
{
	private RectTransform m_transform;

	public ScaleTransition(RectTransform target, float outScale)
	{
		m_transform = target;
		Init(target.localScale, target.localScale * outScale);
	}

	public RectTransform TransitioningTransform
	{
		get { return m_transform; }
	}

	protected override void Apply(Vector3 scale)
	{
		m_transform.localScale = scale;
	}

	protected override Tweener Tween(Vector3 scale, float duration)
	{
		return m_transform.DOScale(scale, duration);
	}
}
