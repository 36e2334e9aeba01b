// Stand-in for InControl's input layer (InputManager, InputDevice, InputControl): one device whose controls tests and the start's console set.
using System.Collections.Generic;

namespace InControl
{
    public enum InputControlType
    {
        LeftStickY,
        Action2,
        Back
    }

    // One control's value. Setting it updates the per-frame flags (HasChanged, WasPressed,
    // WasReleased) at once; they hold until the frame's Updates have run.
    public class InputControl
    {
        private const float PressThreshold = 0.5f;

        private float m_value;
        private bool m_hasChanged;
        private bool m_wasPressed;

        public float Value { get { return m_value; } }
        public bool IsPressed { get { return m_value >= PressThreshold || m_value <= -PressThreshold; } }
        public bool HasChanged { get { return m_hasChanged; } }
        public bool WasPressed { get { return m_wasPressed; } }

        public void SetValue(float value)
        {
            bool wasDown = IsPressed;
            if (value != m_value)
            {
                m_hasChanged = true;
            }
            m_value = value;
            if (!wasDown && IsPressed)
            {
                m_wasPressed = true;
            }
        }

        internal void EndFrame()
        {
            m_hasChanged = false;
            m_wasPressed = false;
        }

        public static implicit operator float(InputControl control)
        {
            return control.m_value;
        }
    }

    public class InputDevice
    {
        private readonly Dictionary<InputControlType, InputControl> m_controls = new Dictionary<InputControlType, InputControl>();

        public InputControl GetControl(InputControlType type)
        {
            InputControl control;
            if (!m_controls.TryGetValue(type, out control))
            {
                control = new InputControl();
                m_controls.Add(type, control);
            }
            return control;
        }

        public InputControl LeftStickY { get { return GetControl(InputControlType.LeftStickY); } }

        internal void EndFrame()
        {
            foreach (InputControl control in m_controls.Values)
            {
                control.EndFrame();
            }
        }
    }

    public static class InputManager
    {
        private static readonly InputDevice s_device = new InputDevice();

        static InputManager()
        {
            // The frame's Updates have read the flags by the time this event runs.
            UnityEngine.EngineLoop.FrameUpdate += s_device.EndFrame;
        }

        public static InputDevice ActiveDevice { get { return s_device; } }
    }

    // The scene component that hosts InControl (the resource Prefabs/InControl holds one).
    public class InControlManager : UnityEngine.MonoBehaviour
    {
        public bool dontDestroyOnLoad = true;

        protected void Awake()
        {
            if (dontDestroyOnLoad)
            {
                DontDestroyOnLoad(gameObject);
            }
        }
    }
}
