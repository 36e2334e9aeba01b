/*
 * Boots the whole program into level select and checks what it shows and how it answers input,
 * reading the UI through ScreenText paths, RectTransform positions, the current screen's name and
 * the sounds MasterAudio records. The constructor's Harness.Fresh gives every test empty
 * PlayerPrefs, so a test that needs progress seeds it with PlayerPrefs.SetInt before calling Boot.
 * Boot asserts that level select is showing, so the path lookups under AREA that follow start from
 * that screen. Page turns are read from the y of the Pages rect, one area per 1080 units, and open
 * popups from the x of the Content rect.
 */
using System;
using System.IO;
using System.Linq;
using DarkTonic.MasterAudio;
using I2.Loc;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Level select, its popups and the level intro, booted from the start as the program joins them.
/// </summary>
public class LevelSelectTests
{
	/// <summary>
	/// Path prefix of the first area's page; its level buttons are the children Level1 to Level6,
	/// and each holds Cursor, Lock and Medals children.
	/// </summary>
	private const string AREA = "LevelSelect/Content/Zoom/Pages/Area/";

	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every test in the
	/// class.
	/// </summary>
	public LevelSelectTests()
	{
		Harness.Fresh();
	}

	/// <summary>
	/// Five seconds of frames take boot through to its first screen; asserting level select here
	/// stops a test early if some other screen came up.
	/// </summary>
	private static void Boot()
	{
		Program.Boot();
		Harness.Run(5f);
		Assert.Equal("LevelSelect", Shown());
	}

	/// <summary>
	/// Compared against GameObject names such as "LevelSelect" and "LevelIntro".
	/// </summary>
	private static string Shown()
	{
		return GameController.Instance.UIController.CurrentScreen.name;
	}

	/// <summary>
	/// Only the object's own active flag is read, so a child reports active even while a parent is
	/// hidden.
	/// </summary>
	private static bool Active(string path)
	{
		return ScreenText.FindPath(path).activeSelf;
	}

	/// <summary>
	/// The cast throws InvalidCastException if the object carries a plain Transform.
	/// </summary>
	private static RectTransform Rect(string path)
	{
		return (RectTransform)ScreenText.FindPath(path).transform;
	}

	/// <summary>
	/// A touch moving by each delta in turn, one frame each, then lifted.
	/// </summary>
	private static void Drag(params float[] deltas)
	{
		// Each delta is a Moved touch at a fixed point with only a y component, queued before the
		// frame that reads it.
		foreach (float delta in deltas)
		{
			Input.AddTouch(new Touch { position = new Vector2(500, 500), deltaPosition = new Vector2(0, delta), phase = TouchPhase.Moved });
			Harness.Run(0f);
		}
		// The 1.5 seconds after the last delta let the pages finish snapping before a test reads
		// their position.
		Harness.Run(1.5f);
	}

	[Fact]
	public void LevelSelectShowsAreaOneWithLocksCursorsAndMedals()
	{
		// 2567 is what ending level 1 with 25.678 seconds left stores (hundredths, cut down),
		// which ProgressTests shows gives a silver medal.
		PlayerPrefs.SetInt("00_00", 2567);
		Boot();

		string screen = ScreenText.Describe();
		// Describe lists each shown text in double quotes, so wrapping the label in quotes matches
		// the whole text only.
		foreach (string text in new[] { "Area One", "Level 1", "Level 2", "Level 3", "Level 4", "LEVEL 5" })
		{
			Assert.Contains("\"" + text + "\"", screen);
		}
		// Gold Run 1 is still locked at this point, so neither its name nor its Level6 button
		// shows.
		Assert.DoesNotContain("Gold Run", screen);
		Assert.False(Active(AREA + "Level6"));

		Assert.True(Active(AREA + "Level1/Medals/Silver"));
		Assert.False(Active(AREA + "Level1/Cursor") || Active(AREA + "Level1/Lock"));
		// Completing level 1 unlocks level 2, so the cursor marks it as the next one to play.
		Assert.True(Active(AREA + "Level2/Cursor"));
		Assert.False(Active(AREA + "Level2/Lock") || Active(AREA + "Level2/Medals/Silver"));
		Assert.True(Active(AREA + "Level3/Lock"));
		Assert.False(Active(AREA + "Level3/Cursor"));
	}

