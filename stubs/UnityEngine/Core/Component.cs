// Stand-in for UnityEngine's Component, Behaviour and MonoBehaviour (messages and coroutines are real).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_gameObject;
        internal bool m_awakened;

        public GameObject gameObject
        {
            get { return m_gameObject; }
        }

        public Transform transform
        {
            // Still returns the transform after this component is destroyed, because m_gameObject
            // is kept; Unity throws a MissingReferenceException when a destroyed component is
            // accessed.
            get { return m_gameObject.transform; }
        }

        internal override string GetName()
        {
            return m_gameObject.name;
        }

        internal override void SetName(string value)
        {
            m_gameObject.name = value;
        }

        public string tag
        {
            get { return m_gameObject.tag; }
            set { m_gameObject.tag = value; }
        }

        public bool CompareTag(string value)
        {
            // A tag that is not defined simply compares unequal here, with no error, unlike Unity,
            // which logs an error for a tag missing from the tag manager.
            return m_gameObject.tag == value;
        }

        public T GetComponent<T>()
        {
            return m_gameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return m_gameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return m_gameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_gameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return m_gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return m_gameObject.GetComponentInParent<T>();
        }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (value == m_enabled)
                {
                    return;
                }
                m_enabled = value;
                if (m_awakened && m_gameObject.m_inScene && m_gameObject.activeInHierarchy)
                {
                    if (value)
                    {
                        Lifecycle.EnableComponent(this);
                    }
                    else
                    {
                        Messages.Invoke(this, "OnDisable");
                    }
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_enabled && m_gameObject.activeInHierarchy && m_awakened; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!m_gameObject.activeInHierarchy)
            {
                Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutines.Start(this, routine);
        }
    }
}
