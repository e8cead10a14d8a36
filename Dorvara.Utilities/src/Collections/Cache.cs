/*
 * Builds each key's value lazily with the supplied function and keeps it in a concurrent
 * dictionary until Clear is called.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace Dorvara.Utilities.Collections
{
	public class Cache<TKey, TValue>
	{
		private readonly Func<TKey, TValue> valueCreator;
		private readonly ConcurrentDictionary<TKey, TValue> storage = new ConcurrentDictionary<TKey, TValue>();

		public Cache(Func<TKey, TValue> valueCreator)
		{
			this.valueCreator = valueCreator;
		}

		public TValue this[TKey key]
		{
			get
			{
				TValue value;
				if(!storage.TryGetValue(key, out value))
					storage[key] = value = valueCreator.Invoke(key);

				return value;
			}
		}

		public void Clear(bool dispose)
		{
			TKey[] keys = storage.Keys.ToArray();

			// The check uses the declared TValue type, so values are disposed only when TValue
			// itself implements IDisposable. Keys are snapshotted first and each value is looked
			// up again before it is disposed.
			if(dispose && typeof(IDisposable).IsAssignableFrom(typeof(TValue)))
			{
				foreach (TKey key in keys)
				{
					TValue value;
					
					if(storage.TryGetValue(key, out value))
						((IDisposable)value).Dispose();
				}
			}

			storage.Clear();
		}
	}
}
