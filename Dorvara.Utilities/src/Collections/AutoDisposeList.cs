/*
 * Keeps a list of disposable items that it owns. Clear and disposing the list dispose every
 * non-null item, while Remove, RemoveAt, the indexer setter and both Extract overloads only take
 * items out and never dispose them. All other IList operations pass straight to the inner List<T>.
 */
using System;
using System.Collections.Generic;
using Dorvara.Annotations;

namespace Dorvara.Utilities.Collections
{
	public sealed class AutoDisposeList<T> : Disposable, IList<T> where T : class, IDisposable
	{
		private readonly List<T> list;

		public AutoDisposeList(IEnumerable<T> collection = null)
		{
			// Copies the given items into a new list, so later changes to the source collection do
			// not affect this one.
			list = collection == null ? new List<T>() : new List<T>(collection);
			WarnOnFinalize = true;
		}

		public IEnumerator<T> GetEnumerator()
		{
			return new ListEnumerator<T>(list);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Add(T item)
		{
			list.Add(item);
		}

		public void AddRange([NotNull] IEnumerable<T> items)
		{
			if(items == null) throw new ArgumentNullException("items");
			
			foreach (T item in items)
				Add(item);
		}

		public void Clear()
		{
			// Disposes the items in list order and then empties the list, so a later Dispose finds
			// nothing left to dispose.
			foreach (T item in list)
				if (item != null)
					item.Dispose();
			list.Clear();
		}

		public bool Contains(T item)
		{
			return list.Contains(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			list.CopyTo(array, arrayIndex);
		}

		public bool Remove(T item)
		{
			return list.Remove(item);
		}

		/// <summary>
		/// Hands the item back to the caller without disposing it, so the caller takes over its
		/// lifetime.
		/// </summary>
		public T Extract(int index)
		{
			Contract.CheckArgumentOutOfRange(0 <= index && index < list.Count, "index");

			T item = list[index];
			list.RemoveAt(index);
			return item;
		}

		public T Extract(Func<T, bool> predicate)
		{
			// Uses the predicate overload of IndexOf from CoreExtensions and returns null when no
			// item matches.
			int index = list.IndexOf(predicate);
			return index < 0 ? null : Extract(index);
		}

		public int Count
		{
			get { return list.Count; }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public int IndexOf(T item)
		{
			return list.IndexOf(item);
		}

		public void Insert(int index, T item)
		{
			list.Insert(index, item);
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
		}

		public T this[int index]
		{
			get { return list[index]; }
			set { list[index] = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Clear();
				return;
			}

			// Reached only when disposing is false. Items still held at that point trigger the
			// unexpected-finalization signal.
			if(list.Count > 0) SignalUnexpectedFinalization();
		}
	}
}
