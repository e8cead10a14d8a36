using System;
using System.Linq;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>
    /// Repeatable random values: each is determined by a seed and an index, and the arrays hold
    /// the values of indices 0 to n-1.
    /// </summary>
    public static class RandomOperations
    {
        private static ulong Seed(int seed)
        {
            return unchecked((ulong)(uint)seed);
        }

        private static ulong Index(int index)
        {
            return unchecked((ulong)(uint)index);
        }

        /// <summary>A float in [0, 1).</summary>
        public static float RandFloat(int seed, int index)
        {
            return Util.Random.GetFloat(Seed(seed), Index(index));
        }

        /// <summary>Any int.</summary>
        public static int RandInt(int seed, int index)
        {
            return Util.Random.GetInt(Seed(seed), Index(index));
        }

        /// <summary>A float in [min, max).</summary>
        public static float Random_Float_in_Range(int seed, int index, float min, float max)
        {
            return min + (max - min) * RandFloat(seed, index);
        }

        /// <summary>An int in [min, max); min when the range is empty.</summary>
        public static int Random_Integer_in_Range(int seed, int index, int min, int max)
        {
            if (max <= min) return min;
            var range = (ulong)((long)max - min);
            return (int)(min + (long)(Util.Random.GetULong(Seed(seed), Index(index)) % range));
        }

        /// <summary>True with the probability bias: 0 never, 1 always.</summary>
        public static bool Random_Boolean_with_Bias(int seed, int index, float bias)
        {
            return RandFloat(seed, index) < bias;
        }

        public static bool Random_Boolean(int seed, int index)
        {
            return Random_Boolean_with_Bias(seed, index, 0.5f);
        }

        public static IArray<float> Array_of_Random_Floats(int seed, int n)
        {
            return ImmutableArray.Range(n).Select(i => RandFloat(seed, i)).ToIArray();
        }

        public static IArray<float> Array_of_Random_Floats_in_Range(int seed, int n, float min, float max)
        {
            return ImmutableArray.Range(n).Select(i => Random_Float_in_Range(seed, i, min, max)).ToIArray();
        }

        /// <summary>Vectors with components in [0, 1); vector i uses the indices 3i, 3i+1 and 3i+2.</summary>
        public static IArray<Vector3> Array_of_Random_Vectors(int seed, int n)
        {
            return Array_of_Random_Vectors_in_Range(seed, n, Vector3.Zero, Vector3.One);
        }

        public static IArray<Vector3> Array_of_Random_Vectors_in_Range(int seed, int n, Vector3 min, Vector3 max)
        {
            return ImmutableArray.Range(n).Select(i => new Vector3(
                Random_Float_in_Range(seed, i * 3, min.X, max.X),
                Random_Float_in_Range(seed, i * 3 + 1, min.Y, max.Y),
                Random_Float_in_Range(seed, i * 3 + 2, min.Z, max.Z))).ToIArray();
        }

        public static IArray<int> Array_of_Random_Integers(int seed, int n)
        {
            return ImmutableArray.Range(n).Select(i => RandInt(seed, i)).ToIArray();
        }

        public static IArray<int> Array_of_Random_Integers_in_Range(int seed, int n, int min, int max)
        {
            return ImmutableArray.Range(n).Select(i => Random_Integer_in_Range(seed, i, min, max)).ToIArray();
        }

        public static IArray<bool> Array_of_Random_Booleans_with_Bias(int seed, int n, float bias)
        {
            return ImmutableArray.Range(n).Select(i => Random_Boolean_with_Bias(seed, i, bias)).ToIArray();
        }

        public static IArray<bool> Array_of_Random_Booleans(int seed, int n)
        {
            return Array_of_Random_Booleans_with_Bias(seed, n, 0.5f);
        }

        /// <summary>
        /// A random cyclic permutation (Sattolo's algorithm): with two or more elements, no element
        /// stays in its place.
        /// </summary>
        public static IArray<T> Shuffle_Array<T>(int seed, IArray<T> array)
        {
            var items = array.ToArray();
            for (var i = items.Length - 1; i > 0; --i)
            {
                var j = Random_Integer_in_Range(seed, i, 0, i);
                var t = items[i];
                items[i] = items[j];
                items[j] = t;
            }
            return items.ToIArray();
        }
    }
}
