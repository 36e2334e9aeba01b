// Stand-in for UnityEngine's Time (simulated clock advanced by the engine loop).
namespace UnityEngine
{
    public static class Time
    {
        static float s_timeScale = 1f;
        static float s_fixedDeltaTime = 0.02f;
        static float s_deltaTime;
        static float s_unscaledDeltaTime;
        // Clocks are summed in double so long runs do not drift.
        static double s_time;
        static double s_unscaledTime;
        static double s_fixedTime;
        static int s_frameCount;
        static bool s_inFixedTimeStep;

        /// <summary>Scaled frame time; inside FixedUpdate it is fixedDeltaTime, as in Unity.</summary>
        public static float deltaTime
        {
            get { return s_inFixedTimeStep ? s_fixedDeltaTime : s_deltaTime; }
        }

        public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }

        /// <summary>Scaled time since start; inside FixedUpdate it is fixedTime, as in Unity.</summary>
        public static float time
        {
            get { return (float)(s_inFixedTimeStep ? s_fixedTime : s_time); }
        }

        public static float unscaledTime { get { return (float)s_unscaledTime; } }

        /// <summary>
        /// Set by the loop around each fixed step: true before it (advances fixedTime by
        /// fixedDeltaTime), false after it.
        /// </summary>
        public static bool inFixedTimeStep
        {
            get { return s_inFixedTimeStep; }
            internal set
            {
                if (value)
                {
                    s_fixedTime += s_fixedDeltaTime;
                }
                s_inFixedTimeStep = value;
            }
        }

        public static float timeScale
        {
            get { return s_timeScale; }
            set { s_timeScale = value; }
        }

        public static float fixedDeltaTime
        {
            get { return s_fixedDeltaTime; }
            set { s_fixedDeltaTime = value; }
        }

        /// <summary>Called by the loop at the start of each frame with the real frame time.</summary>
        internal static void BeginFrame(float dt)
        {
            s_unscaledDeltaTime = dt;
            s_deltaTime = dt * s_timeScale;
            s_unscaledTime += dt;
            s_time += s_deltaTime;
            s_frameCount++;
        }

        internal static void Reset()
        {
            s_timeScale = 1f;
            s_fixedDeltaTime = 0.02f;
            s_deltaTime = 0f;
            s_unscaledDeltaTime = 0f;
            s_time = 0;
            s_unscaledTime = 0;
            s_fixedTime = 0;
            s_frameCount = 0;
            s_inFixedTimeStep = false;
        }
    }
}
