// Stand-in for DOTween's Ease enum and its easing curves.
using System;

namespace DG.Tweening
{
    /// <summary>
    /// Names the easing curves this stub supports, fewer than DOTween's Ease, which also has
    /// quartic, quintic, circular, in-bounce and in-elastic curves among others, so members after
    /// InOutCubic carry other numbers than DOTween's.
    /// </summary>
    public enum Ease
    {
        Unset,
        Linear,
        InSine,
        OutSine,
        InOutSine,
        InQuad,
        OutQuad,
        InOutQuad,
        InCubic,
        OutCubic,
        InOutCubic,
        InExpo,
        OutExpo,
        InBack,
        OutBack,
        InOutBack,
        OutBounce,
        OutElastic
    }

    internal static class Easing
    {
        const double Overshoot = 1.70158;

        // Maps a time fraction (0..1) to an eased fraction; unknown eases use OutQuad, DOTween's default.
        internal static float Evaluate(Ease ease, float fraction)
        {
            if (fraction <= 0f)
            {
                return 0f;
            }
            if (fraction >= 1f)
            {
                return 1f;
            }
            double t = fraction;
            double u = 1 - t;
            switch (ease)
            {
                case Ease.Linear: return fraction;
                case Ease.InSine: return (float)(1 - Math.Cos(t * Math.PI / 2));
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return (float)((1 - Math.Cos(t * Math.PI)) / 2);
                case Ease.InQuad: return (float)(t * t);
                case Ease.InOutQuad: return (float)(t < 0.5 ? 2 * t * t : 1 - 2 * u * u);
                case Ease.InCubic: return (float)(t * t * t);
                case Ease.OutCubic: return (float)(1 - u * u * u);
                case Ease.InOutCubic: return (float)(t < 0.5 ? 4 * t * t * t : 1 - 4 * u * u * u);
                case Ease.InExpo: return (float)Math.Pow(2, 10 * t - 10);
                case Ease.OutExpo: return (float)(1 - Math.Pow(2, -10 * t));
                case Ease.InBack: return (float)(t * t * ((Overshoot + 1) * t - Overshoot));
                case Ease.OutBack: return (float)(1 - u * u * ((Overshoot + 1) * u - Overshoot));
                case Ease.InOutBack:
                {
                    double s = Overshoot * 1.525;
                    double a = 2 * t;
                    double b = 2 * t - 2;
                    return (float)(t < 0.5 ? a * a * ((s + 1) * a - s) / 2 : (b * b * ((s + 1) * b + s) + 2) / 2);
                }
                case Ease.OutBounce: return (float)Bounce(t);
                case Ease.OutElastic: return (float)(Math.Pow(2, -10 * t) * Math.Sin((10 * t - 0.75) * (2 * Math.PI / 3)) + 1);
                default: return (float)(1 - u * u);
            }
        }

        static double Bounce(double t)
        {
            const double n = 7.5625;
            const double d = 2.75;
            if (t < 1 / d)
            {
                return n * t * t;
            }
            if (t < 2 / d)
            {
                t -= 1.5 / d;
                return n * t * t + 0.75;
            }
            if (t < 2.5 / d)
            {
                t -= 2.25 / d;
                return n * t * t + 0.9375;
            }
            t -= 2.625 / d;
            return n * t * t + 0.984375;
        }
    }
}
