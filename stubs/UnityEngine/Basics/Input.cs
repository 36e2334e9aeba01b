// Stand-in for UnityEngine's Input (keys and touches fed by the start's console or by tests).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_up = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_releaseNextFrame = new HashSet<KeyCode>();
        static readonly List<Touch> s_touches = new List<Touch>();

        public static bool GetKeyDown(KeyCode key)
        {
            return s_down.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return s_up.Contains(key);
        }

        /// <summary>The touches of this frame (a copy).</summary>
        public static Touch[] touches { get { return s_touches.ToArray(); } }

        public static int touchCount { get { return s_touches.Count; } }

        public static Touch GetTouch(int index)
        {
            return s_touches[index];
        }

        /// <summary>Holds or releases a key; GetKeyDown/GetKeyUp are true until the end of the next frame.</summary>
        public static void SetKey(KeyCode key, bool held)
        {
            if (held && s_held.Add(key))
            {
                s_down.Add(key);
            }
            else if (!held && s_held.Remove(key))
            {
                s_up.Add(key);
            }
        }

        /// <summary>A one-frame press: GetKeyDown and GetKey on the next frame, GetKeyUp on the frame after.</summary>
        public static void PressKey(KeyCode key)
        {
            SetKey(key, true);
            s_releaseNextFrame.Add(key);
        }

        /// <summary>Adds a touch seen by the next frame only.</summary>
        public static void AddTouch(Touch touch)
        {
            s_touches.Add(touch);
        }

        /// <summary>Called by the loop at the end of each frame: rolls the one-frame state.</summary>
        internal static void EndFrame()
        {
            s_down.Clear();
            s_up.Clear();
            s_touches.Clear();
            foreach (KeyCode key in s_releaseNextFrame)
            {
                SetKey(key, false);
            }
            s_releaseNextFrame.Clear();
        }

        internal static void Reset()
        {
            s_held.Clear();
            s_down.Clear();
            s_up.Clear();
            s_releaseNextFrame.Clear();
            s_touches.Clear();
        }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public enum KeyCode
    {
        Escape = 27,
        R = 114,
        RightArrow = 275,
        LeftArrow = 276
    }
}
