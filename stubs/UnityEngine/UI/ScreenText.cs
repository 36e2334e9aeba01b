// Stand-in for the screen: the active canvases' visible texts and buttons as text, and pointer helpers for the console and tests.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public static class ScreenText
    {
        // One line per canvas, visible text and interactable button, indented by depth in the hierarchy.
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
                Text text = go.GetComponent<Text>();
                if (button != null && button.IsActive() && button.IsInteractable())
                {
                    inButton = true;
                    output.Append(indent).Append("[Button ").Append(path).Append(']');
                    foreach (Text label in go.GetComponentsInChildren<Text>())
                    {
                        if (IsVisible(label))
                        {
                            output.Append(' ').Append(OneLine(label.text));
                            break;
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
                Describe(child, path + "/" + child.name, depth + 1, inCanvas, inButton, output);
            }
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
                Transform found = start.name == names[0] ? Descend(start, names, 1) : null;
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
                Transform found = child.name == names[index] ? Descend(child, names, index + 1) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // Invokes the onClick of the active, interactable Button at the path.
        public static bool Click(string path)
        {
            GameObject go = FindPath(path);
            Button button = go != null ? go.GetComponent<Button>() : null;
            if (button == null || !button.IsActive() || !button.IsInteractable())
            {
                return false;
            }
            button.OnPointerClick(NewPointer(go));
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
                bool handled = false;
                foreach (T handler in t.GetComponents<T>())
                {
                    if (!(handler is Behaviour behaviour) || behaviour.isActiveAndEnabled)
                    {
                        data.pointerPress = t.gameObject;
                        send(handler, data);
                        handled = true;
                    }
                }
                if (handled)
                {
                    return true;
                }
            }
            return false;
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
