/*
 * Runs the screen shown after a level is won. It tracks the current level through Level events and
 * records which level or area the win unlocked. From that it chooses the Next button's target and
 * the unlocked label. Show starts the win transition and later offers an ad. Restart, next,
 * level-select and main-menu actions each start an exit transition. m_transitioningOut is shared
 * by all of these: it blocks a second exit until the next Show clears it.
 */
using UnityEngine;
using System;
using DG.Tweening;
using DarkTonic.MasterAudio;
using UnityEngine.UI;
using I2.Loc;

public class LevelCompleteScreen : GameScreen
{
	private const float WIN_TRANSITION_TIME = 2f;
	private const float LEVEL_INTRO_TRANSITION_TIME = 1f;
	private const float MAIN_MENU_TRANSITION_TIME = 1f;
	private const int NUM_LEVELS_COMPLETE_TO_ASK_FOR_REVIEW = 2;

	/// <summary>
	/// This is static, so the count is kept across screen instances. It rises once per Show, after
	/// the win transition time.
	/// </summary>
	private static int s_numLevelsComplete = 0;

	[SerializeField]
	private Text m_timeText;
	[SerializeField]
	private Text m_nextButtonText;
	[SerializeField]
	private Text m_unlockedText;
	[SerializeField]
	private LevelCompleteLevels m_levels;
	[SerializeField]
	private CanvasScaler m_scaler;
	[SerializeField]
	private RectTransform m_introScreenCircle;
	[SerializeField]
	private RectTransform m_levelSelectLevels;
	[SerializeField]
	private Leaderboard m_leaderboard;
	[SerializeField]
	private Button m_viewRecordingButton;

	private Level m_currentLevel;
	private LevelData m_unlockedLevel;
	private LevelAreaData m_unlockedArea;
	private LevelData m_nextLevel;
	private LevelAreaData m_nextArea;
	private LevelCompleteScreenTransition m_transition;
	/// <summary>
	/// This is the medal held before the current attempt, read on level reset so Show can pass both
	/// old and new medals to the transition.
	/// </summary>
	private LevelData.Medal m_levelStartMedal;
	/// <summary>
	/// Set when any exit starts and cleared at the end of Show. It stops repeated exits and
	/// suppresses the delayed ad.
	/// </summary>
	private bool m_transitioningOut;

	protected void Awake()
	{
		Level.OnLevelInit += level => m_currentLevel = level;
		Level.OnLevelEnd += HandleLevelEnd;
		Level.OnLevelReset += HandleLevelReset;
	}

	protected void Start()
	{
		GameController.Instance.GameData.OnLevelUnlocked += HandleLevelUnlocked;
		GameController.Instance.GameData.OnAreaUnlocked += HandleAreaUnlocked;

		// Show and the exit actions use m_transition, so they need Start to have run first.
		m_transition = new LevelCompleteScreenTransition(this, m_levelSelectLevels, m_leaderboard, m_scaler);

		LevelData.OnLevelNameRefreshed += RefreshLocalisations;
		
		HardwareBackButton.RegisterListener(HandleBackPressed);
	}

	private bool HandleBackPressed()
	{
		// Acts only while the screen is active in the hierarchy, and returns true only when it
		// handled the press.
		if (gameObject.activeInHierarchy) {
			GotoMainMenu();
			return true;
		}

		return false;
	}

	private void RefreshLocalisations()
	{
		RefreshNext();
		RefreshNextButton();
		RefreshTimeText();
	}

	private void HandleLevelReset(Level level)
	{
		// Clears unlocks from the previous attempt so that a restart doesn't reuse them.
		m_unlockedLevel = null;
		m_unlockedArea = null;

		m_unlockedText.gameObject.SetActive(false);

		m_levels.Reset(level.Data.Area, GotoLevel);
		// Writes the current medal into m_levelStartMedal through the ref parameter.
		GameController.Instance.GameData.PlayerProgress.CurrentMedalForLevel(level.Data, ref m_levelStartMedal);
	}

