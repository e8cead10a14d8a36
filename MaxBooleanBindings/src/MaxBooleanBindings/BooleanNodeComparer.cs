/*
 * Wraps a native Boolean node comparer for managed equality and hashing; the constructor hands the
 * pointer to a NativeComparerHandle, which owns it from then on. Equals first compares the
 * comparer ids and only then treats a native compareBooleanNodeComparers result of 0 as equal.
 * GetHashCode returns that id, so equal comparers share a hash.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ManagedServices;

namespace MaxBooleanBindings
{
	internal class BooleanNodeComparer
	{
		public unsafe BooleanNodeComparer(NativeBooleanNodeComparer* comparer)
		{
			mpComparer = new NativeComparerHandle();
			mpComparer.Reset(comparer);
		}

		public override unsafe bool Equals(object from)
		{
			BooleanNodeComparer booleanNodeComparer = from as BooleanNodeComparer;
			bool result;
			if (null == booleanNodeComparer)
			{
				result = false;
			}
			else
			{
				if (MaxSpecialPurpose.SPFunctions.BooleanNodeComparer_getComparerId(mpComparer.Get()) != MaxSpecialPurpose.SPFunctions.BooleanNodeComparer_getComparerId(booleanNodeComparer.mpComparer.Get()))
				{
					result = false;
				}
				else
				{
					result = (MaxSpecialPurpose.SPFunctions.compareBooleanNodeComparers(mpComparer.Get(), booleanNodeComparer.mpComparer.Get()) == 0);
				}
			}
			return result;
		}

		public override unsafe int GetHashCode()
		{
			return MaxSpecialPurpose.SPFunctions.BooleanNodeComparer_getComparerId(mpComparer.Get());
		}

		private NativeComparerHandle mpComparer;
	}
}
