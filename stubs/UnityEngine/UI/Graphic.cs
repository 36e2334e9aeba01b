// Stand-in for UnityEngine.UI's Graphic, MaskableGraphic, Image and Text (values kept; mesh built on SetVerticesDirty).
using System;
using System.Collections;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        private Color m_Color = Color.white;
        [NonSerialized]
        private int m_FadeVersion;
        [NonSerialized]
        internal VertexHelper m_Mesh;

        public bool raycastTarget = true;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public virtual Material material { get; set; }

        public RectTransform rectTransform => transform as RectTransform;

        public Canvas canvas => GetComponentInParent<Canvas>();

        public CanvasRenderer canvasRenderer
        {
            get
            {
                CanvasRenderer renderer = GetComponent<CanvasRenderer>();
                return renderer != null ? renderer : gameObject.AddComponent<CanvasRenderer>();
            }
        }

        public virtual void SetAllDirty()
        {
            SetVerticesDirty();
        }

        public virtual void SetMaterialDirty()
        {
        }

        // Rebuilds the mesh at once: OnPopulateMesh, then every mesh modifier on this object.
        public virtual void SetVerticesDirty()
        {
            m_Mesh ??= new VertexHelper();
            m_Mesh.Clear();
            OnPopulateMesh(m_Mesh);
            foreach (IMeshModifier modifier in GetComponents<IMeshModifier>())
            {
                modifier.ModifyMesh(m_Mesh);
            }
        }

        // One quad over the rect, in this graphic's colour.
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect rect = rectTransform != null ? rectTransform.rect : new Rect(0f, 0f, 0f, 0f);
            float left = rect.xMin;
            float bottom = rect.yMin;
            Vector2 size = rect.size;
            vh.Clear();
            vh.AddVert(new Vector3(left, bottom), color, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(left, bottom + size.y), color, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(left + size.x, bottom + size.y), color, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(left + size.x, bottom), color, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            Color target = canvasRenderer.GetColor();
            target.a = alpha;
            CrossFade(target, duration, ignoreTimeScale);
        }

        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true);
        }

        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
        {
            Color current = canvasRenderer.GetColor();
            Color target = new Color(useRGB ? targetColor.r : current.r, useRGB ? targetColor.g : current.g,
                useRGB ? targetColor.b : current.b, useAlpha ? targetColor.a : current.a);
            CrossFade(target, duration, ignoreTimeScale);
        }

        // Tints the canvas renderer at once, or over duration seconds; a newer fade replaces a running one.
        private void CrossFade(Color target, float duration, bool ignoreTimeScale)
        {
            int version = ++m_FadeVersion;
            if (duration <= 0f || !isActiveAndEnabled)
            {
                canvasRenderer.SetColor(target);
                return;
            }
            StartCoroutine(Fade(version, canvasRenderer.GetColor(), target, duration, ignoreTimeScale));
        }

        private IEnumerator Fade(int version, Color from, Color to, float duration, bool ignoreTimeScale)
        {
            float elapsed = 0f;
            while (version == m_FadeVersion && elapsed < duration)
            {
                yield return null;
                elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
                if (version == m_FadeVersion)
                {
                    canvasRenderer.SetColor(Color.Lerp(from, to, elapsed / duration));
                }
            }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
        public bool maskable = true;
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        private float m_FillAmount = 1f;
        [NonSerialized]
        private Sprite m_OverrideSprite;

        public Sprite sprite { get; set; }
        public Type type { get; set; }
        public FillMethod fillMethod { get; set; }
        public bool fillClockwise { get; set; } = true;
        public int fillOrigin { get; set; }
        public bool fillCenter { get; set; } = true;
        public bool preserveAspect { get; set; }

        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; }
            set { m_OverrideSprite = value; }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }
    }

    public class Text : MaskableGraphic
    {
        private string m_Text = "";

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public float lineSpacing { get; set; } = 1f;
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
    }
}
