using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Sits on the root of the UI prefab (Prefabs/UI) and shows one screen at a time, fades the UI and
/// opens popups. The UI object is kept across scene loads.
/// Screens are the GameScreen components below this object. Each screen's GameObject is named after
/// its ScreenType ("CompanySplash", "LevelSelect", "LevelIntro", "HUD", "LevelComplete",
/// "LevelFailed", "Pause") and carries a CanvasGroup, which the fades without the panel use. All
/// screens are active in the prefab, so their Awake and Start run; the first ShowScreen hides every
/// screen but the one it shows.
/// The fade panel (m_fadePanel) is the CanvasGroup of a full-screen Image drawn above the screens;
/// it starts opaque and is inactive whenever it is fully faded up.
/// Popups come from the Popups component below this object, and BroadcastPanel is the
/// BroadcastPanel below this object, hidden on Awake.
/// </summary>
public class UIController : MonoBehaviour
{
	public enum ScreenType
	{
		CompanySplash,
		LevelSelect,
		LevelIntro,
		HUD,
		LevelComplete,
		LevelFailed,
		Pause
	}

	private const float DEFAULT_FADE_TIME = 1f;

	[SerializeField]
	private CanvasGroup m_fadePanel;

	private GameScreen[] m_screens;
	private GameScreen m_currentScreen;
	private Popups m_popups;
	private BroadcastPanel m_broadcastPanel;
	private Tweener m_fadePanelTween;
	private Tweener m_screenFadeTween;

	public GameScreen CurrentScreen
	{
		get { return m_currentScreen; }
	}

	public BroadcastPanel BroadcastPanel
	{
		get { return m_broadcastPanel; }
	}

	protected void Awake()
	{
		DontDestroyOnLoad(gameObject);

		m_screens = GetComponentsInChildren<GameScreen>(true);
		m_popups = GetComponentInChildren<Popups>(true);
		m_broadcastPanel = GetComponentInChildren<BroadcastPanel>(true);
		m_broadcastPanel.Init();

		// The game starts behind an opaque panel; the first screen fades it up.
		m_fadePanel.gameObject.SetActive(true);
		m_fadePanel.alpha = 1f;
	}

	public GameScreen FindScreen(ScreenType type)
	{
		return Array.Find(m_screens, screen => screen.name == type.ToString());
	}

	/// <summary>
	/// Hides every other screen, then activates and shows the screen of this type.
	/// </summary>
	public void ShowScreen(ScreenType type)
	{
		GameScreen screen = FindScreen(type);

		foreach (GameScreen other in m_screens)
		{
			if (other != screen && other.gameObject.activeSelf)
			{
				other.Hide();
			}
		}

		m_currentScreen = screen;
		screen.gameObject.SetActive(true);
		screen.Show();
	}

	public void ShowLevelSelectScreen(LevelAreaData areaToScrollTo)
	{
		FindScreen(ScreenType.LevelSelect).GetComponent<LevelSelectScreen>().AreaToScrollToOnShow = areaToScrollTo;
		ShowScreen(ScreenType.LevelSelect);
	}

	public void ShowPopup(Popups.Type type, Action onClosing, float duration)
	{
		m_popups.Show(type, onClosing, duration);
	}

	/// <summary>
	/// Fades the panel in over everything, then calls onComplete.
	/// </summary>
	public void FadeDownUI(Action onComplete, float duration = DEFAULT_FADE_TIME)
	{
		m_fadePanel.gameObject.SetActive(true);
		FadePanelTo(1f, duration, onComplete);
	}

	/// <summary>
	/// Fades the panel out, deactivates it, then calls onComplete.
	/// </summary>
	public void FadeUpUI(Action onComplete, float duration)
	{
		FadePanelTo(0f, duration, () =>
		{
			m_fadePanel.gameObject.SetActive(false);
			Call(onComplete);
		});
	}

	public void FadeDownUIAndThenShowScreen(ScreenType type, float duration)
	{
		FadeDownUI(() => ShowScreen(type), duration);
	}

	public void FadeDownUIAndThenShowLevelSelectScreen(LevelAreaData areaToScrollTo)
	{
		FadeDownUI(() => ShowLevelSelectScreen(areaToScrollTo), DEFAULT_FADE_TIME);
	}

	/// <summary>
	/// Fades the current screen's CanvasGroup out, leaving the game visible, then shows the screen
	/// of this type. The faded screen keeps alpha 0 until something sets it back.
	/// </summary>
	public void FadeDownUIWithoutPanelAndThenShowScreen(ScreenType type, float duration)
	{
		FadeCurrentScreenTo(0f, duration, () => ShowScreen(type));
	}

	/// <summary>
	/// Fades the current screen's CanvasGroup back in, then calls onComplete.
	/// </summary>
	public void FadeUpUIWithoutPanel(Action onComplete, float duration)
	{
		FadeCurrentScreenTo(1f, duration, onComplete);
	}

	public bool FadePanelIsVisible()
	{
		return m_fadePanel.gameObject.activeSelf && m_fadePanel.alpha > 0f;
	}

	public void HideFadePanel()
	{
		KillTween(ref m_fadePanelTween);
		m_fadePanel.alpha = 0f;
		m_fadePanel.gameObject.SetActive(false);
	}

	/// <summary>
	/// Fades run on unscaled time, so they also play while the game is paused.
	/// </summary>
	private void FadePanelTo(float alpha, float duration, Action onComplete)
	{
		KillTween(ref m_fadePanelTween);
		m_fadePanelTween = m_fadePanel.DOFade(alpha, duration).SetUpdate(true).OnComplete(() =>
		{
			m_fadePanelTween = null;
			Call(onComplete);
		});
	}

	private void FadeCurrentScreenTo(float alpha, float duration, Action onComplete)
	{
		KillTween(ref m_screenFadeTween);
		m_screenFadeTween = m_currentScreen.GetComponent<CanvasGroup>().DOFade(alpha, duration).SetUpdate(true).OnComplete(() =>
		{
			m_screenFadeTween = null;
			Call(onComplete);
		});
	}

	private static void KillTween(ref Tweener tween)
	{
		if (tween != null)
		{
			tween.Kill();
			tween = null;
		}
	}

	private static void Call(Action action)
	{
		if (action != null)
		{
			action();
		}
	}
}
