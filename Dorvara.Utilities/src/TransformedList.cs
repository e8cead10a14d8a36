/*
 * A read-only list whose element i is computed on demand by calling Transformation with a null
 * first argument and an argument array built from Parameters. Entries flagged in IsArrayParameter
 * must implement IList and supply their item i, and the other entries are passed unchanged.
 * Callers set Parameters, IsArrayParameter, Transformation and Count before reading, because Count
 * is not derived from the parameters. CopyTo fills a target array either on the calling thread or
 * across up to 16 tasks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
 
namespace Dorvara.Utilities
{
	public sealed class TransformedList<T> : IList<T>
	{
		private const int MaxThreadCount = 16;
		/// <summary>
		/// Entries flagged in IsArrayParameter must implement IList and hold at least Count items.
		/// </summary>
		private object[] parameters; // Can be local list or array
		/// <summary>
		/// Per-index results, allocated on first read while UsesCache is true, and reset to null
		/// whenever Parameters is assigned.
		/// </summary>
		private T[] cache;
		private int count;
		private bool[] isArrayParameter;
		private Func<object, object[], object> transformation;
 
		public object[] Parameters
		{
			get { return this.parameters; }
			// Assigning new parameters discards the cached results, since they were computed from
			// the old parameters.
			set
			{
				this.parameters = value;
				this.cache = null;
			}
		}
 
		/// <summary>
		/// Read in parallel with Parameters by index, so it needs at least as many entries as
		/// Parameters.
		/// </summary>
		public bool[] IsArrayParameter
		{
			get
			{
				return this.isArrayParameter;
			}
			set
			{
				this.isArrayParameter = value;
			}
		}
 
		public Func<object, object[], object> Transformation
		{
			get
			{
				return this.transformation;
			}
			set
			{
				this.transformation = value;
			}
		}
 
		public TransformedList()
		{
			this.UsesCache = false;
		}
 
		private bool usesCache;
		/// <summary>
		/// The indexer allocates the cache only while this is true; the constructor sets it to
		/// false, and only this class can change it.
		/// </summary>
		public bool UsesCache { get { return this.usesCache; } private set { this.usesCache = value; } }
 
		int IList<T>.IndexOf(T item)
		{
			throw new NotImplementedException();
		}
 
		void IList<T>.Insert(int index, T item)
		{
			throw new NotImplementedException();
		}
 
		public void RemoveAt(int index)
		{
			throw new NotImplementedException();
		}
 
		private T Evaluate(object[] localParameters)
		{
			return (T)this.Transformation(null, localParameters);
		}
 
		/// <summary>
		/// Builds a fresh argument array on each call, so the parallel reads in CopyTo never share
		/// one.
		/// </summary>
		private T Evaluate(int index)
		{
			var localParameters = new object[this.parameters.Length];
			for (int i = 0; i < this.parameters.Length; ++i)
			{
				if (this.IsArrayParameter[i])
					localParameters[i] = ((IList)this.parameters[i])[index];
				else
					localParameters[i] = this.parameters[i];
			}
			return this.Evaluate(localParameters);
		}
 
		public T this[int index]
		{
			get
			{
				// The cache is sized from Count when it is first created, and later changes to
				// Count do not resize it.
				if (this.UsesCache && this.cache == null)
					this.cache = new T[this.Count];
				if (this.cache != null)
				{
					var value = this.cache[index];
					if (value == null)
						this.cache[index] = value = this.Evaluate(index);
					return value;
				}
				else
				{
					return this.Evaluate(index);
				}
			}
			set
			{
				throw new NotImplementedException();
			}
		}
 
		void ICollection<T>.Add(T item)
		{
			throw new NotImplementedException();
		}
 
		public void Clear()
		{
			// Count keeps its stored value.
			this.Parameters = null; // Also clears the cache
		}
 
		bool ICollection<T>.Contains(T item)
		{
			throw new NotImplementedException();
		}
 
		private bool singleThreaded;
		public bool SingleThreaded
		{
			get
			{
				return this.singleThreaded;
			}
			set
			{
				this.singleThreaded = value;
			}
		}
 
		/// <summary>
		/// Unless SingleThreaded is set, Transformation must tolerate concurrent calls, because the
		/// tasks evaluate separate index ranges in parallel.
		/// </summary>
		public void CopyTo(T[] array, int resultArrayIndex)
		{
			if (this.SingleThreaded)
			{
				for (int i = 0; i < this.Count; ++i)
					array[resultArrayIndex + i] = this[i];
			}
			else
			{
				if (this.count > 0)
				{
					int threadCount = Math.Min(this.count, MaxThreadCount);
					// For example, 35 items give 16 tasks of 2 items each (indexes 0-31) plus a
					// seventeenth task for the 3 left over (32-34); an empty list starts no tasks.
					int indicesPerThread = this.count / threadCount;
					int remainingCount = this.count % threadCount; // Remaining elements
 
					var tasks = new Task[threadCount + (remainingCount == 0 ? 0 : 1)];
					for (int t = 0; t < tasks.Length; ++t)
					{
						int localThreadIndex = t;
						tasks[t] = Task.Factory.StartNew(() =>
						{
							int start = localThreadIndex * indicesPerThread;
							int end = start + (localThreadIndex < threadCount ? indicesPerThread : remainingCount);
							for (int i = start; i < end; ++i)
								array[resultArrayIndex + i] = this[i];
						});
					}
                    // Blocks until every task finishes; an exception thrown in any task surfaces
                    // here wrapped in an AggregateException.
                    Task.WaitAll(tasks);
				}
			}
		}
 
		/// <summary>
		/// Once a cache exists this reports the cache's length; until then it reports the value the
		/// caller stored.
		/// </summary>
		public int Count { get { return this.cache != null ? this.cache.Length : this.count; } set { this.count = value; } }
 
		bool ICollection<T>.IsReadOnly { get { return true; } }
 
		bool ICollection<T>.Remove(T item)
		{
			throw new NotImplementedException();
		}
 
		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			throw new NotImplementedException();
		}
 
		IEnumerator IEnumerable.GetEnumerator()
		{
			throw new NotImplementedException();
		}
	}
}
