/*
 * Plays the first level from its intro and checks the rules of play through the sounds MasterAudio
 * records, the goal's lit light materials, Level's state, the time scale and the activated state
 * of the fan and flipper. StartLevel resets with Harness.Fresh, boots, completes the tutorial
 * unless asked not to, opens the intro from the level button and presses Start; Play then runs on
 * into gameplay and sets the Blue key. Recorded sounds are cleared as Start is pressed, so counts
 * cover only what follows. Tests that need a set state write private fields through Harness.Set
 * instead of playing up to them.
 */
using System;
using System.Linq;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Playing the sample level (tests/data/Scenes/A_01.json: an emitter of 2 balls a second dropping
/// them through the stream of a Blue fan that, while held, blows them sideways into a goal for 5
/// balls with 5 lights; unheld they fall past; and a Red flipper) from its intro, as the program does.
/// </summary>
public class PlayTests
{
	/// <summary>
	/// Boots, opens the first level's intro from its level-select button (the intro loads the level)
	/// and presses Start. The countdown starts a second later and gameplay 3 seconds after that.
	/// </summary>
	internal static GameController StartLevel(bool tutorialDone = true)
	{
		// Every caller starts from a fresh state, since this runs Harness.Fresh itself.
		Harness.Fresh();
		Program.Boot();
		Harness.Run(5f);
		GameController game = GameController.Instance;
		if (tutorialDone)
		{
			game.GameData.TutorialData.CompleteTutorial();
		}
		// Releasing on the Level1 button opens the intro; the four seconds cover the intro showing
		// and its level loading.
		Assert.True(ScreenText.PointerUp("LevelSelect/Content/Zoom/Pages/Area/Level1"));
		Harness.Run(4f);
		Assert.True(ScreenText.Click("LevelIntro/StartButton"));
		// Cleared after Start is pressed, so sounds from boot and the intro never reach the
		// counts.
		MasterAudio.PlayedSounds.Clear();
		return game;
	}

	/// <summary>
	/// Starts the level and runs until gameplay has just started; then holds Blue (the right arrow)
	/// if asked, so the fan carries the balls into the goal.
	/// </summary>
	internal static Level Play(bool holdBlue = false)
	{
		GameController game = StartLevel();
		// 4.1 seconds is the one second before the countdown, the three-second countdown and a
		// tenth of margin.
		Harness.Run(4.1f);
		Assert.True(game.CurrentLevel.Running);
		// Setting false as well makes the right arrow's state explicit when Blue is not asked for.
		Input.SetKey(KeyCode.RightArrow, holdBlue);
		return game.CurrentLevel;
	}

	private static int LightsOn()
	{
		// A light is lit when its renderer's shared material is named GoalLightOn.
		return GameObject.Find("BallGoal").GetComponentsInChildren<MeshRenderer>().Count(light => light.sharedMaterial.name == "GoalLightOn");
	}

	private static void Tap(GameObject target)
	{
		// The element's world position goes through the main camera to screen coordinates; 0.02
		// seconds is more than one frame at 60 a second, so the tap is handled.
		Vector3 point = Camera.main.WorldToScreenPoint(target.transform.position);
		Input.AddTouch(new Touch { position = new Vector2(point.x, point.y), phase = TouchPhase.Began, tapCount = 1 });
		Harness.Run(0.02f);
	}

	[Fact]
	public void StartTweensToTheGameCameraCountsDownThenTheTutorialWaitsForATap()
	{
		// Tutorial left pending: after the countdown the level waits on the message and is not
		// running.
		GameController game = StartLevel(tutorialDone: false);
		Harness.Run(1.2f);
		Assert.Equal("Game", Camera.main.transform.parent.name);
		Assert.Contains("\"3\"", ScreenText.Describe());
		Harness.Run(1f);
		Assert.Contains("\"2\"", ScreenText.Describe());
		Harness.Run(1f);
		Assert.Contains("\"1\"", ScreenText.Describe());
		Harness.Run(1f);
		Assert.Contains("Tap an element", ScreenText.Describe());
		Assert.False(game.CurrentLevel.Running);

		Assert.True(ScreenText.Click("HUD/Tutorials/Message/OK"));
		// 3.2 seconds after OK the level is running and the tutorial counts as done for this
		// level.
		Harness.Run(3.2f);
		Assert.True(game.CurrentLevel.Running);
		Assert.DoesNotContain("Tap an element", ScreenText.Describe());
		Assert.Contains("[Button UI(Clone)/HUD/Gameplay/Blue] Blue", ScreenText.Describe());
		Assert.False(game.GameData.TutorialData.TutorialPendingForLevel(game.CurrentLevelData));
	}

	[Fact]
	public void EmittersReleaseBallsAtTheirRateAfterTheirDelay()
	{
		// No ball is emitted in the first 0.9 seconds of play, and three are by 2.3 seconds, one
		// every half second once the delay is over.
		Play();
		Harness.Run(0.9f);
		Assert.DoesNotContain("BallEmitted", MasterAudio.PlayedSounds);
		Harness.Run(1.4f);
		Assert.Equal(3, MasterAudio.PlayedSounds.Count(sound => sound == "BallEmitted"));
	}

	[Fact]
	public void EachBallEnteringTheGoalIsCountedAndLightsOneLight()
	{
		// In 2.7 seconds of holding Blue exactly one ball reaches the goal: 5 needed minus 1
		// leaves 4, and one light is on.
		Level level = Play(holdBlue: true);
		Assert.Equal(0, LightsOn());
		Harness.Run(2.7f);
		Assert.Equal(new[] { "BallInGoal" }, MasterAudio.PlayedSounds.Where(sound => sound == "BallInGoal"));
		Assert.Equal(4, level.BallsToGo());
		Assert.Equal(1, LightsOn());
	}

	[Fact]
	public void FillingEveryGoalEndsTheLevelCompleteWithTimeLeft()
	{
		// Eight seconds of holding Blue fill all five lights and end the level as complete, with
		// between 50 and 56 seconds left.
		Level level = Play(holdBlue: true);
		Harness.Run(8f);
		Assert.False(level.Running);
		Assert.True(level.SuccessfullyCompleted);
		Assert.Equal(5, LightsOn());
		Assert.InRange(level.TimeLeft, 50f, 56f);
		Assert.Equal("LevelComplete", GameController.Instance.UIController.CurrentScreen.name);
	}

	[Fact]
	public void RunningOutOfTimeEndsTheLevelFailed()
	{
		// Without Blue held the balls fall past the goal.
		Level level = Play();
		// Five seconds without Blue score nothing; cutting the clock to one second ends the level
		// 1.1 seconds later, and the failed screen is up 1.5 seconds after that.
		Harness.Run(5f);
		Assert.Equal(5, level.BallsToGo());
		Harness.Set(level, "m_timeLeft", 1f);
		Harness.Run(1.1f);
		Assert.False(level.Running);
		Assert.False(level.SuccessfullyCompleted);
		Harness.Run(1.5f);
		Assert.Equal("LevelFailed", GameController.Instance.UIController.CurrentScreen.name);
	}

	[Fact]
	public void TheLastBallHeadingIntoTheGoalSlowsTimeUntilTheLevelEnds()
	{
		// Steps a frame at a time until the time scale leaves 1 or the level stops, so the state
		// is caught as the slow-down begins.
		Level level = Play(holdBlue: true);
		while (Time.timeScale == 1f && level.Running)
		{
			Harness.Run(0.02f);
		}
		// The slow-down starts with one ball still to go and locks element input until the level
		// ends.
		Assert.Equal(0.1f, Time.timeScale);
		Assert.Equal(1, level.BallsToGo());
		Assert.True(GameController.Instance.InteractiveElementController.InputLocked);
		while (level.Running)
		{
			Harness.Run(0.02f);
		}
		// The level's end restores the normal time scale.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(level.SuccessfullyCompleted);
	}

	[Fact]
	public void ABallThatRollsOutOfTheLastBallTriggerNoLongerCounts()
	{
		// Stopping the emitter leaves only the two balls this test emits.
		Play();
		UnityEngine.Object.FindObjectOfType<BallEmitter>().StopEmitting();
		LastBallTrigger trigger = UnityEngine.Object.FindObjectOfType<LastBallTrigger>();
		// Any ball in the trigger counts, and the goal needs two.
		Harness.Set(trigger, "m_triggerOnMovingTowardsGoal", false);
		// The goal is reset to need two balls, so counting both balls in the trigger at once would
		// start the slow-down.
		trigger.Goal.Reset(2);
		BallController balls = GameController.Instance.BallController;

		Ball away = balls.Emit(trigger.transform.position);
		// The first ball is pushed along z at 20 and has half a second to roll out before the
		// second arrives.
		away.RigidBody.velocity = new Vector3(0, 0, 20);
		Harness.Run(0.5f);
		balls.Emit(trigger.transform.position);
		Harness.Run(0.1f);
		// The time scale staying at 1 shows the first ball stopped counting once it left.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void HoldingBlueOrRedPressesThatColoursElementsUntilReleased()
	{
		Play();
		Fan fan = UnityEngine.Object.FindObjectOfType<Fan>();
		Flipper flipper = UnityEngine.Object.FindObjectOfType<Flipper>();
		HingeJoint hinge = flipper.GetComponent<HingeJoint>();
		// The flipper rests at about -30 degrees and rises to about +30 while its colour is held.
		Assert.InRange(hinge.angle, -31f, -29f);

		// HUD button presses act at once, without running a frame.
		Assert.True(ScreenText.PointerDown("HUD/Gameplay/Blue"));
		Assert.True(fan.Activated);
		Assert.False(flipper.Activated);
		Assert.True(ScreenText.PointerUp("HUD/Gameplay/Blue"));
		Assert.False(fan.Activated);

		// The left arrow key holds Red: the flipper turns up to its limit and falls back when let go.
		Input.SetKey(KeyCode.LeftArrow, true);
		// Half a second of the left arrow takes the flipper to its upper limit; a second after
		// release it is back at rest.
		Harness.Run(0.5f);
		Assert.True(flipper.Activated);
		Assert.False(fan.Activated);
		Assert.InRange(hinge.angle, 29f, 31f);
		Input.SetKey(KeyCode.LeftArrow, false);
		Harness.Run(1f);
		Assert.False(flipper.Activated);
		Assert.InRange(hinge.angle, -31f, -29f);
	}

	[Fact]
	public void TappingAnElementSwitchesItsColourAndHandsThePressOn()
	{
		Play();
		Fan fan = UnityEngine.Object.FindObjectOfType<Fan>();
		// Red is held, so the Blue fan stays released.
		ScreenText.PointerDown("HUD/Gameplay/Red");
		Assert.False(fan.Activated);

		// A tap on the fan's click collider turns it Red and, with Red held, activates it straight
		// away.
		Tap(fan.transform.Find("Fan ClickCollider").gameObject);
		Assert.Equal(InteractiveElement.InteractiveElementType.Red, fan.ElementType);
		Assert.Equal("RedInteractive", fan.GetComponent<MeshRenderer>().sharedMaterial.name);
		Assert.True(fan.Activated);

		// Back to Blue, which is not held: the fan is released.
		Tap(fan.transform.Find("Fan ClickCollider").gameObject);
		// Tapping again turns it Blue, and with Blue not held the fan is released.
		Assert.Equal(InteractiveElement.InteractiveElementType.Blue, fan.ElementType);
		Assert.False(fan.Activated);
	}

	[Fact]
	public void ACameraTweensToMatchAnotherAndACallbackCanChainATween()
	{
		// The tutorial camera tweens to match the intro camera in half a second; the callback
		// records its forward direction and chains a half-second tween back to its reset position.
		StartLevel();
		LevelCameras cameras = UnityEngine.Object.FindObjectOfType<LevelCameras>();
		LevelCamera tutorial = cameras.TutorialCamera;
		Vector3 matchedForward = Vector3.zero;
		bool chainedDone = false;
		tutorial.TweenToMatch(cameras.Intro, 0.5f, () =>
		{
			matchedForward = tutorial.Active.transform.forward;
			tutorial.TweenToResetPosition(0.5f, () => chainedDone = true);
		});
		// 1.1 seconds covers both half-second tweens plus a frame.
		Harness.Run(1.1f);
		Assert.InRange((cameras.Intro.Active.transform.forward - matchedForward).magnitude, 0f, 0.001f);
		Assert.True(chainedDone);
	}

	[Fact]
	public void ADestroyedElementControllerLeavesTheLevelAndPauseEvents()
	{
		// Only one second of boot is needed, as the test reads just event handlers.
		Harness.Fresh();
		GameController game = Program.Boot();
		Harness.Run(1f);
		// Destroys the controller component alone, then runs a frame so the destroy takes effect.
		UnityEngine.Object.Destroy(game.InteractiveElementController);
		Harness.Run(0.1f);

		// None of the Level or PauseScreen static events keeps a handler on the destroyed
		// controller.
		foreach (string levelEvent in new[] { "OnCountdownStart", "OnLevelEnd", "OnLevelReset" })
		{
			Assert.Equal(0, Harness.DestroyedHandlers(typeof(Level), null, levelEvent));
		}
		Assert.Equal(0, Harness.DestroyedHandlers(typeof(PauseScreen), null, "OnPauseToggled"));
	}

	[Fact]
	public void InputIsLockedBeforeTheCountdownAndAfterTheEnd()
	{
		// StartLevel returns as Start is pressed, before the countdown, so this tap leaves the fan
		// Blue.
		GameController game = StartLevel();
		Fan fan = UnityEngine.Object.FindObjectOfType<Fan>();
		Tap(fan.transform.Find("Fan ClickCollider").gameObject);
		Assert.Equal(InteractiveElement.InteractiveElementType.Blue, fan.ElementType);

		Harness.Run(4.1f);
		// Cutting the clock to 0.01 seconds ends the level within the next 0.05 seconds.
		Harness.Set(game.CurrentLevel, "m_timeLeft", 0.01f);
		Harness.Run(0.05f);
		Assert.False(game.CurrentLevel.Running);
		// The HUD button still takes the press, but the fan stays off once the level has ended.
		Assert.True(ScreenText.PointerDown("HUD/Gameplay/Blue"));
		Assert.False(fan.Activated);
	}
}