	private void HandleLevelEnd(Level level)
	{
		RefreshTimeText();
		RefreshNext();
		RefreshNextButton();
	}

	private void RefreshTimeText()
	{
		if (m_currentLevel != null) {
			// Elapsed time is TimeLimit minus TimeLeft, shown to two decimals. For example, a
			// limit of 30 with 12.5 left shows 17.50 followed by the seconds abbreviation.
			m_timeText.text = LocalizationManager.GetTermTranslation("COMPLETED_IN")
			+ " "
			+ (m_currentLevel.Data.SceneData.TimeLimit - m_currentLevel.TimeLeft).ToString("F2") + LocalizationManager.GetTermTranslation("SECONDS_ABV");
		}
	}

	private void HandleAreaUnlocked(LevelAreaData area)
	{
		m_unlockedArea = area;
		RefreshNext();
		RefreshNextButton();
	}

	private void HandleLevelUnlocked(LevelData level)
	{
		// Keeps the most important unlock of this attempt. The first unlock is kept, any gold boss
		// level replaces it, and a boss level replaces it unless a gold boss is already held. For
		// example, a normal level then a boss keeps the boss.
		if (m_unlockedLevel == null) {
			m_unlockedLevel = level;
		} else if (level.IsGoldBossLevel()) {
			m_unlockedLevel = level;
		} else if (level.IsBossLevel() && !m_unlockedLevel.IsGoldBossLevel()) {
			m_unlockedLevel = level;
		}

		RefreshNext();
		RefreshNextButton();
	}

	public override void Show()
	{
		Level currLevel = GameController.Instance.CurrentLevel;

		m_levels.Refresh();
		LevelData.Medal currentMedal = currLevel.Data.DetermineMedalFromTimeLeft(currLevel.TimeLeft);

		// The transition is reset before the post-level transition runs with the old and new
		// medals.
		m_transition.Reset();
		m_transition.DoPostLevelTransition(WIN_TRANSITION_TIME, currLevel.Data, m_levelStartMedal, currentMedal);

		// When the win transition ends, the completion is counted and an ad is offered only if no
		// exit has begun.
		Timer.DelayedCall(WIN_TRANSITION_TIME, () => {
			++s_numLevelsComplete;

			if (!m_transitioningOut) {
				GameController.Instance.TryShowAd();
			}
		});

		m_viewRecordingButton.gameObject.SetActive(GameController.Instance.RecordingController.RecordingActive);

		m_transitioningOut = false;
	}

	public void RestartLevel()
	{
		if(!m_transitioningOut){
			// The flag is set before recording starts, so taps made before the callback runs are
			// ignored.
			m_transitioningOut = true;

			MasterAudio.PlaySound(AudioController.Pressed);

			// The actual restart runs in the StartRecording callback: the UI fades down, then the
			// level restarts.
			GameController.Instance.RecordingController.StartRecording(RestartLevel_Internal);
		}
	}

	private void RestartLevel_Internal()
	{
		GameController.Instance.UIController.FadeDownUI(GameController.Instance.RestartLevel, LEVEL_INTRO_TRANSITION_TIME);
	}

	public void GotoAchievements()
	{
		GameController.Instance.GameServices.ShowAchievements();
		MasterAudio.PlaySound(AudioController.Pressed);
	}

	public void ViewRecording()
	{
		MasterAudio.PlaySound(AudioController.Pressed);
		GameController.Instance.RecordingController.ViewRecording();
		m_viewRecordingButton.gameObject.SetActive(false);
	}

	private void GotoLevel(LevelData levelData)
	{
		// Choosing the level just played counts as a restart, which has its own guard.
		if (levelData == GameController.Instance.CurrentLevelData) {
			RestartLevel();
		} else {
			m_transitioningOut = true;

			GameController.Instance.SetLevel(levelData);

			Action levelIntroShow = () => {
				GameController.Instance.UIController.ShowScreen(UIController.ScreenType.LevelIntro);
			};

			// The intro screen is shown only when the transition completes.
			m_transition.DoIntroScreenTransition(LEVEL_INTRO_TRANSITION_TIME, m_levels.LevelCompleteLevel(levelData), m_introScreenCircle, levelIntroShow);

			MasterAudio.PlaySound(AudioController.Pressed);
		}
	}

