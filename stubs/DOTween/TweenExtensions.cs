// Stand-in for DOTween's settings and control extension methods on tweens and sequences.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.easeType = ease;
            return tween;
        }

        public static T SetDelay<T>(this T tween, float delay) where T : Tween
        {
            tween.delay = delay;
            return tween;
        }

        // true runs the tween on unscaled time, so it ignores Time.timeScale.
        public static T SetUpdate<T>(this T tween, bool isIndependentUpdate) where T : Tween
        {
            tween.isIndependentUpdate = isIndependentUpdate;
            return tween;
        }

        public static T SetAutoKill<T>(this T tween, bool autoKillOnCompletion) where T : Tween
        {
            tween.autoKill = autoKillOnCompletion;
            return tween;
        }

        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }

        public static Sequence Insert(this Sequence sequence, float atPosition, Tween tween)
        {
            sequence.Add(atPosition, tween);
            return sequence;
        }
    }

    public static class TweenExtensions
    {
        /// <summary>
        /// DOTween's Kill also takes a complete flag that sends the tween to its end and fires its
        /// completion before killing it; this stub has no such flag and only stops the tween where
        /// it is.
        /// </summary>
        public static void Kill(this Tween tween)
        {
            tween.Kill();
        }

        public static bool IsPlaying(this Tween tween)
        {
            return tween.active && tween.isPlaying;
        }

        public static T Pause<T>(this T tween) where T : Tween
        {
            tween.isPlaying = false;
            return tween;
        }

        public static void Flip(this Tween tween)
        {
            tween.isBackwards = !tween.isBackwards;
        }

        public static void Restart(this Tween tween, bool includeDelay = true)
        {
            tween.Restart(includeDelay);
        }

        public static void PlayBackwards(this Tween tween)
        {
            tween.isBackwards = true;
            tween.isPlaying = tween.active && tween.position > 0;
        }
    }
}
