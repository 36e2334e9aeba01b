// Stand-in for Master Audio's dynamic sound groups: a creator registers its child groups by name, with buses routed to mixer groups.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;

namespace DarkTonic.MasterAudio
{
    [Serializable]
    public class GroupBus
    {
        public string busName;
        public AudioMixerGroup mixerChannel;
    }

    // A sound group; its name is its GameObject's name.
    public class DynamicSoundGroup : MonoBehaviour
    {
        public string busName;
    }

    public class DynamicSoundGroupCreator : MonoBehaviour
    {
        public List<GroupBus> groupBuses = new List<GroupBus>();

        readonly List<string> m_createdGroups = new List<string>();

        // Registers each child DynamicSoundGroup with Master Audio so sounds of that name play.
        public void CreateItems()
        {
            foreach (Transform child in transform)
            {
                DynamicSoundGroup group = child.GetComponent<DynamicSoundGroup>();
                if (group != null && !m_createdGroups.Contains(group.name))
                {
                    m_createdGroups.Add(group.name);
                    MasterAudio.AddGroup(group.name);
                }
            }
        }

        protected void OnDestroy()
        {
            foreach (string groupName in m_createdGroups)
            {
                MasterAudio.RemoveGroup(groupName);
            }
            m_createdGroups.Clear();
        }
    }
}
