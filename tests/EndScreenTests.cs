using System.Reflection;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Pause, restart and the level complete and level failed screens, on area one's first level
/// played from the start.
/// </summary>
public class EndScreenTests
{
	private static GameController s_game;

	private static Level Level
	{
		get { return s_game.CurrentLevel; }
	}

	/// <summary>
	/// Boots, taps the first level on level select, starts it from its intro and runs until the
	/// timer is running (clearing a tutorial on the way). Levels two to goldLevels + 1 start with
	/// gold times.
	/// </summary>
	private static void Play(int goldLevels = 0)
	{
		Harness.Fresh();
		for (int level = 1; level <= goldLevels; level++)
		{
			PlayerPrefs.SetInt("00_0" + level, 5000);
		}
		s_game = Program.Boot();
		Harness.Run(5f);
		Assert.True(ScreenText.PointerUp("LevelSelect/Content/Zoom/Pages/Area/Level1"));
		Harness.Run(2f);
		Assert.True(ScreenText.Click("LevelIntro/StartButton"));
		RunUntilPlaying();
	}

	private static void RunUntilPlaying()
	{
		for (int i = 0; i < 40 && (Level == null || !Level.Running); i++)
		{
			Harness.Run(0.25f);
			ScreenText.Click("HUD/Tutorials/Message/OK");
		}
		Assert.True(Level.Running);
	}

	/// <summary>
	/// Runs the level until it ends and the end screen is in: to complete, Blue (the right arrow) is
	/// held so the fan carries the balls into the goal; to fail, its time is nearly used up first.
	/// </summary>
	private static void EndLevel(bool fail)
	{
		if (fail)
		{
			Harness.Set(Level, "m_timeLeft", 0.1f);
		}
		Input.SetKey(KeyCode.RightArrow, !fail);
		for (int i = 0; i < 240 && Level.Running; i++)
		{
			Harness.Run(0.25f);
		}
		Input.SetKey(KeyCode.RightArrow, false);
		Assert.False(Level.Running);
		Harness.Run(2.5f);
	}

	[Fact]
	public void PauseLocksElementsAndResumeUnlocks()
	{
		Play();
		Assert.True(ScreenText.Click("HUD/Gameplay/Pause"));
		Harness.Run(1f);
		float timeLeft = Level.TimeLeft;
		Harness.Run(1f);
		Assert.Contains("\"Paused\"", ScreenText.Describe());
		Assert.True(PauseScreen.Paused && s_game.InteractiveElementController.InputLocked);
		Assert.Equal(timeLeft, Level.TimeLeft);

		Assert.True(ScreenText.Click("Pause/Resume"));
		Harness.Run(1.5f);
		Assert.Contains("[Button UI(Clone)/HUD/Gameplay/Pause]", ScreenText.Describe());
		Assert.False(PauseScreen.Paused || s_game.InteractiveElementController.InputLocked);
		Assert.True(Level.TimeLeft < timeLeft);

		// The back button pauses too, and resumes from the pause screen.
		Input.PressKey(KeyCode.Escape);
		Harness.Run(1f);
		Assert.True(PauseScreen.Paused);
		Input.PressKey(KeyCode.Escape);
		Harness.Run(1.5f);
		Assert.False(PauseScreen.Paused);
	}

	[Fact]
	public void RestartResetsTheLevelAndEveryThirdTriesAnAd()
	{
		Play();
		InteractiveElement element = Object.FindObjectOfType<InteractiveElement>();
		InteractiveElement.InteractiveElementType type = element.ElementType;
		for (int restart = 1; restart <= 3; restart++)
		{
			Harness.Run(3f);
			element.ToggleElementType();
			Assert.NotEmpty(Object.FindObjectsOfType<Ball>());
			Assert.False(s_game.AdsController.AdIsVisible);

			Assert.True(ScreenText.Click("HUD/Gameplay/Restart"));
			Harness.Run(1.2f);
			Assert.Empty(Object.FindObjectsOfType<Ball>());
			Assert.Equal(Level.Data.SceneData.TimeLimit, Level.TimeLeft);
			Assert.Equal(type, element.ElementType);
			Assert.Contains("\"3\"", ScreenText.Describe());
			RunUntilPlaying();
		}
		Assert.True(s_game.AdsController.AdIsVisible);
		HeyzapAds.HideShownAd();

		// The R key restarts as well.
		Harness.Run(1f);
		Input.PressKey(KeyCode.R);
		Harness.Run(0.1f);
		Assert.False(Level.Running);
		Assert.Equal(Level.Data.SceneData.TimeLimit, Level.TimeLeft);
		RunUntilPlaying();
	}

