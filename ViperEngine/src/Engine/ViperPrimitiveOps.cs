using System;
using System.Linq;
using System.Threading.Tasks;
using Autodesk.Sequences;

namespace ViperEngine
{
    /// <summary>
    /// The engine's own operators on arrays. Every public static method here becomes an operator
    /// (RegisterPrimitiveOperators); the arithmetic, comparison and branching operators are
    /// ViperOperatorOp instances, since they apply to any type that defines them.
    /// </summary>
    public static class ViperPrimitiveOps
    {
        public static class ArrayOps
        {
            /// <summary>
            /// Wraps an index into 0..count-1, negative indices counting from the end: with count 3,
            /// -1 gives 2 and 4 gives 1.
            /// </summary>
            public static int Cycle_Index(int index, int count)
            {
                if (count <= 0)
                {
                    throw new ViperInvalidArgumentException("Cycle_Index needs a positive count, got " + count);
                }
                return ((index % count) + count) % count;
            }

            /// <summary>
            /// Running sums: [1, 3, 2] gives [1, 4, 6].
            /// </summary>
            public static IArray<float> Partial_Sums(IArray<float> values)
            {
                var sums = new float[values.Count];
                var total = 0.0f;
                for (var i = 0; i < sums.Length; i++)
                {
                    total += values[i];
                    sums[i] = total;
                }
                return ImmutableArray.Create(sums);
            }

            /// <summary>
            /// Applies the function to every element on the thread pool; the results keep the
            /// order of the input.
            /// </summary>
            [NotMappable]
            public static IArray<U> ParallelMap<T, U>(IArray<T> values, Func<T, U> function)
            {
                var results = new U[values.Count];
                Parallel.For(0, results.Length, i => results[i] = function(values[i]));
                return ImmutableArray.Create(results);
            }

            /// <summary>
            /// The integers 0..count-1.
            /// </summary>
            public static IArray<int> Range(int count)
            {
                if (count < 0)
                {
                    throw new ViperInvalidArgumentException("Range needs a count of zero or more, got " + count);
                }
                return ImmutableArray.Range(count);
            }

            [NotMappable]
            public static int Count<T>(IArray<T> values)
            {
                return values.Count;
            }

            /// <summary>
            /// The index of the last element; -1 for an empty array.
            /// </summary>
            [NotMappable]
            public static int LastIndex<T>(IArray<T> values)
            {
                return values.Count - 1;
            }

            [NotMappable]
            public static T At<T>(IArray<T> values, int index)
            {
                if (index < 0 || index >= values.Count)
                {
                    throw new ViperInvalidArgumentException(string.Format("Index {0} is outside the array of {1} elements", index, values.Count));
                }
                return values[index];
            }
        }
    }
}
