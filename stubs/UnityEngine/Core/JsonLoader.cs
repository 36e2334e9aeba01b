// Stand-in for Unity's asset deserialization: builds GameObject trees and assets from the JSON resource format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.Events;

namespace UnityEngine
{
    internal sealed class JsonLoader
    {
        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly JsonDocumentOptions Options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();
        static readonly Dictionary<(Type, string), MemberInfo> s_members = new Dictionary<(Type, string), MemberInfo>();

        readonly List<GameObject> m_roots = new List<GameObject>();
        readonly List<(object target, JsonElement json)> m_pending = new List<(object, JsonElement)>();
        readonly string m_file;

        JsonLoader(string file)
        {
            m_file = file;
        }

        // A prefab (GameObject tree, outside the scene) or an asset; register is told the object before its fields are read.
        internal static Object LoadAsset(string file, string name, Action<Object> register)
        {
            using JsonDocument document = JsonDocument.Parse(File.ReadAllText(file), Options);
            JsonElement json = document.RootElement;
            JsonLoader loader = new JsonLoader(file);
            if (!json.TryGetProperty("type", out JsonElement typeName))
            {
                GameObject root = loader.Build(json, null, name);
                register(root);
                loader.FillPending();
                return root;
            }
            Type type = FindType(typeName.GetString());
            if (type == null)
            {
                return null;
            }
            Object asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            register(asset);
            loader.SetMembers(asset, json);
            if (asset is ScriptableObject scriptable)
            {
                ScriptableObject.Wake(scriptable);
            }
            return asset;
        }

        // The root objects of a scene file, built outside the scene.
        internal static List<GameObject> LoadScene(string file)
        {
            using JsonDocument document = JsonDocument.Parse(File.ReadAllText(file), Options);
            JsonLoader loader = new JsonLoader(file);
            foreach (JsonElement json in document.RootElement.GetProperty("objects").EnumerateArray())
            {
                loader.Build(json, null, "GameObject");
            }
            loader.FillPending();
            return loader.m_roots;
        }

        GameObject Build(JsonElement json, Transform parent, string defaultName)
        {
            GameObject go = new GameObject(json.TryGetProperty("name", out JsonElement name) ? name.GetString() : defaultName, false);
            if (parent == null)
            {
                m_roots.Add(go);
            }
            else
            {
                go.transform.m_parent = parent;
                parent.m_children.Add(go.transform);
            }
            if (json.TryGetProperty("active", out JsonElement active))
            {
                go.m_activeSelf = active.GetBoolean();
            }
            if (json.TryGetProperty("layer", out JsonElement layer))
            {
                go.layer = layer.GetInt32();
            }
            if (json.TryGetProperty("tag", out JsonElement tag))
            {
                go.tag = tag.GetString();
            }
            if (json.TryGetProperty("isStatic", out JsonElement isStatic))
            {
                go.isStatic = isStatic.GetBoolean();
            }
            if (json.TryGetProperty("components", out JsonElement components))
            {
                foreach (JsonElement entry in components.EnumerateArray())
                {
                    Type type = FindType(entry.GetProperty("type").GetString());
                    // A component whose type name is not found is left out of the object entirely.
                    // Unity keeps a missing-script placeholder in its place instead.
                    if (type != null)
                    {
                        m_pending.Add((go.AddComponent(type), entry));
                    }
                }
            }
            if (json.TryGetProperty("children", out JsonElement children))
            {
                foreach (JsonElement child in children.EnumerateArray())
                {
                    Build(child, go.transform, "GameObject");
                }
            }
            return go;
        }

        void FillPending()
        {
            foreach ((object target, JsonElement json) in m_pending)
            {
                SetMembers(target, json);
            }
        }

        void SetMembers(object target, JsonElement json)
        {
            foreach (JsonProperty property in json.EnumerateObject())
            {
                if (property.Name == "type")
                {
                    continue;
                }
                MemberInfo member = FindMember(target.GetType(), property.Name);
                if (member is FieldInfo field)
                {
                    field.SetValue(target, Convert(property.Value, field.FieldType, field.GetValue(target)));
                }
                else if (member is PropertyInfo prop)
                {
                    object current = typeof(UnityEventBase).IsAssignableFrom(prop.PropertyType) ? prop.GetValue(target) : null;
                    prop.SetValue(target, Convert(property.Value, prop.PropertyType, current));
                }
                else
                {
                    Warn("no member '" + property.Name + "' on " + target.GetType().Name);
                }
            }
        }

        static MemberInfo FindMember(Type type, string name)
        {
            if (!s_members.TryGetValue((type, name), out MemberInfo member))
            {
                for (Type t = type; member == null && t != null; t = t.BaseType)
                {
                    // Any field of any visibility, or any property with a setter, can be filled
                    // from the file, searched from the type up through its base classes. Unity's
                    // serializer fills only serialized fields: public ones or those marked
                    // SerializeField, and never properties.
                    member = (MemberInfo)t.GetField(name, Declared) ?? t.GetProperty(name, Declared);
                    if (member is PropertyInfo p && p.SetMethod == null)
                    {
                        member = null;
                    }
                }
                s_members[(type, name)] = member;
            }
            return member;
        }

