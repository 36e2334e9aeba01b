// Stand-in for UnityEngine's Transform and RectTransform (hierarchy and math are real).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Vector3 m_localPosition = Vector3.zero;
        internal Quaternion m_localRotation = Quaternion.identity;
        internal Vector3 m_localScale = Vector3.one;
        [NonSerialized] internal Transform m_parent;
        [NonSerialized] internal List<Transform> m_children = new List<Transform>();

        internal Transform()
        {
        }

        // Hands this transform's place, children and local values to its replacement (a RectTransform).
        internal void ReplaceWith(Transform other)
        {
            other.m_parent = m_parent;
            if (m_parent != null)
            {
                m_parent.m_children[m_parent.m_children.IndexOf(this)] = other;
            }
            other.m_children = m_children;
            foreach (Transform child in m_children)
            {
                child.m_parent = other;
            }
            other.localPosition = localPosition;
            other.m_localRotation = m_localRotation;
            other.m_localScale = m_localScale;
            m_destroyed = true;
        }

        // Hierarchy

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            // Nothing here stops a transform from being parented under its own child, which Unity
            // refuses; such a cycle would make root loop forever.
            if (parent == m_parent)
            {
                return;
            }
            GameObject go = gameObject;
            bool wasActive = go.activeInHierarchy;
            bool oldRootKept = root.gameObject.m_dontDestroyOnLoad;
            Vector3 oldPosition = position;
            Quaternion oldRotation = rotation;
            Vector3 oldScale = lossyScale;
            if (m_parent != null)
            {
                m_parent.m_children.Remove(this);
            }
            m_parent = parent;
            if (parent != null)
            {
                parent.m_children.Add(this);
            }
            else
            {
                go.m_dontDestroyOnLoad = oldRootKept;
            }
            if (worldPositionStays)
            {
                position = oldPosition;
                rotation = oldRotation;
                m_localScale = parent == null ? oldScale : Divide(oldScale, parent.lossyScale);
            }
            if (go.m_inScene && wasActive != go.activeInHierarchy)
            {
                if (wasActive)
                {
                    Lifecycle.DeactivateTree(go);
                }
                else
                {
                    Lifecycle.ActivateTree(go);
                }
            }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_parent != null)
                {
                    t = t.m_parent;
                }
                return t;
            }
        }

        public int childCount
        {
            get { return m_children.Count; }
        }

        public Transform GetChild(int index)
        {
            // An index out of range throws the list's ArgumentOutOfRangeException here, where
            // Unity throws a UnityException reporting that the child is out of bounds.
            return m_children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return m_children.ToArray().GetEnumerator();
        }

        // A child by name, or a path of names separated by '/'.
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.m_children.Find(c => c.name == part);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        public Transform FindChild(string path)
        {
            return Find(path);
        }

        // Local values

        public Vector3 localPosition
        {
            get { return GetLocalPosition(); }
            set { SetLocalPosition(value); }
        }

        internal virtual Vector3 GetLocalPosition()
        {
            return m_localPosition;
        }

        internal virtual void SetLocalPosition(Vector3 value)
        {
            m_localPosition = value;
        }

        public Quaternion localRotation
        {
            get { return m_localRotation; }
            set { m_localRotation = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_localRotation.eulerAngles; }
            set { m_localRotation = Quaternion.Euler(value); }
        }

        public Vector3 localScale
        {
            get { return m_localScale; }
            set { m_localScale = value; }
        }

        // World values

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.TransformPoint(localPosition); }
            set { localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
            set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        // Space conversions

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 inParent = localPosition + m_localRotation * Vector3.Scale(m_localScale, point);
            return m_parent == null ? inParent : m_parent.TransformPoint(inParent);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 inParent = m_parent == null ? point : m_parent.InverseTransformPoint(point);
            return Divide(Quaternion.Inverse(m_localRotation) * (inParent - localPosition), m_localScale);
        }

        public Vector3 TransformVector(Vector3 vector)
        {
            Vector3 inParent = m_localRotation * Vector3.Scale(m_localScale, vector);
            return m_parent == null ? inParent : m_parent.TransformVector(inParent);
        }

        public Vector3 InverseTransformVector(Vector3 vector)
        {
            Vector3 inParent = m_parent == null ? vector : m_parent.InverseTransformVector(vector);
            return Divide(Quaternion.Inverse(m_localRotation) * inParent, m_localScale);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }

        static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }
    }

    // anchoredPosition is kept; localPosition follows from it, the anchors and the parent's rect.
    public sealed class RectTransform : Transform
    {
        Vector2 m_anchoredPosition = Vector2.zero;
        Vector2 m_sizeDelta = new Vector2(100, 100);
        Vector2 m_anchorMin = new Vector2(0.5f, 0.5f);
        Vector2 m_anchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_pivot = new Vector2(0.5f, 0.5f);

        internal RectTransform()
        {
        }

        public Vector2 anchoredPosition
        {
            get { return m_anchoredPosition; }
            set { m_anchoredPosition = value; }
        }

        public Vector2 sizeDelta
        {
            get { return m_sizeDelta; }
            set { m_sizeDelta = value; }
        }

        public Vector2 anchorMin
        {
            get { return m_anchorMin; }
            set { m_anchorMin = value; }
        }

        public Vector2 anchorMax
        {
            get { return m_anchorMax; }
            set { m_anchorMax = value; }
        }

        public Vector2 pivot
        {
            get { return m_pivot; }
            set { m_pivot = value; }
        }

        Vector2 ParentSize()
        {
            RectTransform parentRect = m_parent as RectTransform;
            return parentRect == null ? Vector2.zero : parentRect.rect.size;
        }

        public Rect rect
        {
            get
            {
                Vector2 parentSize = ParentSize();
                float width = m_sizeDelta.x + (m_anchorMax.x - m_anchorMin.x) * parentSize.x;
                float height = m_sizeDelta.y + (m_anchorMax.y - m_anchorMin.y) * parentSize.y;
                return new Rect(-m_pivot.x * width, -m_pivot.y * height, width, height);
            }
        }

        // The point in the parent's space that anchoredPosition is measured from.
        Vector2 AnchorReference()
        {
            RectTransform parentRect = m_parent as RectTransform;
            if (parentRect == null)
            {
                return Vector2.zero;
            }
            Rect r = parentRect.rect;
            float fx = m_anchorMin.x + (m_anchorMax.x - m_anchorMin.x) * m_pivot.x;
            float fy = m_anchorMin.y + (m_anchorMax.y - m_anchorMin.y) * m_pivot.y;
            return new Vector2(r.x + r.width * fx, r.y + r.height * fy);
        }

        internal override Vector3 GetLocalPosition()
        {
            Vector2 reference = AnchorReference();
            return new Vector3(reference.x + m_anchoredPosition.x, reference.y + m_anchoredPosition.y, m_localPosition.z);
        }

        internal override void SetLocalPosition(Vector3 value)
        {
            Vector2 reference = AnchorReference();
            m_anchoredPosition = new Vector2(value.x - reference.x, value.y - reference.y);
            m_localPosition.z = value.z;
        }

        // Corners in world space, clockwise from bottom left.
        public void GetWorldCorners(Vector3[] corners)
        {
            // An array shorter than four throws IndexOutOfRangeException here, where Unity logs an
            // error and writes nothing.
            Rect r = rect;
            corners[0] = TransformPoint(new Vector3(r.x, r.y, 0));
            corners[1] = TransformPoint(new Vector3(r.x, r.y + r.height, 0));
            corners[2] = TransformPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
            corners[3] = TransformPoint(new Vector3(r.x + r.width, r.y, 0));
        }
    }
}
