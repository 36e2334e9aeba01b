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
        internal VertexHelper m_Mesh;

        public virtual Color color
        {
            get { return m_Color; }
            // Setting the colour does not rebuild the mesh here; Unity marks the vertices dirty
            // when the colour changes.
            set { m_Color = value; }
        }

        public RectTransform rectTransform => transform as RectTransform;

        public CanvasRenderer canvasRenderer
        {
            get
            {
                CanvasRenderer renderer = GetComponent<CanvasRenderer>();
                return renderer != null ? renderer : gameObject.AddComponent<CanvasRenderer>();
            }
        }

        // Rebuilds the mesh at once: OnPopulateMesh, then every mesh modifier on this object.
        public virtual void SetVerticesDirty()
        {
            // Unity only flags the graphic at this point and rebuilds it in the next canvas
            // update.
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
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        /// <summary>
        /// Only Simple here; Unity also has Sliced, Tiled and Filled.
        /// </summary>
        public enum Type { Simple }

        [NonSerialized]
        private Sprite m_OverrideSprite;

        public Sprite sprite { get; set; }
        public Type type { get; set; }

        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; }
            set { m_OverrideSprite = value; }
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

        public int fontSize { get; set; } = 14;
    }
}
