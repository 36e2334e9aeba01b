// Stand-in for UnityEngine.ScriptableObject: created by CreateInstance or loaded from a resource, with Awake/OnEnable.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            // Abstract types throw here; Unity logs an error and returns null.
            ScriptableObject instance = (ScriptableObject)Activator.CreateInstance(type, true);
            Wake(instance);
            return instance;
        }

        internal static void Wake(ScriptableObject instance)
        {
            Messages.Invoke(instance, "Awake");
            Messages.Invoke(instance, "OnEnable");
        }
    }
}
