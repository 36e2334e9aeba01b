using System;
using UnityEngine;

/// <summary>
/// Counts time up to a duration, then stops and calls back. Elapsed advances each frame while the
/// timer runs, by scaled or unscaled time, and stays at the duration once the timer completes.
/// </summary>
public class Timer : MonoBehaviour
{
	private static GameObject s_delayedCallsObject;

	private float m_duration;
	private bool m_scaledTime = true;
	private Action m_onComplete;
	private float m_elapsed;
	private bool m_running;

	public bool IsRunning
	{
		get { return m_running; }
	}

	public float Elapsed
	{
		get { return m_elapsed; }
	}

	/// <summary>
	/// Calls onComplete once, after delay seconds of scaled time. The call survives scene loads.
	/// </summary>
	public static void DelayedCall(float delay, Action onComplete)
	{
		if (s_delayedCallsObject == null)
		{
			s_delayedCallsObject = new GameObject("DelayedCalls");
			DontDestroyOnLoad(s_delayedCallsObject);
		}

		Timer timer = s_delayedCallsObject.AddComponent<Timer>();
		timer.Reset(delay, true, true, () =>
		{
			Destroy(timer);
			if (onComplete != null)
			{
				onComplete();
			}
		});
	}

	/// <summary>
	/// Sets the timer up afresh: duration in seconds, whether it starts now, whether it counts
	/// scaled time (Time.deltaTime) or unscaled time, and what to call on completion (may be null).
	/// </summary>
	public void Reset(float duration, bool startNow, bool scaledTime, Action onComplete)
	{
		m_duration = duration;
		m_scaledTime = scaledTime;
		m_onComplete = onComplete;

		Reset();

		if (startNow)
		{
			StartTimer();
		}
	}

	/// <summary>
	/// Stops the timer and winds it back to zero, keeping its settings.
	/// </summary>
	public void Reset()
	{
		m_running = false;
		m_elapsed = 0f;
	}

	public void StartTimer()
	{
		m_running = true;
	}

	public void StopTimer()
	{
		m_running = false;
	}

	protected void Update()
	{
		if (m_running)
		{
			m_elapsed += m_scaledTime ? Time.deltaTime : Time.unscaledDeltaTime;

			if (m_elapsed >= m_duration)
			{
				m_elapsed = m_duration;
				m_running = false;

				if (m_onComplete != null)
				{
					m_onComplete();
				}
			}
		}
	}
}
