// Stand-in for UnityEngine's PlayerPrefs (kept as JSON in PlayerPrefs.json under the data folder UNITY_DATA_DIR).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>The file's shape: one map per value type; a key lives in one map only.</summary>
        sealed class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            /// <summary>
            /// Unity's GetFloat and SetFloat have no counterpart in this stub, so this map only
            /// holds floats read from the file, which HasKey and the removal in the setters still
            /// see.
            /// </summary>
            public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static readonly JsonSerializerOptions s_options = new JsonSerializerOptions
        {
            WriteIndented = true,
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals
        };

        static Store s_store;
        static string s_folder;

        /// <summary>The folder from UNITY_DATA_DIR (default: unity-player-data in the temp folder), created on demand.</summary>
        internal static string DataFolder
        {
            get
            {
                if (s_folder == null)
                {
                    string folder = Environment.GetEnvironmentVariable("UNITY_DATA_DIR");
                    s_folder = string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "unity-player-data") : folder;
                    Directory.CreateDirectory(s_folder);
                }
                return s_folder;
            }
        }

        static string FilePath { get { return Path.Combine(DataFolder, "PlayerPrefs.json"); } }

        static Store Data
        {
            get
            {
                if (s_store == null)
                {
                    s_store = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath), s_options)
                        : new Store();
                }
                return s_store;
            }
        }

        /// <summary>Forgets the loaded values and the folder; the next use reads UNITY_DATA_DIR and the file again.</summary>
        internal static void Reload()
        {
            s_store = null;
            s_folder = null;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return Data.Ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Data.Strings.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Remove(key);
            Data.Ints[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            Remove(key);
            Data.Strings[key] = value;
            Save();
        }

        public static bool HasKey(string key)
        {
            return Data.Ints.ContainsKey(key) || Data.Floats.ContainsKey(key) || Data.Strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            s_store = new Store();
            Save();
        }

        /// <summary>
        /// Every SetInt, SetString, DeleteKey and DeleteAll here calls this, so each change reaches
        /// the file at once, while Unity keeps changes in memory until Save is called or the player
        /// quits.
        /// </summary>
        public static void Save()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Data, s_options));
        }

        static void Remove(string key)
        {
            Data.Ints.Remove(key);
            Data.Floats.Remove(key);
            Data.Strings.Remove(key);
        }
    }
}
