// Stand-in for UnityEngine.GameObject: components, activation and lookups are real.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_inScene;
        internal bool m_dontDestroyOnLoad;

        /// <summary>
        /// Any int is stored; Unity accepts only layers 0 to 31 and logs an error for other values.
        /// </summary>
        public int layer;
        /// <summary>
        /// Any string is accepted, here or through Component.tag; Unity's tag setter throws a
        /// UnityException for a tag not defined in the tag manager.
        /// </summary>
        public string tag = "Untagged";
        public bool isStatic;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AttachComponent(new Transform());
            if (inScene)
            {
                Lifecycle.EnterScene(this);
            }
        }

        public Transform transform
        {
            get { return (Transform)m_components[0]; }
        }

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.m_parent;
                return m_activeSelf && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (value == m_activeSelf)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            m_activeSelf = value;
            if (m_inScene && wasActive != activeInHierarchy)
            {
                if (value)
                {
                    Lifecycle.ActivateTree(this);
                }
                else
                {
                    Lifecycle.DeactivateTree(this);
                }
            }
        }

        // Components

        internal void AttachComponent(Component component)
        {
            component.m_gameObject = this;
            if (component is Transform t && m_components.Count > 0)
            {
                ((Transform)m_components[0]).ReplaceWith(t);
                m_components[0] = t;
            }
            else
            {
                m_components.Add(component);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform))
            {
                return transform;
            }
            if (componentType == typeof(RectTransform) && transform is RectTransform)
            {
                return transform;
            }
            Component component = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(component);
            if (m_inScene && activeInHierarchy)
            {
                Lifecycle.WakeComponent(component);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
            {
                if (c is T found && !c.m_destroyed)
                {
                    return found;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (type.IsInstanceOfType(c) && !c.m_destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            CollectOwn(result);
            return result.ToArray();
        }

        void CollectOwn<T>(List<T> result)
        {
            foreach (Component c in m_components)
            {
                if (c is T found && !c.m_destroyed)
                {
                    result.Add(found);
                }
            }
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            CollectInChildren(result, includeInactive);
            return result.ToArray();
        }

        void CollectInChildren<T>(List<T> result, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            CollectOwn(result);
            foreach (Transform child in transform.m_children)
            {
                child.gameObject.CollectInChildren(result, includeInactive);
            }
        }

        public T GetComponentInParent<T>()
        {
            // Inactive objects are searched too; Unity's GetComponentInParent without
            // includeInactive returns only components on active GameObjects.
            for (Transform t = transform; t != null; t = t.m_parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        // Find: a name, or a path from a root object ("A/B/C"); active objects only.
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject go in Lifecycle.s_objects)
            {
                if (go.m_destroyed || go.name != parts[0] || (parts.Length > 1 && go.transform.m_parent != null))
                {
                    continue;
                }
                Transform found = parts.Length > 1 ? go.transform.Find(name.TrimStart('/').Substring(parts[0].Length + 1)) : go.transform;
                if (found != null && found.gameObject.activeInHierarchy)
                {
                    return found.gameObject;
                }
            }
            return null;
        }
    }
}
