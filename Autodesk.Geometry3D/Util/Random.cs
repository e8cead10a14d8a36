namespace Autodesk.Geometry3D.Util
{
    /// <summary>
    /// Stateless pseudo-random numbers: the value is a hash of a (seed, index) pair, so the same
    /// pair always gives the same value and any element can be computed on its own.
    /// </summary>
    public static class Random
    {
        /// <summary>A 64-bit hash of the pair (SplitMix64 finaliser over both words).</summary>
        public static ulong GetULong(ulong seed, ulong index)
        {
            var z = Mix(seed + 0x9E3779B97F4A7C15UL) ^ (index * 0xD1B54A32D192ED03UL);
            return Mix(z + 0x9E3779B97F4A7C15UL);
        }

        private static ulong Mix(ulong z)
        {
            z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
            z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
            return z ^ (z >> 31);
        }

        /// <summary>A float in [0, 1).</summary>
        public static float GetFloat(ulong seed, ulong index)
        {
            // 24 bits fit a float's mantissa exactly, so the result never rounds up to 1.
            return (GetULong(seed, index) >> 40) / 16777216f;
        }

        public static int GetInt(ulong seed, ulong index)
        {
            return unchecked((int)(GetULong(seed, index) >> 32));
        }
    }
}
