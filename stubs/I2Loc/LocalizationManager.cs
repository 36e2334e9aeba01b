// Stand-in for I2 Localization's LocalizationManager: reads the language source Resources/I2Languages.json and translates terms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace I2.Loc
{
    public delegate void OnLocalizeCallback();

    public static class LocalizationManager
    {
        private const string LanguagePrefsKey = "I2 Language";

        private static List<string> s_names;
        private static List<string> s_codes;
        private static Dictionary<string, string[]> s_terms;
        private static int s_current = -1;

        public static event OnLocalizeCallback OnLocalizeEvent;

        // Starts on the language saved by an earlier switch if the source holds it, else the source's first.
        public static string CurrentLanguage
        {
            get
            {
                EnsureLoaded();
                return s_current < 0 ? string.Empty : s_names[s_current];
            }
            set
            {
                EnsureLoaded();
                int index = s_names.IndexOf(value);
                if (index < 0 || index == s_current)
                {
                    return;
                }
                s_current = index;
                UnityEngine.PlayerPrefs.SetString(LanguagePrefsKey, value);
                if (OnLocalizeEvent != null)
                {
                    OnLocalizeEvent();
                }
            }
        }

        public static string CurrentLanguageCode
        {
            get
            {
                EnsureLoaded();
                return s_current < 0 ? string.Empty : s_codes[s_current];
            }
        }

        // The term's text in the current language; null for a term the source does not hold.
        public static string GetTermTranslation(string term)
        {
            return GetTranslation(term);
        }

        public static string GetTranslation(string term)
        {
            EnsureLoaded();
            string[] translations;
            if (term == null || s_current < 0 || !s_terms.TryGetValue(term, out translations) || s_current >= translations.Length)
            {
                return null;
            }
            return translations[s_current];
        }

        private static void EnsureLoaded()
        {
            if (s_names != null)
            {
                return;
            }
            s_names = new List<string>();
            s_codes = new List<string>();
            s_terms = new Dictionary<string, string[]>();

            string path = Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.json");
            if (File.Exists(path))
            {
                using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(path)))
                {
                    JsonElement root = document.RootElement;
                    foreach (JsonElement language in root.GetProperty("languages").EnumerateArray())
                    {
                        s_names.Add(language.GetProperty("name").GetString());
                        s_codes.Add(language.GetProperty("code").GetString());
                    }
                    foreach (JsonProperty term in root.GetProperty("terms").EnumerateObject())
                    {
                        List<string> texts = new List<string>();
                        foreach (JsonElement text in term.Value.EnumerateArray())
                        {
                            texts.Add(text.GetString());
                        }
                        s_terms[term.Name] = texts.ToArray();
                    }
                }
            }
            else
            {
                UnityEngine.Debug.LogWarning("I2 Localization: no language source at " + path);
            }

            if (s_names.Count > 0)
            {
                int saved = s_names.IndexOf(UnityEngine.PlayerPrefs.GetString(LanguagePrefsKey, string.Empty));
                // I2 Localization tries the device's system language before falling back to the
                // source's first language; this stub skips that step.
                s_current = saved >= 0 ? saved : 0;
            }
        }
    }
}
