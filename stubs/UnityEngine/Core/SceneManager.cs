// Stand-in for UnityEngine.SceneManagement: scenes are JSON files under UNITY_SCENES_DIR, loaded at the next frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        /// <summary>
        /// Only Single is defined here, while Unity also has Additive.
        /// </summary>
        Single
    }

    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }

        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        static Scene s_active = new Scene("", 0);
        static string s_pending;
        static LoadSceneMode s_pendingMode;
        static AsyncOperation s_pendingOperation;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return s_active;
        }

        public static void LoadScene(string sceneName)
        {
            LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadSceneAsync(NameOf(sceneBuildIndex), LoadSceneMode.Single);
        }

        // The load takes effect at the start of the next frame; a scene without a file is not loaded.
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (FileOf(sceneName) == null)
            {
                Console.Error.WriteLine("Scene '" + sceneName + "' couldn't be loaded: no file for it under " + ScenesFolder());
                return null;
            }
            s_pending = sceneName;
            s_pendingMode = mode;
            s_pendingOperation = new AsyncOperation();
            return s_pendingOperation;
        }

        static string ScenesFolder()
        {
            return Environment.GetEnvironmentVariable("UNITY_SCENES_DIR") ?? AppContext.BaseDirectory;
        }

        static string FileOf(string sceneName)
        {
            foreach (string file in new[] { Path.Combine(ScenesFolder(), "Scenes", sceneName + ".json"), Path.Combine(ScenesFolder(), sceneName + ".json") })
            {
                if (File.Exists(file))
                {
                    return file;
                }
            }
            return null;
        }

        // Scene names by build index, from Scenes/BuildSettings.json ({"scenes": [...]}) if present.
        static List<string> BuildScenes()
        {
            List<string> names = new List<string>();
            string file = Path.Combine(ScenesFolder(), "Scenes", "BuildSettings.json");
            if (File.Exists(file))
            {
                using JsonDocument document = JsonDocument.Parse(File.ReadAllText(file));
                foreach (JsonElement name in document.RootElement.GetProperty("scenes").EnumerateArray())
                {
                    names.Add(name.GetString());
                }
            }
            return names;
        }

        static string NameOf(int buildIndex)
        {
            List<string> names = BuildScenes();
            // An index outside the build list falls back to a scene named "Scene" plus the index,
            // so index 3 looks for Scene3.json and loads it if that file exists. Unity refuses any
            // index that is not in its build settings.
            return buildIndex >= 0 && buildIndex < names.Count ? names[buildIndex] : "Scene" + buildIndex;
        }

        internal static void ApplyPendingLoad()
        {
            if (s_pending == null)
            {
                return;
            }
            string sceneName = s_pending;
            LoadSceneMode mode = s_pendingMode;
            AsyncOperation operation = s_pendingOperation;
            s_pending = null;
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in Lifecycle.s_objects.ToArray())
                {
                    if (!go.m_destroyed && go.transform.m_parent == null && !go.m_dontDestroyOnLoad)
                    {
                        Lifecycle.DestroyNow(go);
                    }
                }
            }
            Lifecycle.EnterScene(JsonLoader.LoadScene(FileOf(sceneName)).ToArray());
            int index = BuildScenes().IndexOf(sceneName);
            s_active = new Scene(sceneName, index);
            operation.m_isDone = true;
            sceneLoaded?.Invoke(s_active, mode);
        }

        internal static void ClearState()
        {
            s_active = new Scene("", 0);
            s_pending = null;
        }
    }
}
