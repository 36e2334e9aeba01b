// Stand-in for Unity's object cloning: a GameObject tree copied with its components and serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        const int MaxDepth = 10;
        static readonly Dictionary<Type, List<FieldInfo>> s_fields = new Dictionary<Type, List<FieldInfo>>();

        // Copies the tree (not yet in the scene); the map takes each original object to its copy.
        internal static Dictionary<Object, Object> CopyTree(GameObject source)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            CopyObjects(source, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component original)
                {
                    CopyFields(original, pair.Value, map, 0);
                    if (original is Behaviour behaviour)
                    {
                        ((Behaviour)pair.Value).m_enabled = behaviour.m_enabled;
                    }
                }
            }
            return map;
        }

        static void CopyObjects(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, false);
            copy.m_activeSelf = source.m_activeSelf;
            copy.layer = source.layer;
            copy.tag = source.tag;
            copy.isStatic = source.isStatic;
            if (source.transform is RectTransform)
            {
                copy.AttachComponent(new RectTransform());
            }
            if (parent != null)
            {
                copy.transform.m_parent = parent;
                parent.m_children.Add(copy.transform);
            }
            map[source] = copy;
            map[source.transform] = copy.transform;
            for (int i = 1; i < source.m_components.Count; i++)
            {
                Component component = (Component)Activator.CreateInstance(source.m_components[i].GetType(), true);
                copy.AttachComponent(component);
                map[source.m_components[i]] = component;
            }
            foreach (Transform child in source.transform.m_children)
            {
                CopyObjects(child.gameObject, copy.transform, map);
            }
        }

        static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = source.GetType(); t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
            {
                foreach (FieldInfo field in SerializedFields(t))
                {
                    field.SetValue(target, CopyValue(field.GetValue(source), map, depth));
                }
            }
        }

        // Unity's rule: public or [SerializeField], not [NonSerialized]; engine types keep all their state.
        static List<FieldInfo> SerializedFields(Type type)
        {
            if (!s_fields.TryGetValue(type, out List<FieldInfo> fields))
            {
                bool engineType = type.Namespace != null && type.Namespace.StartsWith("UnityEngine", StringComparison.Ordinal);
                fields = new List<FieldInfo>();
                foreach (FieldInfo field in type.GetFields(Declared))
                {
                    bool marked = engineType || field.IsPublic || Attribute.IsDefined(field, typeof(SerializeField));
                    if (marked && !field.IsNotSerialized && (engineType || !field.IsInitOnly) && IsCopyable(field.FieldType))
                    {
                        fields.Add(field);
                    }
                }
                s_fields[type] = fields;
            }
            return fields;
        }

        static bool IsCopyable(Type type)
        {
            if (type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type))
            {
                return true;
            }
            if (type.IsArray)
            {
                return IsCopyable(type.GetElementType());
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsCopyable(type.GetGenericArguments()[0]);
            }
            if (type.IsInterface || type.IsAbstract || typeof(Delegate).IsAssignableFrom(type) || type == typeof(object))
            {
                return false;
            }
            // Any class outside System namespaces passes here even without [Serializable]; Unity
            // serializes a custom class field only when that class is marked [Serializable], so in
            // a Unity copy such a field keeps its initial value.
            return type.IsSerializable || type.Namespace == null || !type.Namespace.StartsWith("System", StringComparison.Ordinal);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object unityObject:
                    return map.TryGetValue(unityObject, out Object copy) ? copy : unityObject;
                case string _:
                    return value;
                case Array array:
                    Array newArray = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (int i = 0; i < array.Length; i++)
                    {
                        newArray.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
                    }
                    return newArray;
                case IList list:
                    IList newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list)
                    {
                        newList.Add(CopyValue(item, map, depth + 1));
                    }
                    return newList;
            }
            Type type = value.GetType();
            if (type.IsValueType)
            {
                return value;
            }
            if (depth >= MaxDepth)
            {
                return null;
            }
            // The copy is built from the value's runtime type, so a subclass instance stays a
            // subclass with its extra fields; Unity's ordinary serialization uses the field's
            // declared type and drops what a subclass adds.
            object result = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
                ? Activator.CreateInstance(type, true)
                : RuntimeHelpers.GetUninitializedObject(type);
            CopyFields(value, result, map, depth + 1);
            return result;
        }
    }
}
