using System;

namespace Dorvara.Utilities
{
	/// <summary>
	/// Argument and state checks that throw when their condition does not hold.
	/// </summary>
	public static class Contract
	{
		public static void Check(bool condition, string message)
		{
			if (!condition) throw new InvalidOperationException(message);
		}

		public static void CheckArgument(bool condition, string paramName, string message = null)
		{
			if (!condition) throw new ArgumentException(message, paramName);
		}

		public static void CheckArgumentOutOfRange(bool condition, string paramName)
		{
			if (!condition) throw new ArgumentOutOfRangeException(paramName);
		}
	}
}
