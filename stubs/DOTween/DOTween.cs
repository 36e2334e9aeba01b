// Stand-in for DOTween's static entry point, its getter/setter delegates and its settings asset.
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T newValue);

    // The settings asset named by SRResources; it holds nothing the game reads.
    public class DOTweenSettings : UnityEngine.ScriptableObject
    {
    }
}

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Tweener.Create(null, () => getter(), value => setter(value), endValue, duration, (from, to, t) => from + (to - from) * t);
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }
    }
}
