// Stand-in for TypeSafe's resource handles (IResource, Resource<T>, PrefabResource): thin wrappers over Resources.Load.
using System;

namespace TypeSafe
{
    public interface IResource
    {
        void Unload();
    }

    public class Resource<T> : IResource where T : UnityEngine.Object
    {
        private readonly string m_name;
        private readonly string m_path;

        public Resource(string name, string path)
        {
            m_name = name;
            m_path = path;
        }

        public string Name { get { return m_name; } }
        public string Path { get { return m_path; } }

        public T Load()
        {
            return UnityEngine.Resources.Load<T>(m_path);
        }

        public void Unload()
        {
            // The engine stand-in keeps one cached instance per path; there is nothing to release here.
        }

        public override string ToString()
        {
            return m_path;
        }
    }

    public class PrefabResource : Resource<UnityEngine.GameObject>
    {
        public PrefabResource(string name, string path) : base(name, path)
        {
        }

        public UnityEngine.GameObject Instantiate()
        {
            return UnityEngine.Object.Instantiate(Load());
        }
    }
}
