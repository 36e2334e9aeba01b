// Stand-in for UnityEngine's LayerMask (bit mask of layers; names from the game's fixed layer table).
using System;

namespace UnityEngine
{
    [Serializable]
    public struct LayerMask
    {
        /// <summary>The project's layers by number (as listed in SRLayers); unnamed layers are empty.</summary>
        static readonly string[] s_names = CreateNames();

        int m_Mask;

        static string[] CreateNames()
        {
            string[] names = new string[32];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = "";
            }
            names[0] = "Default";
            names[1] = "TransparentFX";
            names[2] = "Ignore Raycast";
            names[4] = "Water";
            names[5] = "UI";
            names[8] = "CanHaveTrailsOn";
            names[9] = "Ball";
            names[10] = "Interactive";
            names[11] = "NoInteractiveCol";
            names[12] = "JustBallCollide";
            names[13] = "Clickable";
            names[14] = "BallGoal";
            names[15] = "Tutorial";
            return names;
        }

        public int value
        {
            get { return m_Mask; }
            set { m_Mask = value; }
        }

        public static implicit operator int(LayerMask mask)
        {
            return mask.m_Mask;
        }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask mask = new LayerMask();
            mask.m_Mask = intVal;
            return mask;
        }

        public static string LayerToName(int layer)
        {
            return layer >= 0 && layer < 32 ? s_names[layer] : "";
        }

        /// <summary>The layer number of a name, or -1 when no layer has it.</summary>
        public static int NameToLayer(string layerName)
        {
            return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(s_names, layerName);
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string layerName in layerNames)
            {
                int layer = NameToLayer(layerName);
                if (layer != -1)
                {
                    mask |= 1 << layer;
                }
            }
            return mask;
        }
    }
}
