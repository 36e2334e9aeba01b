// Stand-in for UnityEngine.Object: identity, Unity null semantics, Instantiate (deep copy), Destroy, Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId;

        int m_instanceId = ++s_nextId;
        string m_name = "";
        internal bool m_destroyed;

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName()
        {
            return m_name;
        }

        internal virtual void SetName(string value)
        {
            m_name = value;
        }

        public int GetInstanceID()
        {
            return m_instanceId;
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : (other == null && m_destroyed);
        }

        public override int GetHashCode()
        {
            return m_instanceId;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        // Instantiate

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null, false, Vector3.zero, Quaternion.identity);
        }

        static Transform TransformOf(Object o)
        {
            return o is GameObject go ? go.transform : (o as Component)?.transform;
        }

        static Object Clone(Object original, Transform parent, bool placeInWorld, Vector3 position, Quaternion rotation, bool keepWorld = false)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject sourceObject = original as GameObject ?? (original as Component)?.gameObject;
            if (sourceObject == null)
            {
                // An object that is neither a GameObject nor a component is copied member by
                // member, so reference-type fields such as lists and arrays stay shared with the
                // original. Unity's Instantiate copies the serialized data into the new object
                // instead.
                Object copy = (Object)original.MemberwiseClone();
                copy.m_instanceId = ++s_nextId;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = Cloner.CopyTree(sourceObject);
            GameObject clone = (GameObject)map[sourceObject];
            clone.name = sourceObject.name + "(Clone)";
            if (parent != null)
            {
                clone.transform.SetParent(parent, keepWorld);
            }
            if (placeInWorld)
            {
                clone.transform.position = position;
                clone.transform.rotation = rotation;
            }
            Lifecycle.EnterScene(clone);
            return original is Component ? map[original] : clone;
        }

        // Destroy

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj))
            {
                Lifecycle.ScheduleDestroy(obj, t);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Transform t = TransformOf(target);
            if (t != null && t.m_parent != null)
            {
                Console.Error.WriteLine("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
            }
            else if (t != null)
            {
                t.gameObject.m_dontDestroyOnLoad = true;
            }
        }

        // Find

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            List<Object> found = Lifecycle.FindAll(type, true);
            return found.Count > 0 ? found[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<Object> found = Lifecycle.FindAll(typeof(T), false);
            T[] result = new T[found.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (T)found[i];
            }
            return result;
        }
    }
}
