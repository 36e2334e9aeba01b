/*
 * Scrolls a vertical stack of pages using the left stick's Y input, then snaps to a page with a
 * linear tween once input stops and no touches remain. The background moves by the same delta
 * times a ratio, so it pans more slowly or faster than the pages. Init must run before Update,
 * because it sets the page size, the scroll range and the background transform. Idle turns true
 * once the view has been still for SCREEN_IDLE_WAIT seconds, and Lock blocks input and cancels any
 * snap in progress.
 */
using UnityEngine;
using InControl;
using DG.Tweening;

public class LevelSelectScreenScrollController : MonoBehaviour
{
	private const float SCREEN_IDLE_WAIT = 0.5f;
	private const float MIN_SCROLL_TIME = 0.05f;
	private const float MAX_SCROLL_TIME = 0.4f;
	private const int MOVEMENT_BUFFER_SIZE = 2; // How many bits of movement we average out

	private RectTransform m_scrollRoot;
	private RectTransform m_backgroundImageTransform;
	private Tweener m_repositionTweener;
	private int m_numPages;
	private float m_pageSize;
	private float m_scrollMax;
	private bool m_hasBeenMovedbyTouch;
	private bool m_locked;
	private int m_scrollStartPage;

	/// <summary>
	/// LIFO buffer holding the latest two stick deltas, which are averaged to judge how fast the
	/// swipe was.
	/// </summary>
	private PopcornCircularBuffer<float> m_movementBuffer = new PopcornCircularBuffer<float>(MOVEMENT_BUFFER_SIZE, PopcornCircularBuffer<float>.TYPE.LIFO);
	private float m_backgroundScrollRatio = 1f;
	/// <summary>
	/// Starts at the wait time so that Idle is true before any movement has happened.
	/// </summary>
	private float m_timeIdle = SCREEN_IDLE_WAIT;

	public void Init(RectTransform scrollRoot, BackgroundImage backgroundImage, int numPages, float pageSize)
	{
		backgroundImage.Refresh();
	
		m_scrollRoot = scrollRoot;
		m_backgroundImageTransform = backgroundImage.GetComponent<RectTransform>();
		m_numPages = numPages;
		m_pageSize = pageSize;
		// Scroll y runs from 0 down to -m_scrollMax; for example 4 pages of 1000 give a range from
		// 0 to -3000.
		m_scrollMax = (numPages - 1) * pageSize;
		m_backgroundScrollRatio = DetermineBackgroundScrollRatio(backgroundImage.GetComponent<RectTransform>(), numPages, pageSize);
		m_timeIdle = SCREEN_IDLE_WAIT;

		m_movementBuffer.Clear();
	}
	
	private float DetermineBackgroundScrollRatio(RectTransform backgroundImageTransform, int numPages, float pageSize)
	{
		// Background travel per page; for example a 3000-high background with 1000-high pages over
		// 3 pages moves (3000-1000)/2 = 1000 per page, a ratio of 1. With one page the ratio is 0,
		// so the background stays still.
		float scrollableDistance = numPages <= 1 ? 0f : (backgroundImageTransform.sizeDelta.y - pageSize) / (numPages - 1);
		return scrollableDistance / pageSize;
	}

	public bool Idle
	{
		get { return m_timeIdle >= SCREEN_IDLE_WAIT; }
	}

	public int Page
	{
		// Pages sit at negative multiples of the page size; for example y = -1600 with a size of
		// 1000 rounds -1.6 to -2, which is page 2.
		get { return (int)(Mathf.Abs(Mathf.Round(m_scrollRoot.anchoredPosition.y / m_pageSize))); }
	}

	public void Lock()
	{
		m_locked = true;
		m_hasBeenMovedbyTouch = false;
		StopAutomaticMovement();
	}

	public void Unlock()
	{
		m_locked = false;
	}

