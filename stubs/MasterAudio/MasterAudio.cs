// Stand-in for DarkTonic's Master Audio: no sound device, a play is recorded by its sound group name.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class PlaySoundResult
    {
    }

    // The Master Audio object: each child GameObject is a sound group named by its GameObject name.
    public class MasterAudio : MonoBehaviour
    {
        // Every sound played, by group name, in order; tests and the start read and clear it.
        public static readonly List<string> PlayedSounds = new List<string>();

        // Group name -> how many live owners (the Master Audio object, sound group creators) registered it.
        static readonly Dictionary<string, int> s_groups = new Dictionary<string, int>();

        readonly List<string> m_ownGroups = new List<string>();

        protected void Awake()
        {
            DontDestroyOnLoad(gameObject);
            foreach (Transform child in transform)
            {
                m_ownGroups.Add(child.name);
                AddGroup(child.name);
            }
        }

        protected void OnDestroy()
        {
            foreach (string groupName in m_ownGroups)
            {
                RemoveGroup(groupName);
            }
        }

        internal static void AddGroup(string groupName)
        {
            int count;
            s_groups.TryGetValue(groupName, out count);
            s_groups[groupName] = count + 1;
        }

        internal static void RemoveGroup(string groupName)
        {
            int count;
            if (s_groups.TryGetValue(groupName, out count))
            {
                if (count <= 1)
                {
                    s_groups.Remove(groupName);
                }
                else
                {
                    s_groups[groupName] = count - 1;
                }
            }
        }

        public static bool SoundGroupExists(string sType)
        {
            return s_groups.ContainsKey(sType);
        }

        // Plays one variation of the named group; a group that no live owner registered is not played.
        public static PlaySoundResult PlaySound(string sType, float volumePercentage = 1f, float? pitch = null)
        {
            PlaySoundResult result = new PlaySoundResult();
            if (!SoundGroupExists(sType))
            {
                Debug.Log("MasterAudio: could not locate sound group '" + sType + "'.");
                return result;
            }
            PlayedSounds.Add(sType);
            return result;
        }

        // The first playlist controller, or null (with a message) when there is none.
        public static PlaylistController OnlyPlaylistController
        {
            get
            {
                if (PlaylistController.s_instances.Count == 0)
                {
                    Debug.Log("MasterAudio: there is no PlaylistController.");
                    return null;
                }
                return PlaylistController.s_instances[0];
            }
        }
    }
}
