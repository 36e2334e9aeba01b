// Stand-in for UnityEngine's AudioClip and UnityEngine.Audio mixers: values are kept, no sound is played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> m_parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            m_parameters[name] = value;
            return true;
        }

        // False when the parameter was never set.
        public bool GetFloat(string name, out float value)
        {
            return m_parameters.TryGetValue(name, out value);
        }
    }

    public class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer { get; set; }
    }
}
