// Stand-in for UnityEngine's Canvas, CanvasGroup and CanvasRenderer (values kept; a root canvas spans the screen).
namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public sealed class Canvas : Behaviour
    {
        private float m_ScaleFactor = 1f;

        public RenderMode renderMode;

        public bool isRootCanvas => transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;

        public float scaleFactor
        {
            get { return m_ScaleFactor; }
            set
            {
                m_ScaleFactor = value;
                UpdateRect();
            }
        }

        private void Awake()
        {
            UpdateRect();
        }

        // A root screen-space canvas covers the screen: its size is the screen size over the scale factor.
        private void UpdateRect()
        {
            RectTransform rect = transform as RectTransform;
            if (rect == null || renderMode == RenderMode.WorldSpace || !isRootCanvas)
            {
                return;
            }
            rect.sizeDelta = new Vector2(Screen.width, Screen.height) / m_ScaleFactor;
            rect.localScale = new Vector3(m_ScaleFactor, m_ScaleFactor, m_ScaleFactor);
            rect.position = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
        }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool ignoreParentGroups;
    }

    public sealed class CanvasRenderer : Component
    {
        public void SetAlpha(float alpha)
        {
        }
    }
}
