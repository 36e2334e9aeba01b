// Stand-in for the screen: the active canvases' visible texts, buttons, toggles and pointer-handling objects as text, and pointer
// helpers for the console and tests. A path step may pick the n-th (from 1) of same-named siblings: "Area(Clone)[2]".
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public static class ScreenText
    {
        // One line per canvas, visible text, interactable button or toggle (with its state) and object with pointer handlers (with
        // the names of its visible images that hold no text, e.g. a level's lock, medal and cursor), indented by depth.
        public static string Describe()
        {
            StringBuilder output = new StringBuilder();
            foreach (GameObject root in RootObjects())
            {
                Describe(root.transform, root.name, 0, false, false, output);
            }
            return output.ToString();
        }

        private static void Describe(Transform t, string path, int depth, bool inCanvas, bool inButton, StringBuilder output)
        {
            GameObject go = t.gameObject;
            if (!go.activeInHierarchy)
            {
                return;
            }
            foreach (CanvasGroup group in go.GetComponents<CanvasGroup>())
            {
                if (group.enabled && group.alpha <= 0f)
                {
                    // Returning hides the whole subtree, even a child CanvasGroup with
                    // ignoreParentGroups set, which Unity still draws because that group
                    // disregards its parents' alpha.
                    return;
                }
            }
            string indent = new string(' ', depth * 2);
            Canvas canvas = go.GetComponent<Canvas>();
            if (canvas != null && !canvas.enabled)
            {
                return;
            }
            if (!inCanvas && canvas != null)
            {
                inCanvas = true;
                output.Append(indent).Append("<Canvas ").Append(path).Append(">\n");
            }
            if (inCanvas && !inButton)
            {
                Button button = go.GetComponent<Button>();
                Toggle toggle = go.GetComponent<Toggle>();
                Text text = go.GetComponent<Text>();
                if (button != null && button.IsActive() && button.IsInteractable())
                {
                    inButton = true;
                    output.Append(indent).Append("[Button ").Append(path).Append(']').Append(Label(go)).Append('\n');
                }
                else if (toggle != null && toggle.IsActive() && toggle.IsInteractable())
                {
                    inButton = true;
                    output.Append(indent).Append("[Toggle ").Append(path).Append(toggle.isOn ? " on]" : " off]").Append(Label(go)).Append('\n');
                }
                else if (Handlers<IPointerDownHandler>(go).Count + Handlers<IPointerUpHandler>(go).Count > 0)
                {
                    output.Append(indent).Append("[Pointer ").Append(path).Append(']');
                    foreach (Image image in go.GetComponentsInChildren<Image>())
                    {
                        if (image.gameObject != go && image.IsActive() && image.color.a > 0f && image.GetComponentInChildren<Text>(false) == null)
                        {
                            output.Append(' ').Append(image.name);
                        }
                    }
                    output.Append('\n');
                }
                else if (text != null && IsVisible(text))
                {
                    output.Append(indent).Append('"').Append(OneLine(text.text)).Append("\"\n");
                }
            }
            for (int i = 0; i < t.childCount; i++)
            {
                Transform child = t.GetChild(i);
                Describe(child, path + "/" + Step(child), depth + 1, inCanvas, inButton, output);
            }
        }

        // The first visible text under the object, after a space.
        private static string Label(GameObject go)
        {
            foreach (Text label in go.GetComponentsInChildren<Text>())
            {
                if (IsVisible(label))
                {
                    return " " + OneLine(label.text);
                }
            }
            return string.Empty;
        }

        // The object's path step: its name, with [n] when same-named siblings share it.
        private static string Step(Transform t)
        {
            int index = 0;
            int count = 0;
            for (int i = 0; t.parent != null && i < t.parent.childCount; i++)
            {
                Transform sibling = t.parent.GetChild(i);
                if (sibling.name == t.name)
                {
                    count++;
                    index = sibling == t ? count : index;
                }
            }
            return count > 1 ? t.name + "[" + index + "]" : t.name;
        }

        private static bool IsVisible(Text text)
        {
            return text.IsActive() && !string.IsNullOrEmpty(text.text) && text.color.a > 0f;
        }

        private static string OneLine(string text)
        {
            return text.Replace("\r", "").Replace("\n", " / ");
        }

        // A path of names from a root object, or from any object named like its first part.
        public static GameObject FindPath(string path)
        {
            string[] names = path.Trim('/').Split('/');
            List<Transform> starts = new List<Transform>();
            foreach (GameObject root in RootObjects())
            {
                starts.Add(root.transform);
            }
            foreach (GameObject root in RootObjects())
            {
                AddAll(root.transform, starts);
            }
            foreach (Transform start in starts)
            {
                Transform found = start.name == names[0] || Step(start) == names[0] ? Descend(start, names, 1) : null;
                if (found != null)
                {
                    return found.gameObject;
                }
            }
            return null;
        }

        private static void AddAll(Transform t, List<Transform> all)
        {
            for (int i = 0; i < t.childCount; i++)
            {
                all.Add(t.GetChild(i));
                AddAll(t.GetChild(i), all);
            }
        }

        private static Transform Descend(Transform t, string[] names, int index)
        {
            if (index == names.Length)
            {
                return t;
            }
            for (int i = 0; i < t.childCount; i++)
            {
                Transform child = t.GetChild(i);
                Transform found = child.name == names[index] || Step(child) == names[index] ? Descend(child, names, index + 1) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // Invokes the onClick of the active, interactable Button at the path, or flips such a Toggle (raising onValueChanged).
        public static bool Click(string path)
        {
            GameObject go = FindPath(path);
            Button button = go != null ? go.GetComponent<Button>() : null;
            Toggle toggle = go != null ? go.GetComponent<Toggle>() : null;
            Selectable selectable = button != null ? button : toggle;
            if (selectable == null || !selectable.IsActive() || !selectable.IsInteractable())
            {
                return false;
            }
            // Only the button's click or the toggle flip happens here; a real click through
            // Unity's input module also sends pointer down and up, and would reach click handlers
            // up the hierarchy.
            Execute(() =>
            {
                if (button != null)
                {
                    button.OnPointerClick(NewPointer(go));
                }
                else
                {
                    toggle.isOn = !toggle.isOn;
                }
            });
            return true;
        }

        public static bool PointerDown(string path)
        {
            return Send<IPointerDownHandler>(path, (handler, data) => handler.OnPointerDown(data));
        }

        public static bool PointerUp(string path)
        {
            return Send<IPointerUpHandler>(path, (handler, data) => handler.OnPointerUp(data));
        }

        // Like Unity's event system: the nearest object from the path upwards with an enabled handler gets the event.
        private static bool Send<T>(string path, Action<T, PointerEventData> send) where T : class
        {
            GameObject go = FindPath(path);
            if (go == null || !go.activeInHierarchy)
            {
                return false;
            }
            PointerEventData data = NewPointer(go);
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                List<T> handlers = Handlers<T>(t.gameObject);
                foreach (T handler in handlers)
                {
                    data.pointerPress = t.gameObject;
                    Execute(() => send(handler, data));
                }
                if (handlers.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        // The object's handlers of that kind that are active and enabled.
        private static List<T> Handlers<T>(GameObject go) where T : class
        {
            List<T> handlers = new List<T>();
            foreach (T handler in go.GetComponents<T>())
            {
                if (!(handler is Behaviour behaviour) || behaviour.isActiveAndEnabled)
                {
                    handlers.Add(handler);
                }
            }
            return handlers;
        }

        // As Unity's event system: an exception thrown by a handler is logged and the program goes on.
        private static void Execute(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception exception)
            {
                Debug.LogException(exception);
            }
        }

        private static PointerEventData NewPointer(GameObject go)
        {
            Vector2 position = new Vector2(go.transform.position.x, go.transform.position.y);
            return new PointerEventData(EventSystem.current)
            {
                position = position,
                pressPosition = position,
                pointerEnter = go,
                pointerPress = go,
                rawPointerPress = go,
                clickCount = 1,
                eligibleForClick = true,
            };
        }

        // The scene's root objects, in the order they entered the scene.
        private static List<GameObject> RootObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in Lifecycle.s_objects)
            {
                if (go != null && go.transform.parent == null)
                {
                    roots.Add(go);
                }
            }
            return roots;
        }
    }
}
