using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the host's part. It creates the boot object as the first scene would, then runs
/// the engine loop at 60 frames a second, reading console lines as the device's input.
/// </summary>
public static class Program
{
	public const float FRAME_TIME = 1f / 60f;

	public static int Main(string[] args)
	{
		// "--srdebug" ticks the boot object's m_srDebugActive, as the boot scene may; another argument
		// names the folder that holds level scenes.
		bool srDebugActive = Array.IndexOf(args, "--srdebug") >= 0;
		foreach (string arg in args)
		{
			if (arg != "--srdebug")
			{
				Environment.SetEnvironmentVariable("UNITY_SCENES_DIR", Path.GetFullPath(arg));
			}
		}

		Boot().m_srDebugActive = srDebugActive;
		Run(Console.In, Console.Out);
		return 0;
	}

	/// <summary>
	/// Creates what the boot scene holds: the object with GameController and the country detection
	/// (set up before it wakes, as the scene's values are), the loading canvas and the audio objects.
	/// </summary>
	public static GameController Boot()
	{
		GameObject boot = new GameObject("GameController");
		boot.SetActive(false);
		GameController controller = boot.AddComponent<GameController>();
		boot.AddComponent<CountryData>();
		CountryDetection detection = boot.AddComponent<CountryDetection>();
		detection.autoStart = true;
		detection.saveCountryCode = true;
		boot.SetActive(true);

		CreateLoadingCanvas();
		SRResources.Prefabs.Audio.MasterAudio.Instantiate();
		SRResources.Prefabs.Audio.PlaylistController.Instantiate();
		return controller;
	}

	/// <summary>
	/// The loading canvas: one indicator Image per load phase, lit as the phases pass, and hidden by
	/// Loading once the game is loaded.
	/// </summary>
	private static void CreateLoadingCanvas()
	{
		GameObject canvas = new GameObject("Loading");
		canvas.AddComponent<RectTransform>();
		Canvas loadingCanvas = canvas.AddComponent<Canvas>();
		Image[] indicators = new Image[6];
		for (int i = 0; i < indicators.Length; i++)
		{
			GameObject indicator = new GameObject("Indicator" + (i + 1));
			indicator.AddComponent<RectTransform>().SetParent(canvas.transform, false);
			indicators[i] = indicator.AddComponent<Image>();
		}

		Loading loading = canvas.AddComponent<Loading>();
		SetField(loading, "m_loadingIndicators", indicators);
		SetField(loading, "m_countainingCanvas", loadingCanvas);
	}

	private static void SetField(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	/// <summary>
	/// Runs one frame per command (and the frames a wait asks for) until the input ends or the game
	/// quits.
	/// </summary>
	public static void Run(TextReader input, TextWriter output)
	{
		string line;
		while (!EngineLoop.QuitRequested && (line = input.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}

			string argument = words.Length > 1 ? string.Join(" ", words, 1, words.Length - 1) : string.Empty;
			switch (words[0])
			{
				case "wait":
					Frames(float.Parse(argument, CultureInfo.InvariantCulture));
					continue;
				case "click":
					Report(output, ScreenText.Click(argument), line);
					break;
				case "down":
					Report(output, ScreenText.PointerDown(argument), line);
					break;
				case "up":
					Report(output, ScreenText.PointerUp(argument), line);
					break;
				case "key":
					Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), argument, true));
					break;
				case "tap":
					Input.AddTouch(new Touch { position = Point(words, 1), phase = TouchPhase.Began, tapCount = 1 });
					break;
				case "drag":
					Drag(Point(words, 1), Point(words, 3), words.Length > 5 ? float.Parse(words[5], CultureInfo.InvariantCulture) : 0.25f);
					break;
				case "option":
					// option <Name> [value]: reads or sets a debug option, or presses an option's button, through the options panel.
					output.WriteLine(!SRDebug.IsInitialized ? "options panel not reachable" : SROptionsConsole.Command(SROptions.Current, words[1], words.Length > 2 ? words[2] : null));
					continue;
				case "screen":
					output.Write(ScreenText.Describe());
					continue;
				case "quit":
					return;
				default:
					output.WriteLine("unknown command: " + line);
					continue;
			}

			EngineLoop.Step(FRAME_TIME);
		}
	}

	/// <summary>
	/// Runs the frames that the given number of seconds holds.
	/// </summary>
	public static void Frames(float seconds)
	{
		int frames = FrameCount(seconds);
		for (int i = 0; i < frames && !EngineLoop.QuitRequested; i++)
		{
			EngineLoop.Step(FRAME_TIME);
		}
	}

	private static int FrameCount(float seconds)
	{
		return Mathf.Max(1, Mathf.RoundToInt(seconds / FRAME_TIME));
	}

	private static Vector2 Point(string[] words, int index)
	{
		return new Vector2(float.Parse(words[index], CultureInfo.InvariantCulture), float.Parse(words[index + 1], CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// A touch that begins at from, moves in even steps to to over the frames of the given time and
	/// is lifted (the caller's next frame has no touch).
	/// </summary>
	private static void Drag(Vector2 from, Vector2 to, float seconds)
	{
		Input.AddTouch(new Touch { position = from, phase = TouchPhase.Began, tapCount = 1 });
		EngineLoop.Step(FRAME_TIME);
		int frames = FrameCount(seconds);
		for (int i = 1; i <= frames && !EngineLoop.QuitRequested; i++)
		{
			Input.AddTouch(new Touch { position = from + (to - from) * ((float)i / frames), deltaPosition = (to - from) / frames, phase = TouchPhase.Moved });
			EngineLoop.Step(FRAME_TIME);
		}
	}

	private static void Report(TextWriter output, bool done, string line)
	{
		if (!done)
		{
			output.WriteLine("nothing to do: " + line);
		}
	}
}
