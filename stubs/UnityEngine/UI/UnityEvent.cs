// Stand-in for UnityEngine.Events (runtime listeners and data-made persistent calls are real).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    // One call set up in data: a method by name on the target (a component, or the first component of a
    // GameObject that has it), with an optional argument; without one, a UnityEvent<T> passes its own.
    // Kept as serialized fields so Instantiate's deep copy copies it and remaps the target.
    [Serializable]
    internal class PersistentCall
    {
        public enum ArgumentKind { None, Object, String, Number, Bool }

        public Object target;
        public string methodName;
        public ArgumentKind argumentKind;
        public Object objectArgument;
        public string stringArgument;
        public double numberArgument;
        public bool boolArgument;

        public void Invoke(object[] eventArgs)
        {
            if (target == null)
            {
                return;
            }
            object[] args = eventArgs;
            switch (argumentKind)
            {
                case ArgumentKind.Object: args = new object[] { objectArgument }; break;
                case ArgumentKind.String: args = new object[] { stringArgument }; break;
                case ArgumentKind.Number: args = new object[] { numberArgument }; break;
                case ArgumentKind.Bool: args = new object[] { boolArgument }; break;
            }
            List<Object> candidates = new List<Object>();
            // With a GameObject target, this stub calls the first matching method among the
            // object's components and then on the GameObject itself. Unity binds a persistent call
            // to the one object chosen for it and does not search that object's components.
            if (target is GameObject gameObject)
            {
                candidates.AddRange(gameObject.GetComponents<Component>());
            }
            candidates.Add(target);
            // When no method takes the given argument count, this stub retries with no arguments.
            // Unity resolves a persistent call to one method signature and has no such fallback.
            if (!TryCall(candidates, args) && args.Length > 0)
            {
                TryCall(candidates, new object[0]);
            }
        }

        private bool TryCall(List<Object> candidates, object[] args)
        {
            foreach (Object candidate in candidates)
            {
                foreach (MethodInfo method in candidate.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    if (method.Name == methodName && parameters.Length == args.Length)
                    {
                        object[] converted = new object[args.Length];
                        for (int i = 0; i < args.Length; i++)
                        {
                            converted[i] = Convert(args[i], parameters[i].ParameterType);
                        }
                        try
                        {
                            method.Invoke(candidate, converted);
                        }
                        catch (TargetInvocationException exception)
                        {
                            ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (value is GameObject gameObject && typeof(Component).IsAssignableFrom(type))
            {
                return gameObject.GetComponent(type);
            }
            if (value is Component component && type == typeof(GameObject))
            {
                return component.gameObject;
            }
            if (type.IsEnum)
            {
                return value is string name ? Enum.Parse(type, name) : Enum.ToObject(type, System.Convert.ToInt64(value));
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }

    [Serializable]
    public abstract class UnityEventBase
    {
        private List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();
        [NonSerialized]
        private List<Delegate> m_Listeners;

        // Runtime listeners are not copied by Instantiate, as in Unity.
        private List<Delegate> Listeners => m_Listeners ??= new List<Delegate>();

        // Called by the resource loader for entries like {"ref": "...", "method": "StartLevel", "arg": 3}.
        internal void AddPersistentCall(Object target, string method, object arg)
        {
            PersistentCall call = new PersistentCall { target = target, methodName = method };
            switch (arg)
            {
                case null: break;
                case Object obj: call.argumentKind = PersistentCall.ArgumentKind.Object; call.objectArgument = obj; break;
                case string text: call.argumentKind = PersistentCall.ArgumentKind.String; call.stringArgument = text; break;
                case bool flag: call.argumentKind = PersistentCall.ArgumentKind.Bool; call.boolArgument = flag; break;
                default: call.argumentKind = PersistentCall.ArgumentKind.Number; call.numberArgument = System.Convert.ToDouble(arg, CultureInfo.InvariantCulture); break;
            }
            m_PersistentCalls.Add(call);
        }

        protected void AddDelegate(Delegate call)
        {
            Listeners.Add(call);
        }

        // Persistent calls run first, then the runtime listeners (a snapshot, so listeners may change the list).
        protected Delegate[] InvokePersistent(object[] args)
        {
            Delegate[] listeners = Listeners.ToArray();
            foreach (PersistentCall call in m_PersistentCalls.ToArray())
            {
                call.Invoke(args);
            }
            return listeners;
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => AddDelegate(call);

        public void Invoke()
        {
            foreach (UnityAction listener in InvokePersistent(new object[0]))
            {
                listener();
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> listener in InvokePersistent(new object[] { arg0 }))
            {
                listener(arg0);
            }
        }
    }
}
