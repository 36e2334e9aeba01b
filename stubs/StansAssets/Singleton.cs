// Stand-in for Stan's Assets' SA.Common.Pattern.Singleton<T>: a MonoBehaviour created on first use.
using UnityEngine;

namespace SA.Common.Pattern
{
    public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T s_instance;

        // A destroyed instance compares equal to null, so the next use finds or makes a fresh one.
        public static T Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = Object.FindObjectOfType<T>();
                    if (s_instance == null)
                    {
                        s_instance = new GameObject(typeof(T).Name).AddComponent<T>();
                    }
                }
                return s_instance;
            }
        }
    }
}
