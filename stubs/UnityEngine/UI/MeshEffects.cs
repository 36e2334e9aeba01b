// Stand-in for UnityEngine.UI's UIVertex, VertexHelper and mesh effects (Shadow, Outline); the vertex work is real.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>
    /// Only position and colour here; Unity's UIVertex also carries normal, tangent and UV
    /// channels.
    /// </summary>
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;

        public static UIVertex simpleVert = new UIVertex
        {
            color = new Color32(255, 255, 255, 255),
        };
    }
}

namespace UnityEngine.UI
{
    // A UI mesh under construction: a list of vertices and a list of triangle indices into it.
    public class VertexHelper : IDisposable
    {
        private readonly List<UIVertex> m_Vertices = new List<UIVertex>();
        private readonly List<int> m_Indices = new List<int>();

        public int currentVertCount => m_Vertices.Count;

        public void Clear()
        {
            m_Vertices.Clear();
            m_Indices.Clear();
        }

        public void Dispose()
        {
            Clear();
        }

        public void PopulateUIVertex(ref UIVertex vertex, int i)
        {
            vertex = m_Vertices[i];
        }

        public void SetUIVertex(UIVertex vertex, int i)
        {
            m_Vertices[i] = vertex;
        }

        public void AddVert(UIVertex vertex)
        {
            m_Vertices.Add(vertex);
        }

        /// <summary>
        /// uv0 is dropped here, as the vertex has no UV field; Unity stores it.
        /// </summary>
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
        {
            UIVertex vertex = UIVertex.simpleVert;
            vertex.position = position;
            vertex.color = color;
            m_Vertices.Add(vertex);
        }

        public void AddTriangle(int idx0, int idx1, int idx2)
        {
            m_Indices.Add(idx0);
            m_Indices.Add(idx1);
            m_Indices.Add(idx2);
        }

        // Every three vertices make one triangle.
        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = m_Vertices.Count;
            m_Vertices.AddRange(verts);
            for (int i = 0; i < verts.Count; i++)
            {
                m_Indices.Add(start + i);
            }
        }

        // The triangle list expanded: one vertex per index.
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int index in m_Indices)
            {
                stream.Add(m_Vertices[index]);
            }
        }
    }

    public interface IMeshModifier
    {
        void ModifyMesh(VertexHelper verts);
    }

    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }

    // Draws a copy of the mesh under it, moved by effectDistance and tinted effectColor.
    public class Shadow : BaseMeshEffect
    {
        public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
        /// <summary>
        /// A plain field here: no clamp to ±600 and no mesh rebuild on change, unlike Unity's
        /// property.
        /// </summary>
        public Vector2 effectDistance = new Vector2(1f, -1f);
        public bool useGraphicAlpha = true;

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive())
            {
                return;
            }
            List<UIVertex> original = new List<UIVertex>();
            vh.GetUIVertexStream(original);
            List<UIVertex> output = new List<UIVertex>();
            foreach (Vector2 offset in Offsets())
            {
                foreach (UIVertex vertex in original)
                {
                    UIVertex copy = vertex;
                    copy.position = vertex.position + new Vector3(offset.x, offset.y, 0f);
                    Color32 tint = effectColor;
                    if (useGraphicAlpha)
                    {
                        tint.a = (byte)(tint.a * vertex.color.a / 255);
                    }
                    copy.color = tint;
                    output.Add(copy);
                }
            }
            output.AddRange(original);
            vh.Clear();
            vh.AddUIVertexTriangleStream(output);
        }

        protected virtual Vector2[] Offsets()
        {
            return new[] { effectDistance };
        }
    }

    // A shadow copy at each of the four diagonal offsets.
    public class Outline : Shadow
    {
        protected override Vector2[] Offsets()
        {
            float x = effectDistance.x;
            float y = effectDistance.y;
            return new[] { new Vector2(x, y), new Vector2(x, -y), new Vector2(-x, y), new Vector2(-x, -y) };
        }
    }
}