	[Fact]
	public void AGoldRunEarnedSinceTheLastShowSlidesInWithItsLine()
	{
		// 4500 keeps 45 seconds left, a gold time, on each of the first four levels.
		for (int i = 0; i < 4; i++)
		{
			PlayerPrefs.SetInt("00_0" + i, 4500);
		}
		Boot();
		Assert.False(Active(AREA + "Level6"));

		// A gold on the fifth level completes the set of five golds; showing level select
		// afterwards plays the Gold Run unlock.
		Harness.EndLevel(GameController.Instance.GameData.Areas[0].Levels[4], 45f);
		GameController.Instance.UIController.ShowScreen(UIController.ScreenType.LevelSelect);
		Harness.Run(4f);

		Assert.True(Active(AREA + "Level6"));
		// Four seconds after the screen is shown, the Level6 button has finished sliding in to x
		// 600.
		Assert.Equal(600f, Rect(AREA + "Level6").anchoredPosition.x, 1);
		Assert.True(Active("LevelSelect/Content/Zoom/Pages/GoldLine"));
		Assert.Contains("\"Gold Run 1\"", ScreenText.Describe());
	}

	[Fact]
	public void DraggingTurnsThePageAndTheTitleFollows()
	{
		Boot();
		// Two frames of about -300 each turn one page, so the area title changes with it.
		Drag(-300f, -301f);

		Assert.Equal(-1080f, Rect("LevelSelect/Content/Zoom/Pages").anchoredPosition.y, 1);
		Assert.Contains("\"Area Two\"", ScreenText.Describe());
		Assert.DoesNotContain("\"Area One\"", ScreenText.Describe());
	}

	[Fact]
	public void FlicksTurnOnePageSlowDragsSnapBackAndTheEndsClamp()
	{
		Boot();
		RectTransform pages = Rect("LevelSelect/Content/Zoom/Pages");

		// Deltas of 3 and 4 are too slow to turn a page either way and snap back to 0; -30 and -31
		// are a flick that turns one page; -9000 stops at -9720, which is 9 pages of 1080, the
		// tenth and last area.
		Drag(3f, 4f);
		Assert.Equal(0f, pages.anchoredPosition.y, 1);
		Drag(-3f, -4f);
		Assert.Equal(0f, pages.anchoredPosition.y, 1);
		Drag(-30f, -31f);
		Assert.Equal(-1080f, pages.anchoredPosition.y, 1);
		Drag(-9000f, -9001f);
		Assert.Equal(-9720f, pages.anchoredPosition.y, 1);
		Assert.Contains("\"Area Ten\"", ScreenText.Describe());
	}

	[Fact]
	public void LockedLevelsAnswerLockedAndUnlockedOnesOpenTheIntro()
	{
		Boot();

		// Level 2 is locked in fresh progress: the press is taken but only plays the Locked sound.
		Assert.True(ScreenText.PointerUp(AREA + "Level2"));
		Harness.Run(1.5f);
		Assert.Equal("Locked", MasterAudio.PlayedSounds.Last());
		Assert.Equal("LevelSelect", Shown());

		// A pointer lifted far from where it went down is a drag, not a press.
		PointerEventData drag = new PointerEventData(EventSystem.current) { pressPosition = Vector2.zero, position = new Vector2(0, 100) };
		// Called directly on the button's handler, with the press at the origin and the release
		// 100 units above it.
		ScreenText.FindPath(AREA + "Level1").GetComponent<AreaLevelButton>().OnPointerUp(drag);
		Harness.Run(1.5f);
		Assert.Equal("LevelSelect", Shown());

		// An unlocked level sets CurrentLevelData and plays Pressed at once; the intro screen
		// follows within 1.5 seconds.
		Assert.True(ScreenText.PointerUp(AREA + "Level1"));
		Assert.Equal("Pressed", MasterAudio.PlayedSounds.Last());
		Assert.Equal("Level 1", GameController.Instance.CurrentLevelData.Name);
		Harness.Run(1.5f);
		Assert.Equal("LevelIntro", Shown());
	}

	[Fact]
	public void IntroNamesTheLevelLoadsItsSceneAndBackReturns()
	{
		// Gives the intro a scene file named A_01 holding no objects, in a fresh folder, and
		// points UNITY_SCENES_DIR at it after the constructor's Fresh has set the shared data
		// folder.
		string scenes = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(scenes, "Scenes"));
		File.WriteAllText(Path.Combine(scenes, "Scenes", "A_01.json"), "{\"objects\": []}");
		Environment.SetEnvironmentVariable("UNITY_SCENES_DIR", scenes);
		Boot();

		ScreenText.PointerUp(AREA + "Level1");
		Harness.Run(3f);
		string screen = ScreenText.Describe();
		Assert.Contains("\"Level 1\"", screen);
		Assert.Contains("\"Nickname\"", screen);
		// Level 1's scene is A_01, which the intro loads without Start being pressed.
		Assert.Equal("A_01", SceneManager.GetActiveScene().name);

