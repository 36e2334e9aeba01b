using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test what a fresh start of the game has: an empty PlayerPrefs folder, an empty engine
/// and the game's static events and singletons cleared.
/// </summary>
public static class Harness
{
	public static void Fresh()
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("UNITY_DATA_DIR", folder);
		Environment.SetEnvironmentVariable("UNITY_SCENES_DIR", Path.Combine(AppContext.BaseDirectory, "data"));
		EngineLoop.Reset();

		foreach (Type type in typeof(GameController).Assembly.GetTypes())
		{
			if (type.ContainsGenericParameters)
			{
				continue;
			}
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				bool state = typeof(Delegate).IsAssignableFrom(field.FieldType) || typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType);
				if (state && !field.IsLiteral && !field.IsInitOnly)
				{
					field.SetValue(null, null);
				}
			}
		}
		HardwareBackButton.s_listeners.Clear();
		typeof(PauseScreen).GetField("s_paused", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
		typeof(SROptions).GetField("OnLockedLevelsCanBeAccessed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(SROptions.Current, null);
		SROptions.Current.LockedLevelsCanBeAccessed = false;

		// The stand-ins of the outside services keep their state for the process.
		DarkTonic.MasterAudio.MasterAudio.PlayedSounds.Clear();
		Heyzap.HeyzapAds.HideShownAd();
		AndroidInAppPurchaseManager.Client.Inventory.Purchases.Clear();
		SPFacebook.Instance.Logout();
		SPFacebook.FriendsScores.Clear();
		UnityEngine.Apple.ReplayKit.ReplayKit.APIAvailable = true;
		I2.Loc.LocalizationManager.CurrentLanguage = "English";
		foreach (string setting in new[] { "UNITY_SCREEN", "UNITY_DEVICE_MODEL", "UNITY_FB_FRIENDS" })
		{
			Environment.SetEnvironmentVariable(setting, null);
		}
		// The boot's country lookup goes to a port no server answers on, whatever runs on the default one.
		Environment.SetEnvironmentVariable("UNITY_WWW_HOST", "http://127.0.0.1:1");
	}

	/// <summary>
	/// Runs the frames of the given time at 60 frames a second.
	/// </summary>
	public static void Run(float seconds)
	{
		Program.Frames(seconds);
	}

	/// <summary>
	/// Raises Level.OnLevelEnd as a level does when it ends, with the time left given.
	/// </summary>
	public static void EndLevel(LevelData data, float timeLeft)
	{
		GameObject holder = new GameObject("Level");
		holder.SetActive(false);
		Level level = holder.AddComponent<Level>();
		Set(level, "m_levelData", data);
		Set(level, "m_timeLeft", timeLeft);
		FieldInfo onLevelEnd = typeof(Level).GetField("OnLevelEnd", BindingFlags.Static | BindingFlags.NonPublic);
		((Level.LevelEvent)onLevelEnd.GetValue(null))(level);
	}

	/// <summary>
	/// How many handlers of an event (static when owner is null) belong to a destroyed object.
	/// </summary>
	public static int DestroyedHandlers(Type type, object owner, string eventName)
	{
		Delegate handlers = (Delegate)type.GetField(eventName, BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		return handlers == null ? 0 : Array.FindAll(handlers.GetInvocationList(), h => h.Target is UnityEngine.Object o && o == null).Length;
	}

	public static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}
}
