// Stand-in for Unity's player loop: one call runs one frame; scene bookkeeping and object lifecycles.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        const float FixedStep = 0.02f;

        internal static int s_frame;
        static float s_fixedAccumulator;

        public static event Action FrameUpdate;

        public static bool QuitRequested { get; private set; }

        internal static void RequestQuit()
        {
            QuitRequested = true;
        }

        public static void Step(float deltaTime)
        {
            Time.BeginFrame(deltaTime);
            s_frame++;
            SceneManager.ApplyPendingLoad();
            Lifecycle.RunPendingStarts();
            s_fixedAccumulator += Time.deltaTime;
            while (s_fixedAccumulator >= FixedStep)
            {
                s_fixedAccumulator -= FixedStep;
                Time.fixedDeltaTime = FixedStep;
                Time.inFixedTimeStep = true;
                Lifecycle.SendToAll("FixedUpdate");
                Physics.FixedStep(FixedStep);
                Time.inFixedTimeStep = false;
                Coroutines.Run(Coroutine.Wait.FixedUpdate);
                Lifecycle.FlushDestroys();
                Lifecycle.RunPendingStarts();
            }
            Lifecycle.SendToAll("Update");
            Lifecycle.FlushDestroys();
            Coroutines.Run(Coroutine.Wait.Frame);
            FrameUpdate?.Invoke();
            Lifecycle.FlushDestroys();
            Lifecycle.SendToAll("LateUpdate");
            Coroutines.Run(Coroutine.Wait.EndOfFrame);
            Lifecycle.FlushDestroys();
            Input.EndFrame();
        }

        // Destroys every object (DontDestroyOnLoad ones too) and clears caches and time, for a clean start.
        public static void Reset()
        {
            foreach (GameObject go in Lifecycle.s_objects.ToArray())
            {
                if (!go.m_destroyed && go.transform.m_parent == null)
                {
                    Lifecycle.DestroyNow(go);
                }
            }
            Lifecycle.Clear();
            Coroutines.Clear();
            Resources.ClearCache();
            SceneManager.ClearState();
            Time.Reset();
            PlayerPrefs.Reload();
            Input.Reset();
            s_frame = 0;
            s_fixedAccumulator = 0;
            QuitRequested = false;
        }
    }

    internal static class Lifecycle
    {
        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_pendingStarts = new List<MonoBehaviour>();
        static readonly List<(Object target, float time)> s_pendingDestroys = new List<(Object, float)>();

        // Puts a built tree into the scene and wakes what is active.
        internal static void EnterScene(params GameObject[] roots)
        {
            foreach (GameObject root in roots)
            {
                MarkInScene(root);
            }
            foreach (GameObject root in roots)
            {
                if (root.activeInHierarchy)
                {
                    ActivateTree(root);
                }
            }
        }

        static void MarkInScene(GameObject go)
        {
            go.m_inScene = true;
            s_objects.Add(go);
            foreach (Transform child in go.transform.m_children)
            {
                MarkInScene(child.gameObject);
            }
        }

        internal static void WakeComponent(Component component)
        {
            if (!component.m_awakened)
            {
                component.m_awakened = true;
                if (component is MonoBehaviour behaviour)
                {
                    s_behaviours.Add(behaviour);
                }
                Messages.Invoke(component, "Awake");
            }
            if (!component.m_destroyed && component.gameObject.activeInHierarchy && (!(component is Behaviour b) || b.m_enabled))
            {
                EnableComponent(component);
            }
        }

        internal static void EnableComponent(Component component)
        {
            Messages.Invoke(component, "OnEnable");
            if (component is MonoBehaviour behaviour && !behaviour.m_started && !s_pendingStarts.Contains(behaviour))
            {
                s_pendingStarts.Add(behaviour);
            }
        }

        // Awake/OnEnable for a tree that has just become active in the hierarchy.
        internal static void ActivateTree(GameObject go)
        {
            if (!go.m_activeSelf)
            {
                return;
            }
            foreach (Component component in go.m_components.ToArray())
            {
                if (!component.m_destroyed && go.activeInHierarchy)
                {
                    WakeComponent(component);
                }
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                ActivateTree(child.gameObject);
            }
        }

        // OnDisable for a tree that has just become inactive; its coroutines stop.
        internal static void DeactivateTree(GameObject go)
        {
            if (!go.m_activeSelf)
            {
                return;
            }
            foreach (Component component in go.m_components.ToArray())
            {
                if (component.m_awakened && (!(component is Behaviour b) || b.m_enabled))
                {
                    Messages.Invoke(component, "OnDisable");
                }
                if (component is MonoBehaviour behaviour)
                {
                    Coroutines.Stop(behaviour, null);
                }
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                DeactivateTree(child.gameObject);
            }
        }

        internal static void RunPendingStarts()
        {
            while (true)
            {
                MonoBehaviour ready = s_pendingStarts.Find(b => b.m_destroyed || b.isActiveAndEnabled);
                if (ReferenceEquals(ready, null))
                {
                    return;
                }
                s_pendingStarts.Remove(ready);
                if (!ready.m_destroyed)
                {
                    ready.m_started = true;
                    Messages.Invoke(ready, "Start");
                }
            }
        }

        // Update, FixedUpdate or LateUpdate to every started, active and enabled script.
        internal static void SendToAll(string message)
        {
            s_behaviours.RemoveAll(b => b.m_destroyed);
            foreach (MonoBehaviour behaviour in s_behaviours.ToArray())
            {
                if (behaviour.m_started && !behaviour.m_destroyed && behaviour.isActiveAndEnabled)
                {
                    Messages.Invoke(behaviour, message);
                }
            }
        }

        // Destroy

        internal static void ScheduleDestroy(Object target, float delay)
        {
            s_pendingDestroys.Add((target, delay > 0 ? Time.time + delay : float.NegativeInfinity));
        }

        internal static void FlushDestroys()
        {
            while (true)
            {
                int index = s_pendingDestroys.FindIndex(p => p.time <= Time.time);
                if (index < 0)
                {
                    break;
                }
                Object target = s_pendingDestroys[index].target;
                s_pendingDestroys.RemoveAt(index);
                if (target)
                {
                    DestroyNow(target);
                }
            }
        }

        internal static void DestroyNow(Object target)
        {
            if (target is GameObject go)
            {
                List<GameObject> tree = new List<GameObject>();
                CollectTree(go, tree);
                if (go.m_inScene && go.activeInHierarchy)
                {
                    DeactivateTree(go);
                }
                foreach (GameObject each in tree)
                {
                    foreach (Component component in each.m_components.ToArray())
                    {
                        EndComponent(component, false);
                    }
                    each.m_destroyed = true;
                }
                if (go.transform.m_parent != null)
                {
                    go.transform.m_parent.m_children.Remove(go.transform);
                }
                s_objects.RemoveAll(o => o.m_destroyed);
            }
            else if (target is Component component && !(target is Transform))
            {
                EndComponent(component, component.m_awakened && component.gameObject.activeInHierarchy);
                component.gameObject.m_components.Remove(component);
            }
            else if (!(target is Component))
            {
                Messages.Invoke(target, "OnDisable");
                Messages.Invoke(target, "OnDestroy");
                target.m_destroyed = true;
            }
        }

        static void CollectTree(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transform.m_children)
            {
                CollectTree(child.gameObject, tree);
            }
        }

        static void EndComponent(Component component, bool sendDisable)
        {
            if (component.m_destroyed)
            {
                return;
            }
            if (sendDisable && (!(component is Behaviour b) || b.m_enabled))
            {
                Messages.Invoke(component, "OnDisable");
            }
            if (component is MonoBehaviour behaviour)
            {
                Coroutines.Stop(behaviour, null);
            }
            if (component.m_awakened)
            {
                Messages.Invoke(component, "OnDestroy");
            }
            component.m_destroyed = true;
        }

        // Find

        internal static List<Object> FindAll(Type type, bool firstOnly)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in s_objects)
            {
                if (go.m_destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                // For Object only GameObjects are collected; Unity's FindObjectsOfType for Object
                // returns the components of those objects as well.
                if (type == typeof(GameObject) || type == typeof(Object))
                {
                    found.Add(go);
                }
                else
                {
                    foreach (Component component in go.m_components)
                    {
                        if (type.IsInstanceOfType(component) && !component.m_destroyed)
                        {
                            found.Add(component);
                        }
                    }
                }
                if (firstOnly && found.Count > 0)
                {
                    break;
                }
            }
            return found;
        }

        internal static void Clear()
        {
            s_objects.Clear();
            s_behaviours.Clear();
            s_pendingStarts.Clear();
            s_pendingDestroys.Clear();
        }
    }
}
