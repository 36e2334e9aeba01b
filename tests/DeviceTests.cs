/*
 * Tests how device settings made before boot change the game: a screen size taken from the
 * UNITY_SCREEN variable, ReplayKit recording state, and Facebook friends read from the file named
 * by UNITY_FB_FRIENDS. The local Boot helper starts the game, runs five simulated seconds and
 * completes the tutorial before a test taps anything. Screen contents are checked by path through
 * ScreenText.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Apple.ReplayKit;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// What the device gives the game: an iPad screen, recording, Facebook friends.
/// </summary>
public class DeviceTests
{
	private const string LEVEL1 = "LevelSelect/Content/Zoom/Pages/Area/Level1";

	public DeviceTests()
	{
		Harness.Fresh();
	}

	private static GameController Boot()
	{
		GameController game = Program.Boot();
		Harness.Run(5f);
		game.GameData.TutorialData.CompleteTutorial();
		return game;
	}

	[Fact]
	public void AnIPadScreenTakesTheIPadLayoutAndCamera()
	{
		// The variable is set before Boot, so the layout chosen at startup sees a 1024 by 768
		// screen.
		Environment.SetEnvironmentVariable("UNITY_SCREEN", "1024x768");
		Boot();
		Assert.Equal(60, ScreenText.FindPath("LevelSelect/Content/Title").GetComponent<Text>().fontSize);
		Assert.Equal(new Vector3(0.8f, 0.8f, 0f), ScreenText.FindPath("LevelSelect/Content/Buttons").transform.localScale);

		Assert.True(ScreenText.PointerUp(LEVEL1));
		Harness.Run(4f);
		// Four seconds after the level tap, the intro camera for the iPad is active and the
		// standard one is not.
		Assert.True(ScreenText.FindPath("LevelCameras/Intro/IPad").activeInHierarchy);
		Assert.False(ScreenText.FindPath("LevelCameras/Intro/Standard").activeInHierarchy);
	}

	[Fact]
	public void TheIntroToggleRecordsTheLevelAndTheCompleteScreenViewsIt()
	{
		Boot();
		Assert.True(ScreenText.PointerUp(LEVEL1));
		Harness.Run(4f);
		Assert.True(ScreenText.FindPath("LevelIntro/Recording").activeSelf);
		Assert.True(ScreenText.Click("LevelIntro/Recording/Toggle"));
		Assert.True(ScreenText.Click("LevelIntro/StartButton"));
		Assert.True(ReplayKit.isRecording);

		// After 4.1 s the level is running. Holding the right arrow for 8 s plays it to the end,
		// so the level complete screen with its ViewRecording button is shown.
		Harness.Run(4.1f);
		Input.SetKey(KeyCode.RightArrow, true);
		Harness.Run(8f);
		Input.SetKey(KeyCode.RightArrow, false);
		Assert.True(ScreenText.Click("LevelComplete/TransitionRoot/ViewRecording"));
		Assert.True(ReplayKit.recordingAvailable);
		// Viewing stops the recording, which stays available.
		Assert.False(ReplayKit.isRecording);
	}

	[Fact]
	public void FriendsFromTheFileAreRankedWithThePlayerAndGetAPicture()
	{
		string friends = Path.Combine(Environment.GetEnvironmentVariable("UNITY_DATA_DIR"), "friends.json");
		Directory.CreateDirectory(Path.GetDirectoryName(friends));
		// The expected row order puts Ann first, the player second and Bob last.
		File.WriteAllText(friends, "[{\"id\": \"ann\", \"name\": \"Ann\", \"score\": 33554432}, {\"id\": \"bob\", \"name\": \"Bob\", \"score\": 256}]");
		Environment.SetEnvironmentVariable("UNITY_FB_FRIENDS", friends);
		GameController game = Boot();
		Harness.EndLevel(game.GameData.Areas[0].Levels[0], 45f);
		// The level complete screen is activated by hand, so that its Leaderboard can be found and
		// refreshed without playing the level.
		game.UIController.FindScreen(UIController.ScreenType.LevelComplete).gameObject.SetActive(true);
		Leaderboard board = game.UIController.GetComponentInChildren<Leaderboard>(true);
		board.RefreshAndSetOut();
		board.TransitionInWhenLoaded(0.5f);
		Harness.Run(1);

		Assert.True(ScreenText.Click("LevelComplete/Leaderboard/Content/FacebookLogin"));
		Harness.Run(1.5f);
		LeaderboardEntry[] rows = Array.FindAll(board.GetComponentsInChildren<LeaderboardEntry>(true), e => e.gameObject.activeSelf);
		Assert.Equal(new[] { "Ann", "You", "Bob" }, Array.ConvertAll(rows, e => e.transform.Find("Name").GetComponent<Text>().text));
		// Ann's row has a 50-pixel-wide avatar picture after the login.
		Assert.Equal(50, rows[0].transform.Find("Avatar").GetComponent<Image>().overrideSprite.texture.width);
	}
}
