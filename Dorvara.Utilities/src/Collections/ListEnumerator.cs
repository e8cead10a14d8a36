/*
 * Steps through a List<T> by index, starting one before the first item; it reads the list live
 * rather than a copy, so changes made during enumeration show through.
 */
using System.Collections;
using System.Collections.Generic;

namespace Dorvara.Utilities.Collections
{
	/// <summary>
	/// Enumerates the items of a list by index.
	/// </summary>
	public sealed class ListEnumerator<T> : IEnumerator<T>
	{
		private readonly List<T> list;
		private int index = -1;

		public ListEnumerator(List<T> list)
		{
			this.list = list;
		}

		public T Current
		{
			get { return list[index]; }
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}

		public bool MoveNext()
		{
			// Pre-increment: the first call moves from -1 to 0, so an empty list returns false at
			// once.
			return ++index < list.Count;
		}

		public void Reset()
		{
			index = -1;
		}

		public void Dispose()
		{
		}
	}
}
