/*
 * Adds values into an accumulator for a struct type T, both as plain T and as T?, and reports
 * whether the value took part: a plain T is always added, a null T? is skipped with false, and a
 * null accumulator is replaced by the first non-null value. The addition itself is done by
 * Operator<T>.Add.
 */
using System.Collections.Generic;
 
namespace Dorvara.Utilities
{
	sealed class StructNullOp<T> : INullOp<T>, INullOp<T?> where T : struct
	{
		public bool HasValue(T value)
		{
			return true;
		}
 
		public bool AddIfNotNull(ref T accumulator, T value)
		{
			accumulator = Operator<T>.Add(accumulator, value);
			return true;
		}
 
		public bool HasValue(T? value)
		{
			return value.HasValue;
		}
 
		public bool AddIfNotNull(ref T? accumulator, T? value)
		{
			if (value.HasValue)
			{
				// A null accumulator plus 5 becomes 5; an accumulator of 3 plus 5 becomes
				// Operator<T>.Add(3, 5).
				accumulator = accumulator.HasValue ? new T?(Operator<T>.Add(accumulator.GetValueOrDefault(), value.GetValueOrDefault())) : value;
				return true;
			}
			return false;
		}
	}
}
