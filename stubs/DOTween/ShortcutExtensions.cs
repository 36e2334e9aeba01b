// Stand-in for DOTween's shortcut extension methods on engine components (the tween's target is the component).
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Gives the DOTween shortcuts the game calls on transforms, rect transforms, UI graphics,
    /// canvas groups, cameras and rigidbodies, each building a Tweener whose target is the
    /// component. DOTween's own move, anchor-position and size-delta shortcuts take an optional
    /// snapping flag that these signatures leave out, so no tween here rounds its values.
    /// </summary>
    public static class ShortcutExtensions
    {
        // Transform

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return Tweener.Create(target, () => target.position, value => target.position = value, endValue, duration, LerpVector3);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Tweener.Create(target, () => target.localScale, value => target.localScale = value, endValue, duration, LerpVector3);
        }

        // Turns the shortest way on each Euler axis to the given angles.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            // Takes no RotateMode, unlike DOTween's DORotate on transforms and rigidbodies, so
            // other rotate modes cannot be asked for.
            return RotateEuler(target, () => target.rotation, value => target.rotation = value, () => endValue, duration);
        }

        public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            return Tweener.Create(target, () => target.rotation, value => target.rotation = value, endValue, duration, Slerp);
        }

        // The end rotation looks from the transform's position at start-up towards the given point.
        public static Tweener DOLookAt(this Transform target, Vector3 towards, float duration)
        {
            // DOTween's DOLookAt also takes an axis constraint and an up vector; here the up is
            // always Vector3.up.
            return RotateEuler(target, () => target.rotation, value => target.rotation = value,
                () => Quaternion.LookRotation(towards - target.position, Vector3.up).eulerAngles, duration);
        }

        // RectTransform

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            return Tweener.Create(target, () => target.anchoredPosition, value => target.anchoredPosition = value, endValue, duration, LerpVector2);
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
        {
            return Tweener.Create(target, () => target.anchoredPosition.x,
                value => target.anchoredPosition = new Vector2(value, target.anchoredPosition.y), endValue, duration, LerpFloat);
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration)
        {
            return Tweener.Create(target, () => target.sizeDelta, value => target.sizeDelta = value, endValue, duration, LerpVector2);
        }

        // UI

        // Tweens only the alpha; the colour's other channels are kept as they are at each step.
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return Tweener.Create(target, () => target.color.a,
                value => { Color color = target.color; target.color = new Color(color.r, color.g, color.b, value); },
                endValue, duration, LerpFloat);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Tweener.Create(target, () => target.alpha, value => target.alpha = value, endValue, duration, LerpFloat);
        }

        // Camera and Rigidbody

        public static Tweener DOFieldOfView(this Camera target, float endValue, float duration)
        {
            return Tweener.Create(target, () => target.fieldOfView, value => target.fieldOfView = value, endValue, duration, LerpFloat);
        }

        public static Tweener DOMove(this Rigidbody target, Vector3 endValue, float duration)
        {
            return Tweener.Create(target, () => target.position, value => target.MovePosition(value), endValue, duration, LerpVector3);
        }

        public static Tweener DORotate(this Rigidbody target, Vector3 endValue, float duration)
        {
            return RotateEuler(target, () => target.rotation, value => target.MoveRotation(value), () => endValue, duration);
        }

        // Helpers

        static Tweener RotateEuler(object target, Func<Quaternion> getter, Action<Quaternion> setter, Func<Vector3> endAtStartup, float duration)
        {
            Vector3 start = Vector3.zero;
            Vector3 change = Vector3.zero;
            Tweener tweener = new Tweener(target, duration);
            tweener.startup = () =>
            {
                start = getter().eulerAngles;
                Vector3 end = endAtStartup();
                change = new Vector3(ShortestAngle(end.x - start.x), ShortestAngle(end.y - start.y), ShortestAngle(end.z - start.z));
            };
            tweener.setEased = fraction => setter(Quaternion.Euler(
                start.x + change.x * fraction, start.y + change.y * fraction, start.z + change.z * fraction));
            return tweener;
        }

        static float ShortestAngle(float degrees)
        {
            degrees %= 360f;
            if (degrees > 180f)
            {
                degrees -= 360f;
            }
            else if (degrees < -180f)
            {
                degrees += 360f;
            }
            return degrees;
        }

        static float LerpFloat(float from, float to, float t)
        {
            return from + (to - from) * t;
        }

        static Vector2 LerpVector2(Vector2 from, Vector2 to, float t)
        {
            return new Vector2(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t);
        }

        static Vector3 LerpVector3(Vector3 from, Vector3 to, float t)
        {
            return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
        }

        // Spherical interpolation along the shorter arc; t outside 0..1 keeps going for overshooting eases.
        static Quaternion Slerp(Quaternion from, Quaternion to, float t)
        {
            double dot = from.x * to.x + from.y * to.y + from.z * to.z + from.w * to.w;
            double sign = 1;
            if (dot < 0)
            {
                dot = -dot;
                sign = -1;
            }
            double weightFrom;
            double weightTo;
            if (dot > 0.9995)
            {
                weightFrom = 1 - t;
                weightTo = t;
            }
            else
            {
                double angle = Math.Acos(dot);
                double sin = Math.Sin(angle);
                weightFrom = Math.Sin((1 - t) * angle) / sin;
                weightTo = Math.Sin(t * angle) / sin;
            }
            weightTo *= sign;
            double x = from.x * weightFrom + to.x * weightTo;
            double y = from.y * weightFrom + to.y * weightTo;
            double z = from.z * weightFrom + to.z * weightTo;
            double w = from.w * weightFrom + to.w * weightTo;
            double length = Math.Sqrt(x * x + y * y + z * z + w * w);
            return new Quaternion((float)(x / length), (float)(y / length), (float)(z / length), (float)(w / length));
        }
    }
}
