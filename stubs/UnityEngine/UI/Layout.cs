// Stand-in for UnityEngine.UI's CanvasScaler (scale factor really computed), GraphicRaycaster, Mask, RectMask2D and LayoutElement (values kept).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize }
        public enum ScreenMatchMode { MatchWidthOrHeight, Expand, Shrink }

        public ScaleMode uiScaleMode = ScaleMode.ConstantPixelSize;
        public float scaleFactor = 1f;
        public Vector2 referenceResolution = new Vector2(800f, 600f);
        public ScreenMatchMode screenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
        public float matchWidthOrHeight;

        private void OnEnable()
        {
            Handle();
        }

        private void Update()
        {
            Handle();
        }

        // Sets the canvas scale factor from the screen size: with ScaleWithScreenSize, the reference
        // resolution is fitted to the screen by width, height or a blend of the two in log space.
        private void Handle()
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null)
            {
                return;
            }
            float scale = scaleFactor;
            if (uiScaleMode == ScaleMode.ScaleWithScreenSize)
            {
                float widthScale = Screen.width / referenceResolution.x;
                float heightScale = Screen.height / referenceResolution.y;
                switch (screenMatchMode)
                {
                    case ScreenMatchMode.MatchWidthOrHeight:
                        scale = Mathf.Pow(2f, Mathf.Lerp(Mathf.Log(widthScale, 2f), Mathf.Log(heightScale, 2f), matchWidthOrHeight));
                        break;
                    case ScreenMatchMode.Expand:
                        scale = Mathf.Min(widthScale, heightScale);
                        break;
                    case ScreenMatchMode.Shrink:
                        scale = Mathf.Max(widthScale, heightScale);
                        break;
                }
            }
            if (canvas.scaleFactor != scale)
            {
                canvas.scaleFactor = scale;
            }
        }
    }

    public class GraphicRaycaster : UIBehaviour
    {
    }
}
