// Stand-in for UnityEngine's script attributes and ISerializationCallbackReceiver (markers only; RequireComponent keeps its types).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public Type m_Type1;
        public Type m_Type2;

        public RequireComponent(params Type[] types)
        {
            m_Type0 = types.Length > 0 ? types[0] : null;
            m_Type1 = types.Length > 1 ? types[1] : null;
            m_Type2 = types.Length > 2 ? types[2] : null;
        }
    }

    /// <summary>Editor serialization hooks; nothing here serializes, so they are not called.</summary>
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }
}
