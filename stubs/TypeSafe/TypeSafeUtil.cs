// Stand-in for TypeSafe's TypeSafeUtil: filtering and unloading lists of resources.
using System.Collections.Generic;

namespace TypeSafe
{
    public static class TypeSafeUtil
    {
        public static List<Resource<T>> GetResourcesOfType<T>(IList<IResource> resources) where T : UnityEngine.Object
        {
            List<Resource<T>> found = new List<Resource<T>>();
            foreach (IResource resource in resources)
            {
                Resource<T> typed = resource as Resource<T>;
                if (typed != null)
                {
                    found.Add(typed);
                }
            }
            return found;
        }

        public static void UnloadAll(IList<IResource> resources)
        {
            foreach (IResource resource in resources)
            {
                resource.Unload();
            }
        }
    }
}