	[Fact]
	public void CompletedLevelShowsTimeMedalRowAndNextOpensTheNextIntro()
	{
		Play();
		EndLevel(false);
		string screen = ScreenText.Describe();
		Assert.Contains("\"Completed in " + (Level.Data.SceneData.TimeLimit - Level.TimeLeft).ToString("F2") + "s\"", screen);
		Assert.Contains("        \"Gold\"", screen);
		Assert.Contains("Level1/Button] 2\n", screen);
		Assert.Contains("Level2/Button] 3\n              \"Locked\"", screen);
		Assert.DoesNotContain("Unlocked", screen);
		Assert.Contains("NextLevelButton] Level 2", screen);

		Assert.True(ScreenText.Click("LevelComplete/TransitionRoot/NextLevelButton"));
		Harness.Run(1.5f);
		Assert.Same(s_game.GameData.Areas[0].Levels[1], s_game.CurrentLevelData);
		Assert.Equal("LevelIntro", s_game.UIController.CurrentScreen.name);
	}

	[Fact]
	public void UnlocksNameNextAndTheRowRestartsOrOpensLevelsAndLevelSelectFollowsAGoldRun()
	{
		// Gold on levels two to five, so a gold on level one unlocks the boss and the gold run.
		Play(4);
		LevelAreaData area = Level.Data.Area;
		EndLevel(false);
		Assert.Contains("\"" + area.Levels[5].Name + " Unlocked\"", ScreenText.Describe());
		Assert.Contains("NextLevelButton] " + area.Name, ScreenText.Describe());

		// The level just played restarts; another one opens its intro.
		Assert.True(ScreenText.Click("LevelComplete/TransitionRoot/LevelProgression/Levels/Level0/Button"));
		Harness.Run(1.5f);
		Assert.False(Level.Running);
		RunUntilPlaying();
		EndLevel(false);
		Assert.DoesNotContain("Unlocked", ScreenText.Describe());
		Assert.True(ScreenText.Click("LevelComplete/TransitionRoot/LevelProgression/Levels/Level5/Button"));
		Harness.Run(3f);
		Assert.Equal("LevelIntro", s_game.UIController.CurrentScreen.name);
		Assert.Same(area.Levels[5], s_game.CurrentLevelData);

		// After the gold run, Next names the next area and level select opens on it.
		Assert.True(ScreenText.Click("LevelIntro/StartButton"));
		Harness.Run(3f);
		RunUntilPlaying();
		EndLevel(false);
		LevelAreaData next = s_game.GameData.Areas[1];
		Assert.Contains("NextLevelButton] " + next.Name, ScreenText.Describe());
		Assert.True(ScreenText.Click("LevelComplete/TransitionRoot/LeftButtons/LevelSelect"));
		Harness.Run(4f);
		Assert.Equal("LevelSelect", s_game.UIController.CurrentScreen.name);
		Assert.Contains("\"" + next.Name + "\"", ScreenText.Describe());
	}

	[Fact]
	public void FailedLevelRestartsOrGoesToLevelSelectAndEveryThirdEndTriesAnAd()
	{
		Play();
		for (int fail = 1; fail <= 3; fail++)
		{
			Assert.False(s_game.AdsController.AdIsVisible);
			EndLevel(true);
			Assert.Contains("\"Level failed\"", ScreenText.Describe());
			Assert.Contains("[Button UI(Clone)/LevelFailed/MainMenu] Main menu", ScreenText.Describe());
			if (fail < 3)
			{
				Assert.True(ScreenText.Click("LevelFailed/Restart"));
				RunUntilPlaying();
				Assert.True(Level.TimeLeft > Level.Data.SceneData.TimeLimit - 1f);
			}
		}
		Assert.True(s_game.AdsController.AdIsVisible);
		HeyzapAds.HideShownAd();

		Assert.True(ScreenText.Click("LevelFailed/MainMenu"));
		Harness.Run(1.5f);
		Assert.Equal("LevelSelect", s_game.UIController.CurrentScreen.name);
	}
}