        object Convert(JsonElement json, Type type, object current)
        {
            switch (json.ValueKind)
            {
                case JsonValueKind.Null:
                    return type.IsValueType ? Activator.CreateInstance(type) : null;
                case JsonValueKind.True:
                case JsonValueKind.False:
                    return json.GetBoolean();
                case JsonValueKind.String:
                    return type.IsEnum ? Enum.Parse(type, json.GetString(), true) : json.GetString();
                case JsonValueKind.Number:
                    if (type.IsEnum)
                    {
                        return Enum.ToObject(type, json.GetInt64());
                    }
                    return System.Convert.ChangeType(json.GetDouble(), type == typeof(object) ? typeof(double) : type, CultureInfo.InvariantCulture);
                case JsonValueKind.Array:
                    return ConvertArray(json, type, current);
            }
            if (json.TryGetProperty("ref", out JsonElement reference))
            {
                GameObject go = FindByPath(reference.GetString());
                return go == null || type == typeof(GameObject) || type == typeof(Object) ? go : go.GetComponent(type);
            }
            if (json.TryGetProperty("asset", out JsonElement asset))
            {
                return Resources.Load(asset.GetString(), type);
            }
            Type concrete = json.TryGetProperty("type", out JsonElement typeName) ? FindType(typeName.GetString()) : type;
            object result = Activator.CreateInstance(concrete, true);
            SetMembers(result, json);
            return result;
        }

        object ConvertArray(JsonElement json, Type type, object current)
        {
            if (typeof(UnityEventBase).IsAssignableFrom(type))
            {
                UnityEventBase unityEvent = (UnityEventBase)(current ?? Activator.CreateInstance(type, true));
                foreach (JsonElement call in json.EnumerateArray())
                {
                    AddPersistentCall(unityEvent, call);
                }
                return unityEvent;
            }
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                List<object> items = json.EnumerateArray().Select(item => Convert(item, element, null)).ToList();
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(element, items.Count);
                    for (int i = 0; i < items.Count; i++)
                    {
                        array.SetValue(items[i], i);
                    }
                    return array;
                }
                IList list = (IList)Activator.CreateInstance(type);
                items.ForEach(item => list.Add(item));
                return list;
            }
            float[] f = json.EnumerateArray().Select(item => item.GetSingle()).ToArray();
            float At(int i, float fallback) => i < f.Length ? f[i] : fallback;
            if (type == typeof(Vector2))
            {
                return new Vector2(At(0, 0), At(1, 0));
            }
            if (type == typeof(Vector3))
            {
                return new Vector3(At(0, 0), At(1, 0), At(2, 0));
            }
            if (type == typeof(Vector4))
            {
                return new Vector4(At(0, 0), At(1, 0), At(2, 0), At(3, 0));
            }
            if (type == typeof(Quaternion))
            {
                return f.Length == 4 ? new Quaternion(f[0], f[1], f[2], f[3]) : Quaternion.Euler(new Vector3(At(0, 0), At(1, 0), At(2, 0)));
            }
            if (type == typeof(Color))
            {
                return new Color(At(0, 0), At(1, 0), At(2, 0), At(3, 1));
            }
            if (type == typeof(Color32))
            {
                return new Color32((byte)At(0, 0), (byte)At(1, 0), (byte)At(2, 0), (byte)At(3, 255));
            }
            if (type == typeof(Rect))
            {
                return new Rect(At(0, 0), At(1, 0), At(2, 0), At(3, 0));
            }
            throw new InvalidDataException(m_file + ": cannot read an array as " + type.Name);
        }

        // {"ref": path, "method": name, "arg": value}: the first component of the referenced object (or the
        // object itself) with such a method becomes the call's target.
        void AddPersistentCall(UnityEventBase unityEvent, JsonElement call)
        {
            GameObject go = FindByPath(call.GetProperty("ref").GetString());
            string methodName = call.GetProperty("method").GetString();
            bool hasArg = call.TryGetProperty("arg", out JsonElement argJson);
            if (go == null)
            {
                return;
            }
            foreach (Object candidate in go.m_components.Cast<Object>().Append(go))
            {
                MethodInfo method = candidate.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (hasArg ? 1 : 0));
                if (method != null)
                {
                    object arg = hasArg ? Convert(argJson, method.GetParameters()[0].ParameterType, null) : null;
                    unityEvent.AddPersistentCall(candidate, methodName, arg);
                    return;
                }
            }
            Warn("no method '" + methodName + "' on '" + go.name + "'");
        }

        // A path of names from the file's root ("" is the root); in a scene the first name is a root object.
        GameObject FindByPath(string path)
        {
            Transform found = null;
            if (m_roots.Count == 1)
            {
                Transform root = m_roots[0].transform;
                found = path == "" ? root : root.Find(path) ?? (path.StartsWith(root.name + "/") ? root.Find(path.Substring(root.name.Length + 1)) : null);
            }
            if (found == null)
            {
                string[] parts = path.Split('/', 2);
                GameObject root = m_roots.Find(r => r.name == parts[0]);
                found = root == null ? null : parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
            }
            if (found == null)
            {
                Warn("no object at '" + path + "'");
            }
            return found?.gameObject;
        }

        void Warn(string message)
        {
            Console.Error.WriteLine("Resources: " + Path.GetFileName(m_file) + ": " + message);
        }

        static Type[] TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        // A type by simple or full name, searched in the game's assembly first, then the stand-ins, then the rest.
        internal static Type FindType(string name)
        {
            if (!s_types.TryGetValue(name, out Type found))
            {
                IEnumerable<Assembly> assemblies = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => !a.GetName().Name.StartsWith("System") && !a.GetName().Name.StartsWith("Microsoft"))
                    .OrderBy(a => a.GetName().Name == "Game" ? 0 : a.GetName().Name == "Stubs" ? 1 : 2);
                foreach (Assembly assembly in assemblies)
                {
                    found = TypesOf(assembly).FirstOrDefault(t => t.FullName == name || t.Name == name);
                    if (found != null)
                    {
                        break;
                    }
                }
                if (found == null)
                {
                    Console.Error.WriteLine("Resources: unknown type '" + name + "'");
                }
                s_types[name] = found;
            }
            return found;
        }
    }
}
