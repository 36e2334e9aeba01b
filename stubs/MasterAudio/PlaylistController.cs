// Stand-in for Master Audio's PlaylistController: keeps which clip of its playlist is current.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class PlaylistController : MonoBehaviour
    {
        internal static readonly List<PlaylistController> s_instances = new List<PlaylistController>();

        // The clip names of the playlist in order; the first one plays when the controller wakes.
        public List<string> songNames = new List<string>();

        AudioClip m_currentClip;

        public AudioClip CurrentPlaylistClip
        {
            get { return m_currentClip; }
        }

        protected void Awake()
        {
            DontDestroyOnLoad(gameObject);
            s_instances.Add(this);
            if (songNames.Count > 0)
            {
                TriggerPlaylistClip(songNames[0]);
            }
        }

        protected void OnDestroy()
        {
            s_instances.Remove(this);
        }

        // Switches the current clip to the playlist's clip of that name; false if the playlist has none.
        public bool TriggerPlaylistClip(string clipName)
        {
            if (!songNames.Contains(clipName))
            {
                Debug.Log("PlaylistController: no clip named '" + clipName + "' in the playlist.");
                return false;
            }
            m_currentClip = new AudioClip();
            m_currentClip.name = clipName;
            return true;
        }
    }
}
