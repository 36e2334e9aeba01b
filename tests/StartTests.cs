/*
 * Each test starts from Harness.Fresh, boots through Program.Boot and advances time with
 * Harness.Run or EngineLoop.Step. It then checks the loading indicators, which screens are shown,
 * the audio setup, the back-button listener chain and that only one GameController exists.
 */
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The start: the boot scene's objects, load phases 1 to 6, the first screens, the back button.
/// </summary>
public class StartTests
{
	[Fact]
	public void BootLoadsThenShowsSplashThenLevelSelect()
	{
		Harness.Fresh();
		GameController game = Program.Boot();
		EngineLoop.Step(Program.FRAME_TIME);

		// The loading canvas lights one indicator per phase passed.
		GameObject loading = GameObject.Find("Loading");
		Image[] indicators = loading.GetComponentsInChildren<Image>();
		// Lit indicators have alpha 0.8. After one frame, at least one indicator and at most
		// LoadPhase indicators may be lit.
		int lit = System.Array.FindAll(indicators, image => image.color.a == 0.8f).Length;
		Assert.InRange(lit, 1, game.LoadPhase);
		// Every indicator that is not lit must have alpha exactly 0.2, so no third alpha value is
		// allowed.
		Assert.Equal(indicators.Length - lit, System.Array.FindAll(indicators, image => image.color.a == 0.2f).Length);
		Assert.False(game.Loaded);

		Harness.Run(0.5f);
		Assert.Equal(6, game.LoadPhase);
		Assert.True(game.Loaded);
		Assert.False(loading.activeSelf);
		Assert.Equal("CompanySplash", game.UIController.CurrentScreen.name);
		Assert.Contains("\"Alvivik\"", ScreenText.Describe());
		Assert.True(MasterAudio.SoundGroupExists(AudioController.Pressed));
		Assert.Equal("SecondTwo", MasterAudio.OnlyPlaylistController.CurrentPlaylistClip.name);

		// After 5.5 more seconds, LevelSelect must be shown and the fade panel gone.
		Harness.Run(5.5f);
		AssertShown(game, "LevelSelect");
		Assert.False(game.UIController.FadePanelIsVisible());
	}

	[Fact]
	public void SkipSplashScreensGoesStraightToLevelSelect()
	{
		Harness.Fresh();
		SROptions.Current.SkipSplashScreens = true;
		GameController game = Program.Boot();

		Harness.Run(0.2f);
		AssertShown(game, "LevelSelect");
		Assert.False(game.UIController.FindScreen(UIController.ScreenType.CompanySplash).gameObject.activeSelf);
	}

	[Fact]
	public void EscapeReachesBackListenersInOrderUntilOneHandlesIt()
	{
		Harness.Fresh();
		Program.Boot();
		Harness.Run(0.2f);
		// Clearing removes any listeners the booted game registered, so only the three below are
		// counted.
		HardwareBackButton.s_listeners.Clear();
		List<string> calls = new List<string>();
		HardwareBackButton.RegisterListener(() => { calls.Add("first"); return false; });
		HardwareBackButton.RegisterListener(() => { calls.Add("second"); return true; });
		HardwareBackButton.RegisterListener(() => { calls.Add("third"); return true; });

		Harness.Run(0.1f);
		Assert.Empty(calls);
		Input.PressKey(KeyCode.Escape);
		Harness.Run(0.1f);
		// "first" returns false, so the press passes on; "second" returns true, so "third" never
		// runs.
		Assert.Equal(new[] { "first", "second" }, calls);
	}

	[Fact]
	public void ASecondGameControllerDestroysItselfAndLoadsNothing()
	{
		Harness.Fresh();
		GameController game = Program.Boot();
		Harness.Run(1f);

		// As when the scene that holds the boot object is loaded again.
		new GameObject("GameController").AddComponent<GameController>();
		Harness.Run(1f);
		Assert.Same(game, GameController.Instance);
		Assert.Single(Object.FindObjectsOfType<GameController>());
		// GameData must also stay single.
		Assert.Single(Object.FindObjectsOfType<GameData>());
	}

	private static void AssertShown(GameController game, string screen)
	{
		// The screen must be both current and active in the hierarchy, so a current screen under
		// an inactive parent fails.
		Assert.Equal(screen, game.UIController.CurrentScreen.name);
		Assert.True(game.UIController.CurrentScreen.gameObject.activeInHierarchy);
	}
}
