using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Autodesk.Sequences
{
    /// <summary>
    /// A read-only, indexable sequence of known length.
    /// </summary>
    public interface IArray<T> : IEnumerable<T>
    {
        int Count { get; }
        T this[int n] { get; }
    }

    /// <summary>
    /// An array whose elements are computed on demand from their index.
    /// Select, Range and Repeat give these lazy views; ToIArray stores the values.
    /// </summary>
    public sealed class FunctionalArray<T> : IArray<T>
    {
        private readonly Func<int, T> _func;

        public FunctionalArray(int count, Func<int, T> func)
        {
            if (count < 0) throw new ArgumentOutOfRangeException(nameof(count));
            Count = count;
            _func = func;
        }

        public int Count { get; }

        public T this[int n]
        {
            get
            {
                if ((uint)n >= (uint)Count) throw new IndexOutOfRangeException();
                return _func(n);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (var i = 0; i < Count; ++i)
                yield return _func(i);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// An array backed by its own copy of the values.
    /// </summary>
    public sealed class StoredArray<T> : IArray<T>
    {
        private readonly T[] _data;

        internal StoredArray(T[] data)
        {
            _data = data;
        }

        public int Count => _data.Length;

        public T this[int n] => _data[n];

        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)_data).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _data.GetEnumerator();
    }

    /// <summary>
    /// Creation and transformation of immutable arrays.
    /// </summary>
    public static class ImmutableArray
    {
        public static IArray<T> Create<T>(params T[] values)
        {
            return new StoredArray<T>(values == null ? new T[0] : (T[])values.Clone());
        }

        public static IArray<T> Create<T>(IEnumerable<T> values)
        {
            return new StoredArray<T>(values == null ? new T[0] : values.ToArray());
        }

        public static IArray<T> Nil<T>()
        {
            return new StoredArray<T>(new T[0]);
        }

        public static IArray<int> Range(int count)
        {
            return new FunctionalArray<int>(count, i => i);
        }

        public static IArray<int> Range(int start, int count)
        {
            return new FunctionalArray<int>(count, i => start + i);
        }

        /// <summary>
        /// count evenly spaced values from start to end, both included; a single value is end.
        /// </summary>
        public static IArray<float> RangeInclusiveFloat(int count, float start, float end)
        {
            if (start == end) throw new ArgumentException("The range start and end must differ.");
            if (count < 0) throw new ArgumentOutOfRangeException(nameof(count));
            if (count == 1) return Create(end);
            var step = (end - start) / (count - 1);
            return new FunctionalArray<float>(count, i => i == count - 1 ? end : start + step * i);
        }

        /// <summary>
        /// count evenly spaced values from start up to, but not including, end.
        /// </summary>
        public static IArray<float> RangeExclusiveFloat(int count, float start, float end)
        {
            if (start == end) throw new ArgumentException("The range start and end must differ.");
            if (count < 0) throw new ArgumentOutOfRangeException(nameof(count));
            var step = (end - start) / count;
            return new FunctionalArray<float>(count, i => start + step * i);
        }

        /// <summary>
        /// Computes every element at once, in parallel, and stores the results.
        /// </summary>
        public static IArray<U> ParallelSelect<T, U>(this IArray<T> self, Func<T, U> func)
        {
            var result = new U[self.Count];
            Parallel.For(0, result.Length, i => result[i] = func(self[i]));
            return new StoredArray<U>(result);
        }

        public static IArray<T> Repeat<T>(this T value, int count)
        {
            return new FunctionalArray<T>(count, i => value);
        }

        public static IArray<int> Indices<T>(this IArray<T> self)
        {
            return Range(self.Count);
        }

        public static IArray<T> Concat<T>(this IArray<T> self, IArray<T> other)
        {
            var n = self.Count;
            return new FunctionalArray<T>(n + other.Count, i => i < n ? self[i] : other[i - n]);
        }

        public static List<T> ToList<T>(this IArray<T> self)
        {
            return new List<T>(self);
        }

        public static IArray<T> ToIArray<T>(this IEnumerable<T> self)
        {
            return new StoredArray<T>(self.ToArray());
        }

        public static IEnumerable<T> ToEnumerable<T>(this IArray<T> self)
        {
            return self;
        }

        public static bool IsEmpty<T>(this IArray<T> self)
        {
            return self.Count == 0;
        }

        /// <summary>
        /// The index of the first element that satisfies the predicate, or -1.
        /// </summary>
        public static int IndexOf<T>(this IArray<T> self, Func<T, bool> predicate)
        {
            for (var i = 0; i < self.Count; ++i)
                if (predicate(self[i]))
                    return i;
            return -1;
        }

        /// <summary>
        /// A lazy view: each element is mapped when it is read.
        /// </summary>
        public static IArray<U> Select<T, U>(this IArray<T> self, Func<T, U> func)
        {
            return new FunctionalArray<U>(self.Count, i => func(self[i]));
        }

        public static IArray<U> Select<T, U>(this IArray<T> self, Func<T, int, U> func)
        {
            return new FunctionalArray<U>(self.Count, i => func(self[i], i));
        }
    }
}
