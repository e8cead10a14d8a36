using System;

namespace Dorvara.Annotations
{
	/// <summary>
	/// Marks a parameter, return value or member that must never be null.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Method |
		AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Delegate)]
	public sealed class NotNullAttribute : Attribute
	{
	}
}
