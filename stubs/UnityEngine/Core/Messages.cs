// Stand-in for Unity's script messaging: methods called by name via reflection, any visibility, cached per type.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Dictionary<(Type, string, int), MethodInfo> s_cache = new Dictionary<(Type, string, int), MethodInfo>();

        // The most-derived method of that name taking argCount parameters (or none), base classes included.
        internal static MethodInfo Find(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            if (!s_cache.TryGetValue(key, out MethodInfo found))
            {
                for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(ScriptableObject); t = t.BaseType)
                {
                    MethodInfo withoutArgs = null;
                    foreach (MethodInfo m in t.GetMethods(Declared))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition)
                        {
                            continue;
                        }
                        int count = m.GetParameters().Length;
                        if (count == argCount)
                        {
                            found = m;
                        }
                        else if (count == 0)
                        {
                            withoutArgs = m;
                        }
                    }
                    found = found ?? withoutArgs;
                }
                s_cache[key] = found;
            }
            return found;
        }

        // Sends a message the way Unity would: trigger and collision messages reach every script on the
        // object, other messages only active and enabled ones. Returns whether a method was found.
        internal static bool Send(Component target, string name, params object[] args)
        {
            if (target == null)
            {
                return false;
            }
            bool always = name.StartsWith("OnTrigger", StringComparison.Ordinal) || name.StartsWith("OnCollision", StringComparison.Ordinal);
            if (!always && (target is Behaviour b ? !b.isActiveAndEnabled : !target.gameObject.activeInHierarchy))
            {
                return false;
            }
            return Invoke(target, name, args);
        }

        // Calls the message with no state checks; an exception is reported and swallowed as Unity does.
        internal static bool Invoke(object target, string name, params object[] args)
        {
            MethodInfo method = Find(target.GetType(), name, args.Length);
            if (method == null)
            {
                return false;
            }
            try
            {
                method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }
    }
}
