/*
 * Runs the level-failed screen. Show resets the animation, plays it in, and after the same 1.5
 * seconds asks the game controller to try an ad, unless the player has already left. GotoMainMenu
 * and RestartLevel share the m_transitioningOut flag, so after each Show only the first of them
 * takes effect. The hardware back button calls GotoMainMenu while the screen is active. Restart
 * goes through the recording controller, which calls back into RestartLevel_Internal to fade the
 * UI and restart the level.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LevelFailedScreen : GameScreen 
{
	const float TRANSITION_TIME = 1.5f;

	[SerializeField] RectTransform m_mainMenuButton;
	[SerializeField] RectTransform m_noAdsButton;
	[SerializeField] RectTransform m_restartButton;
	[SerializeField] CanvasGroup m_textRoot;
	[SerializeField] Image m_backgroundImage;
	[SerializeField] Button m_viewRecordingButton;

	LevelFailedScreenTransition m_transition;

	/// <summary>
	/// The first exit action sets this and only Show clears it; it blocks repeated exits and
	/// cancels the pending ad call.
	/// </summary>
	bool m_transitioningOut = false;

	protected void Awake()
	{
		m_transition = new LevelFailedScreenTransition(m_mainMenuButton, m_noAdsButton, m_restartButton, m_textRoot, m_backgroundImage);
		m_noAdsButton.GetComponent<Button>().onClick.AddListener(() => GameController.Instance.PurchaseNoAds());
	}

	protected void Start()
	{
		HardwareBackButton.RegisterListener(HandleBackPressed);
	}

	/// <summary>
	/// Returns true to report the press as handled; when the screen is inactive in the hierarchy it
	/// does nothing and returns false.
	/// </summary>
	bool HandleBackPressed()
	{
		if (this.gameObject.activeInHierarchy)
		{
			GotoMainMenu();
			return true;
		}
		return false;
	}

	public override void Show()
	{
		m_transition.Reset();

		m_transition.MoveIn(TRANSITION_TIME, 0f);
		// The view-recording button appears only while a recording is active.
		m_viewRecordingButton.gameObject.SetActive(GameController.Instance.RecordingController.RecordingActive);

		m_transitioningOut = false;

		// The delay matches the move-in length, so this runs as the animation finishes; it is
		// skipped if an exit has already begun.
		Timer.DelayedCall(TRANSITION_TIME, () => 
			{
				if (!m_transitioningOut)
				{
					GameController.Instance.TryShowAd();
				}
			});
	}

	public void GotoMainMenu()
	{
		if (!m_transitioningOut)
		{
			m_transitioningOut = true;
			LevelAreaData area = null;
			// After a failed gold boss level, the level select gets the next area; otherwise area
			// stays null.
			if (GameController.Instance.CurrentLevelData.IsGoldBossLevel())
			{
				area = GameController.Instance.GameData.NextArea(GameController.Instance.CurrentLevelData.Area);
			} 
			GameController.Instance.UIController.FadeDownUIAndThenShowLevelSelectScreen(area);
			DarkTonic.MasterAudio.MasterAudio.PlaySound("Pressed");
		}
	}

	public void RestartLevel()
	{
		if (!m_transitioningOut)
		{
			m_transitioningOut = true;
			DarkTonic.MasterAudio.MasterAudio.PlaySound("Pressed");
			// The restart happens only when the recording controller invokes this callback.
			GameController.Instance.RecordingController.StartRecording(RestartLevel_Internal);
		}
	}

	void RestartLevel_Internal()
	{
		GameController.Instance.UIController.FadeDownUI(GameController.Instance.RestartLevel);
	}

	public void ViewRecording()
	{
		DarkTonic.MasterAudio.MasterAudio.PlaySound("Pressed");
		GameController.Instance.RecordingController.ViewRecording();
	}
}
