// Stand-in for UnityEngine's Application, Screen and SystemInfo (a fixed Android phone in landscape).
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isShowingSplashScreen { get { return false; } }

        /// <summary>-1 (the platform's default rate) until the game sets it, as in Unity.</summary>
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Ends the engine loop.</summary>
        public static void Quit()
        {
            EngineLoop.RequestQuit();
        }
    }

    public enum SystemLanguage
    {
        English = 10
    }

    public static class Screen
    {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public static class SystemInfo
    {
        public static string deviceModel { get { return "Generic Android Phone"; } }
        public static int systemMemorySize { get { return 3072; } }
    }
}
