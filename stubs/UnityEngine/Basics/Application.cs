// Stand-in for UnityEngine's Application, Screen and SystemInfo (a fixed Android phone in landscape).
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isShowingSplashScreen { get { return false; } }

        /// <summary>Android unless a test sets another platform.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        /// <summary>-1 (the platform's default rate) until the game sets it, as in Unity.</summary>
        public static int targetFrameRate { get; set; } = -1;

        public static bool runInBackground { get; set; }
        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static string version { get { return "1.0"; } }
        public static string bundleIdentifier { get { return "com.game.ballpuzzle"; } }
        public static string identifier { get { return bundleIdentifier; } }

        /// <summary>The data folder (UNITY_DATA_DIR), shared with PlayerPrefs.</summary>
        public static string persistentDataPath { get { return PlayerPrefs.DataFolder; } }

        /// <summary>Ends the engine loop.</summary>
        public static void Quit()
        {
            EngineLoop.RequestQuit();
        }

        /// <summary>No browser here: the URL is printed.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum SystemLanguage
    {
        English = 10,
        Unknown = 42
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public static class Screen
    {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
        public static float dpi { get { return 400f; } }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public enum ScreenOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class SystemInfo
    {
        public static string deviceModel { get { return "Generic Android Phone"; } }
        public static string deviceName { get { return "Player"; } }
        public static string deviceUniqueIdentifier { get { return "00000000000000000000000000000001"; } }
        public static string operatingSystem { get { return "Android OS 6.0.1 / API-23"; } }
        public static int systemMemorySize { get { return 3072; } }
    }
}
