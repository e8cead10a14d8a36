/*
 * Pairs a node index with a native BooleanObjectInterface pointer, and orders such pairs by index
 * alone so that a list of them can be sorted.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace MaxBooleanBindings
{
	public class DeletedNodes : IComparable
	{
		public unsafe DeletedNodes(int index, BooleanObjectInterface* binterface)
		{
			mIndex = index;
			mInterface = binterface;
		}

		/// <summary>
		/// Returns 1 for null, so null sorts first. Objects of any other exact type, subclasses
		/// included, throw ArgumentException.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			int result;
			if (obj == null)
			{
				result = 1;
			}
			else if (obj.GetType() == typeof(DeletedNodes))
			{
				DeletedNodes deletedNodes = obj as DeletedNodes;
				result = mIndex.CompareTo(deletedNodes.mIndex);
			}
			else
			{
				throw new ArgumentException("object is not a DeletedNode");
			}
			return result;
		}

		public int mIndex;

		public unsafe BooleanObjectInterface* mInterface;
	}
}
