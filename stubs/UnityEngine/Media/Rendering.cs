// Stand-in for UnityEngine's rendering assets and renderers (Mesh, Material, Shader, textures, Sprite, Font, TextAsset): values are kept, nothing is drawn.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Mesh : Object
    {
        Vector3[] m_vertices = new Vector3[0];

        public Bounds bounds { get; set; }

        // Setting the vertices recomputes the bounds, as Unity does.
        public Vector3[] vertices
        {
            // Returns the stored array itself, where Unity returns a copy, so edits to the result
            // change this mesh without a set and without new bounds.
            get { return m_vertices; }
            set { m_vertices = value; RecalculateBounds(); }
        }

        public void RecalculateBounds()
        {
            if (m_vertices.Length == 0)
            {
                bounds = new Bounds(Vector3.zero, Vector3.zero);
                return;
            }
            Vector3 min = m_vertices[0];
            Vector3 max = m_vertices[0];
            foreach (Vector3 v in m_vertices)
            {
                min = Vector3.Min(min, v);
                max = Vector3.Max(max, v);
            }
            bounds = new Bounds((min + max) * 0.5f, max - min);
        }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Renderer : Component
    {
        Material[] m_sharedMaterials = new Material[0];

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get { return m_sharedMaterials.Length > 0 ? m_sharedMaterials[0] : null; }
            set
            {
                if (m_sharedMaterials.Length == 0)
                {
                    m_sharedMaterials = new Material[1];
                }
                m_sharedMaterials[0] = value;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Shader : Object
    {
    }

    // Property values are kept by name; nothing is rendered.
    public class Material : Object
    {
        Dictionary<string, object> m_properties = new Dictionary<string, object>();

        /// <summary>
        /// Unity offers no parameterless constructor for Material; it needs a Shader or another
        /// Material.
        /// </summary>
        public Material()
        {
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public void SetColor(string name, Color value)
        {
            m_properties[name] = value;
        }

        public Color GetColor(string name)
        {
            return m_properties.TryGetValue(name, out object value) && value is Color c ? c : new Color(1f, 1f, 1f, 1f);
        }
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
        /// <summary>
        /// Unity's Texture2D has no parameterless constructor; its constructors take a width and
        /// height.
        /// </summary>
        public Texture2D()
        {
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
        public Rect rect { get; set; }
        public Vector2 pivot { get; set; }
        public float pixelsPerUnit { get; set; } = 100f;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            // pivot is given as a fraction of the rect and kept in pixels, as Unity reports it.
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit };
        }
    }

    public class Font : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset()
        {
        }
    }
}
