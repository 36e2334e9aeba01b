// Stand-in for UnityEngine.Resources: loads JSON resources beside the assembly, cached by path.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            if (s_cache.TryGetValue(path, out Object cached) && cached)
            {
                return cached;
            }
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (!File.Exists(file))
            {
                // A missing resource is reported on the error stream here. Unity's Resources.Load
                // returns null without logging anything.
                Console.Error.WriteLine("Resources.Load: no resource at '" + path + "'");
                return null;
            }
            return JsonLoader.LoadAsset(file, Path.GetFileName(path), loaded => s_cache[path] = loaded);
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)As(Load(path), typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            return As(Load(path), systemTypeInstance);
        }

        // A prefab asked for as a component type gives that component of its root.
        internal static Object As(Object asset, Type type)
        {
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type))
            {
                return go.GetComponent(type);
            }
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        internal static void ClearCache()
        {
            s_cache.Clear();
        }
    }
}
