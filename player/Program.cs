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
	/// Creates what the boot scene holds: the object with GameController, the loading canvas and the
	/// audio objects.
	/// </summary>
	public static GameController Boot()
	{
		GameObject boot = new GameObject("GameController");
		GameController controller = boot.AddComponent<GameController>();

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
					Touch touch = new Touch();
					touch.position = new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
					touch.phase = TouchPhase.Began;
					touch.tapCount = 1;
					Input.AddTouch(touch);
					break;
				case "option":
					// option <Name> [value]: reads or sets a debug option through the options panel.
					output.WriteLine(!SRDebug.IsInitialized ? "options panel not reachable" : words.Length > 2 ? SROptionsConsole.Set(SROptions.Current, words[1], words[2]).ToString() : SROptionsConsole.Get(SROptions.Current, words[1]));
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
		int frames = Mathf.Max(1, Mathf.RoundToInt(seconds / FRAME_TIME));
		for (int i = 0; i < frames && !EngineLoop.QuitRequested; i++)
		{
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
