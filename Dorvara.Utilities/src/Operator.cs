using System;
using System.Linq.Expressions;

namespace Dorvara.Utilities
{
	/// <summary>
	/// Adds values that may be null into an accumulator.
	/// </summary>
	interface INullOp<T>
	{
		bool HasValue(T value);
		bool AddIfNotNull(ref T accumulator, T value);
	}

	/// <summary>
	/// Generic arithmetic compiled once per type from an expression tree.
	/// </summary>
	static class Operator<T>
	{
		private static readonly Func<T, T, T> add = Compile();

		public static T Add(T value1, T value2)
		{
			return add(value1, value2);
		}

		private static Func<T, T, T> Compile()
		{
			ParameterExpression left = Expression.Parameter(typeof(T), "left");
			ParameterExpression right = Expression.Parameter(typeof(T), "right");
			return Expression.Lambda<Func<T, T, T>>(Expression.Add(left, right), left, right).Compile();
		}
	}
}