	public void NextLevel()
	{
		if(!m_transitioningOut){
			// GotoLevel plays the pressed sound itself.
			if (m_nextLevel != null) {
				GotoLevel(m_nextLevel);
			} else if (m_nextArea != null) {
				// With no next level, Next opens level select scrolled to the chosen area.
				GotoLevelSelectScreen(m_nextArea);

				MasterAudio.PlaySound(AudioController.Pressed);
			}
		}
	}

	public void GotoMainMenu()
	{
		// Ignores taps and back presses once a transition out has started.
		if (m_transitioningOut) {
			return;
		}

		LevelAreaData resetAreaTo = null;

		// After a gold boss, level select scrolls to the following area; otherwise null is passed
		// and level select uses its default.
		if (m_currentLevel.Data.IsGoldBossLevel())
			resetAreaTo = GameController.Instance.GameData.NextArea(m_currentLevel.Data.Area);

		GotoLevelSelectScreen(resetAreaTo);

		MasterAudio.PlaySound(AudioController.Pressed);
	}

	private void GotoLevelSelectScreen(LevelAreaData areaToScrollTo = null)
	{
		m_transitioningOut = true;

		Action openLevelSelect = () => {
			GameController.Instance.UIController.ShowLevelSelectScreen(areaToScrollTo);
		};

		m_transition.DoLevelSelectScreenTransition(MAIN_MENU_TRANSITION_TIME, openLevelSelect);
	}

	private void RefreshNext()
	{
		// Both targets are cleared first. At most one is set below, and both stay null when no
		// level is current.
		m_nextArea = null;
		m_nextLevel = null;

		if(m_currentLevel != null){
			LevelData currLevelData = m_currentLevel.Data;

			// A boss or gold boss unlock beats an area unlock. A gold boss sends Next to the
			// current area, and a boss sends it to that boss level.
			if (m_unlockedLevel != null && (m_unlockedLevel.IsBossLevel() || m_unlockedLevel.IsGoldBossLevel())) {
				if (m_unlockedLevel.IsGoldBossLevel()) {
					m_nextArea = currLevelData.Area;
				} else {
					m_nextLevel = m_unlockedLevel;
				}

				SetUnlockedText(m_unlockedLevel.Name);
			} else if (m_unlockedArea != null) {
				m_nextArea = m_unlockedArea;
				SetUnlockedText(m_unlockedArea.Name);
			} else {
				LevelData nextLevel = GameController.Instance.GameData.NextLevel(currLevelData);
				
				// Otherwise Next goes to the next area after a gold boss, when there is no next
				// level, or when a boss level's next level is still locked (&& binds tighter than
				// ||). With no next area, it falls back to the current area.
				if (currLevelData.IsGoldBossLevel() || (nextLevel == null || currLevelData.IsBossLevel() && nextLevel.IsLocked())) {
					m_nextArea = GameController.Instance.GameData.NextArea(currLevelData.Area);
					
					if (m_nextArea == null) {
						m_nextArea = currLevelData.Area;
					}
				} else {
					m_nextLevel = nextLevel;
				}
			}
		}
	}

	private void SetUnlockedText(string unlockedEntityName)
	{
		m_unlockedText.gameObject.SetActive(true);
		m_unlockedText.text = unlockedEntityName + " " + LocalizationManager.GetTermTranslation("UNLOCKED");
	}

	private void RefreshNextButton()
	{
		// The button's parent is shown with the target's name and hidden only when neither target
		// exists.
		m_nextButtonText.transform.parent.gameObject.SetActive(true);

		if (m_nextLevel != null) {
			m_nextButtonText.text = m_nextLevel.Name;
		} else if (m_nextArea != null) {
			m_nextButtonText.text = m_nextArea.Name;
		} else {
			m_nextButtonText.transform.parent.gameObject.SetActive(false);
		}
	}
}
