/*
 * Adds index lookups over any sequence and a way to match items between two collections.
 * Difference relies on the start-index overload of IndexOf to find repeated values one after
 * another.
 */
using System;
using System.Collections.Generic;

namespace Dorvara.Utilities.Collections
{
	public static class CoreExtensions
	{
		public static int IndexOf<T>(this IEnumerable<T> values, T value, int? startAtIndex = null)
		{
			if(values == null)
				throw new ArgumentNullException("values");

			if(values is IList<T>)
			{
				IList<T> valuesList = (IList<T>)values;

				if(startAtIndex != null)
				{
					// The returned index is absolute, not relative to startAtIndex, and equality
					// is tested with object.Equals.
					for(int index = (int)startAtIndex; index < valuesList.Count; index++)
						if(Equals(valuesList[index], value))
							return index;
				}
				else
				{
					return valuesList.IndexOf(value);
				}
			}
			else
			{
				int index = 0;
				foreach (T item in values)
				{
					// ReSharper disable PossibleInvalidOperationException
					if(startAtIndex != null && index < (int)startAtIndex)
					{
						index++;
						continue;
					}
					// ReSharper restore PossibleInvalidOperationException

					if(Equals(item, value))
						return index;
					index++;
				}
			}

			return -1;
		}

		public static int IndexOf<T>(this IEnumerable<T> values, Func<T, bool> predicate)
		{
			if(values == null)
				throw new ArgumentNullException("values");

			int index = 0;
			foreach (T item in values)
			{
				if (predicate.Invoke(item))
					return index;
				index++;
			}

			return -1;
		}

		/// <summary>
		/// Pairs each item of after with the next equal item of before that lies beyond that
		/// value's previous match, and fills both arrays with the partner's index, or -1 when there
		/// is none. Example: before [a,b,a] and after [a,a,c] give changesToAfter [0,2,-1] and
		/// changesToBefore [0,-1,1]. Different values may pair out of order: before [a,b] and after
		/// [b,a] pair crosswise.
		/// </summary>
		public static void Difference<T>(ICollection<T> before, ICollection<T> after, out IList<int> changesToBefore,
		                                 out IList<int> changesToAfter)
		{
			changesToBefore = new int[before.Count];
			changesToAfter = new int[after.Count];

			var beforeHashCache = new Dictionary<T, int>();

			for(int i = 0; i < changesToBefore.Count; i++)
				changesToBefore[i] = -1;

			for(int i = 0; i < changesToAfter.Count; i++)
				changesToAfter[i] = -1;

			int nextInBefore = 0, nextInAfter = 0;
			foreach (T item in after)
			{
				int startIndex;
				if(!beforeHashCache.TryGetValue(item, out startIndex))
					startIndex = -1;

				nextInBefore = before.IndexOf(item, startIndex != -1 ? startIndex + 1 : 0);

				if(nextInBefore != -1)
				{
					changesToBefore[nextInBefore] = nextInAfter;
					changesToAfter[nextInAfter] = nextInBefore;
					if(startIndex == -1)
						beforeHashCache.Add(item, nextInBefore);
					else
						beforeHashCache[item] = nextInBefore;
				}

				nextInAfter++;
			}
		}
	}
}
