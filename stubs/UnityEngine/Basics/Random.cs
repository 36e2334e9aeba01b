// Stand-in for UnityEngine's Random (a seedable pseudo-random source; not Unity's exact sequence).
using System;

namespace UnityEngine
{
    public static class Random
    {
        static int s_seed = Environment.TickCount;
        static System.Random s_random = new System.Random(s_seed);

        public static int seed
        {
            get { return s_seed; }
            set { InitState(value); }
        }

        public static void InitState(int seed)
        {
            s_seed = seed;
            s_random = new System.Random(seed);
        }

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

        /// <summary>An int in min..max-1 (max excluded); min when the range is empty.</summary>
        public static int Range(int min, int max)
        {
            if (max > min)
            {
                return min + (int)(s_random.NextDouble() * ((long)max - min));
            }
            if (max < min)
            {
                return max + 1 + (int)(s_random.NextDouble() * ((long)min - max));
            }
            return min;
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

        /// <summary>A point uniformly on the sphere of radius 1.</summary>
        public static Vector3 onUnitSphere
        {
            get
            {
                double z = s_random.NextDouble() * 2.0 - 1.0;
                double angle = s_random.NextDouble() * 2.0 * Math.PI;
                double ring = Math.Sqrt(1.0 - z * z);
                return new Vector3((float)(ring * Math.Cos(angle)), (float)(ring * Math.Sin(angle)), (float)z);
            }
        }

        /// <summary>A point uniformly inside the sphere of radius 1.</summary>
        public static Vector3 insideUnitSphere
        {
            get { return onUnitSphere * (float)Math.Pow(s_random.NextDouble(), 1.0 / 3.0); }
        }
    }
}
