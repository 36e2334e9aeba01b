// Stand-in for FullInspector's base classes and attributes: plain Unity bases, the engine serializes their fields.
using System;

namespace FullInspector
{
    public abstract class BaseBehavior : UnityEngine.MonoBehaviour
    {
        // FullInspector restores its own serialized state here; the engine stand-in already did.
        protected virtual void Awake()
        {
        }

        protected virtual void OnValidate()
        {
        }
    }

    public abstract class BaseScriptableObject : UnityEngine.ScriptableObject
    {
    }

    // A plain serializable object nested inside a behaviour's or asset's data.
    [Serializable]
    public abstract class BaseObject
    {
    }

    // Marks a method the inspector shows as a button; nothing here reads it.
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class InspectorButtonAttribute : Attribute
    {
    }
}

namespace FullSerializer
{
    // The namespace is named by the game's `using` lines only.
    internal static class FullSerializerNamespace
    {
    }
}
