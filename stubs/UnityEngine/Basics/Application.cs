// Stand-in for UnityEngine's Application, Screen and SystemInfo (an Android phone in landscape; UNITY_SCREEN=<width>x<height>
// and UNITY_DEVICE_MODEL set another screen and model).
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
        public static int width { get { return Size(0); } }
        public static int height { get { return Size(1); } }

        // Read on each use, so a test may change it.
        static int Size(int index)
        {
            string size = Environment.GetEnvironmentVariable("UNITY_SCREEN");
            return int.Parse((string.IsNullOrEmpty(size) ? "1920x1080" : size).Split('x')[index]);
        }
    }

    public static class SystemInfo
    {
        public static string deviceModel
        {
            get { return Environment.GetEnvironmentVariable("UNITY_DEVICE_MODEL") ?? "Generic Android Phone"; }
        }
        public static int systemMemorySize { get { return 3072; } }
    }
}
