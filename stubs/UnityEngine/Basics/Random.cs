// Stand-in for UnityEngine's Random (a seedable pseudo-random source; not Unity's exact sequence).
using System;

namespace UnityEngine
{
    public static class Random
    {
        static int s_seed = Environment.TickCount;
        static System.Random s_random = new System.Random(s_seed);

        /// <summary>A float in 0..1, both ends included.</summary>
        public static float value
        {
            get { return (float)(s_random.Next(0x1000000 + 1) / (double)0x1000000); }
        }

        /// <summary>A float in min..max, both ends included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        /// <summary>A point uniformly inside the circle of radius 1.</summary>
        public static Vector2 insideUnitCircle
        {
            get
            {
                double angle = s_random.NextDouble() * 2.0 * Math.PI;
                double radius = Math.Sqrt(s_random.NextDouble());
                return new Vector2((float)(Math.Cos(angle) * radius), (float)(Math.Sin(angle) * radius));
            }
        }
    }
}
