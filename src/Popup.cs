using System;
using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// A popup opened through UIController.ShowPopup. It slides in from the right by its own width and
/// slides back out when closed; its close button calls Close. A Leaderboard below it is refreshed
/// and slid in each time it opens.
/// </summary>
public class Popup : MonoBehaviour
{
	private RectTransform m_rectTransform;
	private float m_inX;
	private float m_transitionDuration;
	private Action m_onClosing;
	private bool m_open;
	private Tweener m_slideTween;

	public bool IsOpen
	{
		get { return m_open; }
	}

	protected void Awake()
	{
		// The laid-out position is where the popup rests while open.
		m_rectTransform = GetComponent<RectTransform>();
		m_inX = m_rectTransform.anchoredPosition.x;
	}

	/// <summary>
	/// Called once by Popups before the popup is first shown.
	/// </summary>
	public virtual void Initialise()
	{
	}

	public void Open(Action onClosing, float duration)
	{
		m_onClosing = onClosing;
		m_transitionDuration = duration;
		m_open = true;

		gameObject.SetActive(true);
		Show();

		Leaderboard leaderboard = GetComponentInChildren<Leaderboard>(true);
		if (leaderboard != null)
		{
			leaderboard.RefreshAndSetOut();
			leaderboard.TransitionInWhenLoaded(duration);
		}
	}

	public virtual void Show()
	{
		SlideFrom(OutX(), m_inX, null);
	}

	/// <summary>
	/// Slides the popup out and calls back the action given when it was opened, so the screen
	/// behind can slide back at the same time.
	/// </summary>
	public void Close()
	{
		if (m_open)
		{
			m_open = false;
			MasterAudio.PlaySound(AudioController.Pressed);

			SlideFrom(m_rectTransform.anchoredPosition.x, OutX(), () => gameObject.SetActive(false));

			if (m_onClosing != null)
			{
				m_onClosing();
			}
		}
	}

	private void SlideFrom(float fromX, float toX, TweenCallback onComplete)
	{
		if (m_slideTween != null)
		{
			m_slideTween.Kill();
		}

		m_rectTransform.anchoredPosition = new Vector2(fromX, m_rectTransform.anchoredPosition.y);
		m_slideTween = m_rectTransform.DOAnchorPosX(toX, m_transitionDuration);

		if (onComplete != null)
		{
			m_slideTween.OnComplete(onComplete);
		}
	}

	private float OutX()
	{
		return m_inX + m_rectTransform.rect.width;
	}
}
