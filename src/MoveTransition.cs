using DG.Tweening;
using UnityEngine;

/// <summary>
/// Slides a UI element between two anchored positions. The "in" position is where the element is
/// laid out when the transition is made; the "out" position is offset from it by (outOffsetX,
/// outOffsetY).
/// </summary>
public class MoveTransition : Transition<Vector2>
{
	private RectTransform m_transform;

	public MoveTransition(Component target, float outOffsetX, float outOffsetY)
	{
		m_transform = target.GetComponent<RectTransform>();
		Init(m_transform.anchoredPosition, m_transform.anchoredPosition + new Vector2(outOffsetX, outOffsetY));
	}

	protected override void Apply(Vector2 position)
	{
		m_transform.anchoredPosition = position;
	}

	protected override Tweener Tween(Vector2 position, float duration)
	{
		return m_transform.DOAnchorPos(position, duration);
	}
}
