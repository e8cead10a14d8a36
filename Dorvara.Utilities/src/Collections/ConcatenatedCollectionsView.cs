/*
 * Presents two collections as one read-only collection without copying them. Counts, lookups,
 * copying and enumeration go through to the two sources in order, first then second, so later
 * changes to either source show in the view. Every mutating call throws NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Dorvara.Utilities.Collections
{
	public class ConcatenatedCollectionsView<T> : ICollection<T>
	{
		private ICollection<T> first;
		private ICollection<T> second;

		public ConcatenatedCollectionsView(ICollection<T> first, ICollection<T> second)
		{
			if(first == null || second == null)
				throw new ArgumentNullException();

			this.first = first;
			this.second = second;
		}

		public void Add(T item)
		{
			throw new NotSupportedException();
		}

		public void Clear()
		{
			throw new NotSupportedException();
		}

		public bool Contains(T item)
		{
			return first.Contains(item) || second.Contains(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			if(array == null)
				throw new ArgumentNullException();
			if(arrayIndex < 0)
				throw new ArgumentOutOfRangeException();
			// Both sources must fit after arrayIndex. With 2 and 3 items and arrayIndex 1, the
			// first source lands at 1..2 and the second at 3..5, so the array needs at least 6
			// slots.
			if(array.Length - arrayIndex < first.Count + second.Count)
				throw new ArgumentException();

			first.CopyTo(array, arrayIndex);
			second.CopyTo(array, arrayIndex + first.Count);
		}

		public int Count
		{
			get { return first.Count + second.Count; }
		}

		public bool IsReadOnly
		{
			get { return true; }
		}

		public bool Remove(T item)
		{
			throw new NotSupportedException();
		}

		public IEnumerator<T> GetEnumerator()
		{
			return new ConcatenationEnumerator<T>(first, second);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	class ConcatenationEnumerator<T> : IEnumerator<T>
	{
		private IEnumerable<T>[] sources;
		private int indexSource;
		private IEnumerator<T> position;
		private T currentValue = default(T);

		public ConcatenationEnumerator(params IEnumerable<T>[] sources)
		{
			this.sources = sources;
			// -1 means enumeration has not started, so the first MoveNext enters the loop without
			// touching position.
			indexSource = -1;
		}

		public T Current
		{
			get { return currentValue; }
		}

		public void Dispose()
		{
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}

		public bool MoveNext()
		{
			if(indexSource >= sources.Length)
				return false;

			// Moves on to the next source whenever the current one is exhausted, so empty sources
			// are skipped. Once every source is used up, indexSource equals sources.Length and
			// later calls return false at once.
			while(indexSource < 0 || !position.MoveNext())
			{
				indexSource++;

				if(indexSource >= sources.Length)
					return false;
				position = sources[indexSource].GetEnumerator();
			}

			currentValue = position.Current;
			return true;
		}

		public void Reset()
		{
			indexSource = -1;
		}
	}
}
