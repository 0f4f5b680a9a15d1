#region Using Statements
using System;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// A static class that contains commonly used randomisation 
    /// functions, so we don't have to jump through hoops to
    /// randomise things the way we want.
    /// </summary>
    static class RandomHelper
    {
        /// <summary>
        /// The Random object used by the class.
        /// </summary>
        private static Random Random;


        /// <summary>
        /// Initialises a static instance of the RandomHelper class.
        /// </summary>
        static RandomHelper()
        {
            // Seeded from the tick count, so each run gives a different sequence and runs cannot
            // be replayed from a fixed seed.
            Random = new Random(Environment.TickCount);
        }


        /// <summary>
        /// Returns a pseudorandom integer.
        /// </summary>
        public static int NextInt()
        {
            return Random.Next();
        }

        /// <summary>
        /// Returns a pseudorandom integer in the range [0, max).
        /// </summary>
        public static int NextInt(int max)
        {
            return Random.Next(max);
        }

        /// <summary>
        /// Returns a pseudorandom integer in the range [min, max). 
        /// </summary>
        public static int NextInt(int min, int max)
        {
            return Random.Next(min, max);
        }


        /// <summary>
        /// Returns a pseudorandom float in the range [0, 1).
        /// </summary>
        public static float NextFloat()
        {
            return (float)Random.NextDouble();
        }

        /// <summary>
        /// Returns a pseudorandom float in the range [0, max).
        /// </summary>
        public static float NextFloat(float max)
        {
            // With max = 10 the result lies in [0, 10); a negative max gives (max, 0].
            return max * NextFloat();
        }

        /// <summary>
        /// Returns a pseudorandom float in the range [min, max).
        /// </summary>
        public static float NextFloat(float min, float max)
        {
            // With min = 2 and max = 5: 3 * r + 2, so r = 0.5 gives 3.5.
            return (max - min) * NextFloat() + min;
        }


        /// <summary>
        /// Returns a pseudorandom bool.
        /// </summary>
        public static bool NextBool()
        {
            // NextInt(2) gives 0 or 1, so each result has an even chance.
            return NextInt(2) == 1;
        }


        /// <summary>
        /// Returns a pseudorandom float in the range (value - value * variation, value + variation * value).
        /// </summary>
        public static float Variation(float value, float variation)
        {
            // With value = 100 and variation = 0.2 the range is [80, 120). A negative value
            // reverses the two ends.
            float min = value - variation * value;
            float max = value + variation * value;

            return NextFloat(min, max);
        }


        /// <summary>
        /// Returns one of the arguments, each equally likely. An empty list makes NextInt(0) return
        /// 0, and indexing then throws.
        /// </summary>
        public static int Choose(params int[] values)
        {
            int index = NextInt(values.Length);
            return values[index];
        }

        public static float Choose(params float[] values)
        {
            int index = NextInt(values.Length);
            return values[index];
        }

        public static T Choose<T>(params T[] values)
        {
            int index = NextInt(values.Length);
            return values[index];
        }
    }
}
