/*
 * Serializable min/max pairs that return a random value within their bounds. The constructors take
 * max before min.
 */
using System;
using UnityEngine;

namespace RangeUtils
{
    [Serializable]
    public class FloatRange
    {
        public float max;
        public float min;

        public FloatRange(float max, float min)
        {
            this.max = max;
            this.min = min;
        }

        /// <summary>
        /// The float overload of Random.Range includes max, so min 1 and max 2 can return exactly
        /// 2.
        /// </summary>
        public float Random => UnityEngine.Random.Range(min, max);

    }
    [Serializable]
    public class IntRange
    {
        public int max;
        public int min;

        public IntRange(int max, int min)
        {
            this.max = max;
            this.min = min;
        }

        /// <summary>
        /// The int overload of Random.Range excludes max, so min 1 and max 4 returns only 1, 2 or
        /// 3.
        /// </summary>
        public int Random => UnityEngine.Random.Range(min, max);

    }
}
