using System;
using DG.Tweening;

/// <summary>
/// Base of the UI transitions: an element goes between an "in" and an "out" value, set at once or
/// tweened. Starting a tween or setting a value kills the tween under way.
/// </summary>
public abstract class Transition<T>
{
	private T m_inValue;
	private T m_outValue;
	private Tweener m_tween;

	protected void Init(T inValue, T outValue)
	{
		m_inValue = inValue;
		m_outValue = outValue;
	}

	public void SetIn()
	{
		KillTween();
		Apply(m_inValue);
	}

	public void SetOut()
	{
		KillTween();
		Apply(m_outValue);
	}

	public void MoveIn(float duration, float delay, Action onComplete = null, Ease ease = Ease.Linear)
	{
		TweenTo(m_inValue, duration, delay, onComplete, ease);
	}

	public void MoveOut(float duration, float delay = 0f, Action onComplete = null)
	{
		TweenTo(m_outValue, duration, delay, onComplete, Ease.Linear);
	}

	protected abstract void Apply(T value);

	protected abstract Tweener Tween(T value, float duration);

	private void TweenTo(T value, float duration, float delay, Action onComplete, Ease ease)
	{
		KillTween();
		m_tween = Tween(value, duration).SetDelay(delay).SetEase(ease).OnComplete(() =>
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
