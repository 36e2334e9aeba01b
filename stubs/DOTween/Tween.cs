// Stand-in for DOTween's tween types (Tween, Tweener, Sequence): real interpolation over scaled or unscaled frame time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        public bool isBackwards;

        internal object target;
        internal float delay;
        internal float duration;
        internal Ease easeType;
        internal bool isIndependentUpdate;
        internal bool autoKill = true;
        internal TweenCallback onComplete;
        internal bool active = true;
        internal bool isPlaying = true;
        internal bool startupDone;
        internal double elapsedDelay;
        internal double position;

        // Applies the state at the given time (0..duration) of this tween's own timeline.
        internal abstract void Goto(double time);

        internal bool TargetDestroyed
        {
            get { return target is UnityEngine.Object unityObject && unityObject == null; }
        }

        // Advances the tween by one frame's time.
        internal void Step(double deltaTime)
        {
            if (!active || !isPlaying)
            {
                return;
            }
            if (TargetDestroyed)
            {
                Kill();
                return;
            }
            if (!isBackwards && elapsedDelay < delay)
            {
                elapsedDelay += deltaTime;
                if (elapsedDelay < delay)
                {
                    return;
                }
                deltaTime = elapsedDelay - delay;
            }
            position += isBackwards ? -deltaTime : deltaTime;
            if (!isBackwards && position >= duration - 1e-6)
            {
                position = duration;
                Goto(duration);
                isPlaying = false;
                onComplete?.Invoke();
                if (autoKill)
                {
                    Kill();
                }
            }
            else if (isBackwards && position <= 0)
            {
                position = 0;
                Goto(0);
                isPlaying = false;
            }
            else
            {
                Goto(position);
            }
        }

        internal virtual void Kill()
        {
            active = false;
            isPlaying = false;
        }

        internal void Restart(bool includeDelay)
        {
            if (!active)
            {
                return;
            }
            isBackwards = false;
            position = 0;
            elapsedDelay = includeDelay ? 0 : delay;
            if (startupDone)
            {
                Goto(0);
            }
            isPlaying = true;
        }
    }

    public class Tweener : Tween
    {
        // Reads the start value (and any value fixed at start-up) when the tween first runs.
        internal Action startup;
        // Sets the target from an eased fraction (may leave 0..1 for overshooting eases).
        internal Action<float> setEased;

        internal Tweener(object target, float duration)
        {
            this.target = target;
            this.duration = duration;
            easeType = Ease.OutQuad;
            TweenManager.Add(this);
        }

        internal override void Goto(double time)
        {
            if (TargetDestroyed)
            {
                return;
            }
            if (!startupDone)
            {
                startupDone = true;
                startup();
            }
            float fraction = duration > 0 ? (float)(time / duration) : 1f;
            setEased(Easing.Evaluate(easeType, fraction));
        }

        // Makes a tweener that goes from the getter's value at start-up to endValue.
        internal static Tweener Create<T>(object target, Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            T startValue = default(T);
            Tweener tweener = new Tweener(target, duration);
            tweener.startup = () => startValue = getter();
            tweener.setEased = fraction => setter(lerp(startValue, endValue, fraction));
            return tweener;
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<Tween> m_children = new List<Tween>();
        readonly List<double> m_starts = new List<double>();

        internal Sequence()
        {
            easeType = Ease.Linear;
            TweenManager.Add(this);
        }

        /// <summary>
        /// Unlike DOTween, which refuses to add to a sequence once it has started, this stub adds
        /// at any time.
        /// </summary>
        internal void Add(double atPosition, Tween tween)
        {
            TweenManager.Remove(tween);
            m_children.Add(tween);
            m_starts.Add(atPosition);
            duration = Math.Max(duration, (float)(atPosition + tween.delay + tween.duration));
        }

        internal override void Goto(double time)
        {
            startupDone = true;
            float fraction = duration > 0 ? (float)(time / duration) : 1f;
            double easedTime = duration * Easing.Evaluate(easeType, fraction);
            for (int i = 0; i < m_children.Count; i++)
            {
                Tween child = m_children[i];
                double local = easedTime - m_starts[i] - child.delay;
                if (local < 0 && !child.startupDone)
                {
                    continue;
                }
                local = Math.Min(Math.Max(local, 0), child.duration);
                bool wasAtEnd = child.startupDone && child.position >= child.duration;
                child.position = local;
                child.Goto(local);
                if (!wasAtEnd && local >= child.duration)
                {
                    child.onComplete?.Invoke();
                }
            }
        }

        internal override void Kill()
        {
            base.Kill();
            foreach (Tween child in m_children)
            {
                child.Kill();
            }
        }
    }

    // Keeps the running tweens and advances them once per engine frame.
    internal static class TweenManager
    {
        static readonly List<Tween> s_tweens = new List<Tween>();
        static bool s_hooked;

        internal static void Add(Tween tween)
        {
            if (!s_hooked)
            {
                s_hooked = true;
                EngineLoop.FrameUpdate += Update;
            }
            s_tweens.Add(tween);
        }

        internal static void Remove(Tween tween)
        {
            s_tweens.Remove(tween);
        }

        static void Update()
        {
            // Only Time.timeScale affects these frame times here; DOTween also scales them by the
            // global DOTween.timeScale and by each tween's own timeScale, which this stub does not
            // have.
            double scaled = Time.deltaTime;
            double unscaled = Time.unscaledDeltaTime;
            foreach (Tween tween in s_tweens.ToArray())
            {
                try
                {
                    tween.Step(tween.isIndependentUpdate ? unscaled : scaled);
                }
                catch (Exception exception)
                {
                    // Like DOTween's safe mode: a failing tween is logged and killed, the rest go on.
                    Debug.Log("DOTween: a tween failed and was killed: " + exception);
                    tween.Kill();
                }
            }
            s_tweens.RemoveAll(tween => !tween.active);
        }
    }
}
