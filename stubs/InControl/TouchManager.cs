// Stand-in for InControl's touch layer (TouchManager, TouchTrackControl): engine touches, with drags in an area feeding the left stick.
using UnityEngine;

namespace InControl
{
    public enum TouchUnitType
    {
        Pixels,
        Percent
    }

    public static class TouchManager
    {
        public static int TouchCount { get { return Input.touchCount; } }

        public static Touch GetTouch(int index)
        {
            return Input.GetTouch(index);
        }
    }

    // A drag inside the active area moves the active device's left stick Y by the drag's vertical
    // movement this frame (times scale); without a moving touch there the stick rests at 0.
    public class TouchTrackControl : MonoBehaviour
    {
        public TouchUnitType AreaUnitType = TouchUnitType.Percent;
        public Rect ActiveArea = new Rect(0, 0, 100, 100);
        public float scale = 1f;

        private bool m_dragging;

        protected void Update()
        {
            float movement = 0f;
            for (int i = 0; i < TouchManager.TouchCount; i++)
            {
                Touch touch = TouchManager.GetTouch(i);
                if (touch.phase == TouchPhase.Moved && AreaInPixels().Contains(touch.position))
                {
                    movement = touch.deltaPosition.y * scale;
                    break;
                }
            }
            // Only a drag of its own is brought back to rest, so values set directly stay untouched.
            if (movement != 0f || m_dragging)
            {
                InputManager.ActiveDevice.LeftStickY.SetValue(movement);
                m_dragging = movement != 0f;
            }
        }

        private Rect AreaInPixels()
        {
            if (AreaUnitType == TouchUnitType.Pixels)
            {
                return ActiveArea;
            }
            float x = Screen.width / 100f;
            float y = Screen.height / 100f;
            return new Rect(ActiveArea.x * x, ActiveArea.y * y, ActiveArea.width * x, ActiveArea.height * y);
        }
    }
}