		Assert.True(ScreenText.Click("LevelIntro/BackButton"));
		Harness.Run(3f);
		Assert.Equal("LevelSelect", Shown());
		Assert.Contains("\"Area One\"", ScreenText.Describe());
	}

	[Fact]
	public void IntroHidesTheNicknameOutsideEnglish()
	{
		// The finally restores the previous language even when an assertion throws.
		string language = LocalizationManager.CurrentLanguage;
		LocalizationManager.CurrentLanguage = "German";
		try
		{
			Boot();
			ScreenText.PointerUp(AREA + "Level1");
			Harness.Run(2f);
			Assert.Equal("LevelIntro", Shown());
			Assert.False(Active("LevelIntro/TextBox/NickName"));
			// Outside English the nickname is hidden and the level name is drawn at size 70.
			Assert.Equal(70, ScreenText.FindPath("LevelIntro/TextBox/Name").GetComponent<Text>().fontSize);
		}
		finally
		{
			LocalizationManager.CurrentLanguage = language;
		}
	}

	[Fact]
	public void PopupsOpenOverLevelSelectAndCloseBackToIt()
	{
		// Each popup is opened and closed in turn on the same booted screen, so every close has to
		// return the content to x 0 before the next open.
		Boot();
		RectTransform content = Rect("LevelSelect/Content");

		foreach (string popup in new[] { "Settings", "Info", "Leaderboard" })
		{
			Assert.True(ScreenText.Click("LevelSelect/Content/Buttons/" + popup + "Button"));
			Harness.Run(1f);
			Assert.True(Active("Popups/" + popup));
			Assert.Contains("\"" + popup + "\"", ScreenText.Describe());
			// While a popup is open, the level select content sits at x -1920.
			Assert.Equal(-1920f, content.anchoredPosition.x, 1);

			Assert.True(ScreenText.Click("Popups/" + popup + "/CloseButton"));
			Harness.Run(1f);
			Assert.False(Active("Popups/" + popup));
			Assert.Equal(0f, content.anchoredPosition.x, 1);
			Assert.Equal("LevelSelect", Shown());
		}
	}

	[Fact]
	public void AnOpenPopupLocksScrollingAndBackClosesItBeforeQuitting()
	{
		Boot();
		RectTransform pages = Rect("LevelSelect/Content/Zoom/Pages");

		ScreenText.Click("LevelSelect/Content/Buttons/InfoButton");
		Harness.Run(1f);
		// The same flick that turns a page elsewhere leaves the pages at 0 while Info is open.
		Drag(-30f, -31f);
		Assert.Equal(0f, pages.anchoredPosition.y, 1);

		Input.PressKey(KeyCode.Escape);
		Harness.Run(1f);
		Assert.False(Active("Popups/Info"));
		Assert.False(EngineLoop.QuitRequested);

		// A controller's Back button held down counts once: it closes the popup and does not quit.
		ScreenText.Click("LevelSelect/Content/Buttons/InfoButton");
		// The Back control is set to 1 and held for a second of frames before it is released.
		Harness.Run(1f);
		InControl.InputControl back = InControl.InputManager.ActiveDevice.GetControl(InControl.InputControlType.Back);
		back.SetValue(1f);
		Harness.Run(1f);
		back.SetValue(0f);
		Assert.False(Active("Popups/Info"));
		Assert.False(EngineLoop.QuitRequested);

		// With no popup open the flick turns the page, and a single frame after Escape the program
		// asks to quit.
		Drag(-30f, -31f);
		Assert.Equal(-1080f, pages.anchoredPosition.y, 1);
		Input.PressKey(KeyCode.Escape);
		Harness.Run(0f);
		Assert.True(EngineLoop.QuitRequested);
	}

	[Fact]
	public void DestroyedLevelButtonsLeaveTheEventsOfTheDataThatOutlivesThem()
	{
		// Levels[5] is the Gold Run data, which lives on after the LevelSelect object that held
		// its buttons is destroyed.
		Boot();
		LevelData goldRun = GameController.Instance.GameData.Areas[0].Levels[5];
		UnityEngine.Object.Destroy(ScreenText.FindPath("LevelSelect"));
		// Destroy takes effect at the end of the frame, so a frame must run before the handlers
		// are counted.
		Harness.Run(0.1f);

		// Counts handlers whose target is a destroyed Unity object, which compares equal to null.
		Assert.Equal(0, Harness.DestroyedHandlers(typeof(LevelData), goldRun, "OnReset"));
		Assert.Equal(0, Harness.DestroyedHandlers(typeof(LevelData), goldRun, "OnLevelUnlocked"));
		Assert.Equal(0, Harness.DestroyedHandlers(typeof(SROptions), null, "OnLanguageChanged"));
		Assert.Equal(0, Harness.DestroyedHandlers(typeof(SROptions), SROptions.Current, "OnLockedLevelsCanBeAccessed"));
	}
}