	protected void Update()
	{
		if (!m_locked)
		{
			if (InputManager.ActiveDevice.LeftStickY.HasChanged && Mathf.Abs(InputManager.ActiveDevice.LeftStickY.Value) > 0)
			{
				if (!m_hasBeenMovedbyTouch)
				{
					// Only on the first frame of a drag: this cancels the snap tween and clears
					// old deltas so they do not count toward this swipe.
					StopAutomaticMovement();
				}

				MoveAreaUI(InputManager.ActiveDevice.LeftStickY);
				m_movementBuffer.Add(InputManager.ActiveDevice.LeftStickY);

				if (!m_hasBeenMovedbyTouch)
				{
					m_scrollStartPage = Page;
					m_hasBeenMovedbyTouch = true;
				}
			}
			else if (m_hasBeenMovedbyTouch && TouchManager.TouchCount == 0)
			{
				float averageMovement = MovementBufferAverage();
				int scrollToPage = Page;

				// Moved forward page if swiped very fast
				if (Page == m_scrollStartPage)
				{
					if (averageMovement < -10f)
					{
						++scrollToPage;
					}
					else if (averageMovement > 10f)
					{
						--scrollToPage;
					}
				}

				scrollToPage = Mathf.Clamp(scrollToPage, 0, m_numPages - 1);
				StartTweenToPage(scrollToPage);
				m_hasBeenMovedbyTouch = false;
			}
		}

		// The view is not idle while a drag has left it off a page boundary or while a snap tween
		// is playing. Abs is needed because % keeps the sign of a negative y.
		if ((m_hasBeenMovedbyTouch && Mathf.Abs(m_scrollRoot.anchoredPosition.y % m_pageSize) > 0.0001f) || 
			(m_repositionTweener != null && m_repositionTweener.IsPlaying()))
		{
			m_timeIdle = 0;
		}
		else
		{
			m_timeIdle += Time.deltaTime;
		}
	}

	private void StartTweenToPage(int pageIndex)
	{
		float pagePosY = -(pageIndex * m_pageSize);
		// Takes 0.05 s plus 0.35 s for each page of distance; for example half a page takes 0.225
		// s and two pages take 0.75 s, so the time is not capped.
		float tweenDuration = MIN_SCROLL_TIME + (Mathf.Abs((pagePosY - m_scrollRoot.anchoredPosition.y) / m_pageSize) * (MAX_SCROLL_TIME - MIN_SCROLL_TIME));
	
		// The tween writes through SetAreaUIPostion so the background follows, and it is not
		// clamped to the scroll range.
		m_repositionTweener = DOTween.To(() => m_scrollRoot.anchoredPosition.y, (float pos) => SetAreaUIPostion(pos), pagePosY, tweenDuration).SetEase(Ease.Linear);
	}

	private void StopAutomaticMovement()
	{
		if (m_repositionTweener != null)
		{
			m_repositionTweener.Kill();
			m_repositionTweener = null;
		}

		m_movementBuffer.Clear();
	}

	private void MoveAreaUI(float delta)
	{
		float newPosY = Mathf.Clamp(m_scrollRoot.anchoredPosition.y + delta, -m_scrollMax, 0f);
		SetAreaUIPostion(newPosY);
	}

	private void SetAreaUIPostion(float posY)
	{
		Vector2 oldPos = m_scrollRoot.anchoredPosition;
		m_scrollRoot.anchoredPosition = new Vector2(oldPos.x, posY);

		// Scroll the background
		float deltaY = m_scrollRoot.anchoredPosition.y - oldPos.y;
		Vector2 bgPos = m_backgroundImageTransform.anchoredPosition;
		m_backgroundImageTransform.anchoredPosition = new Vector2(bgPos.x, bgPos.y + (deltaY * m_backgroundScrollRatio));
	}

	public void ScrollToArea(int pageIndex)
	{
		if (pageIndex != Page)
		{
			// A page tween still playing would fight the new one over the position.
			StopAutomaticMovement();
			StartTweenToPage(pageIndex);
			m_timeIdle = 0;
		}
	}

	public float MovementBufferAverage()
	{
		float totalAmount = 0;

		foreach (var movement in m_movementBuffer)
		{
			totalAmount += movement;
		}

		// With an empty buffer this is 0/0, which gives NaN; both comparisons in Update are then
		// false, so no flick is applied.
		return totalAmount / m_movementBuffer.Count;
	}
}
