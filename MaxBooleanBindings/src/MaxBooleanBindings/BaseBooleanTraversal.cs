/*
 * Base traversal for Boolean trees in the explorer. The constructor calls the virtual
 * CreateTraversalPolicy once and keeps the result in mPolicy, and derived traversals replace the
 * policy by overriding that factory. UpdateChildList here only empties a parent's children. The
 * static helpers append nodes and add a child without duplicating it.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ExplorerFramework;

namespace MaxBooleanBindings
{
	public abstract class BaseBooleanTraversal : Traversal
	{
		public BaseBooleanTraversal() : base()
		{
			// A derived override of CreateTraversalPolicy runs here, before the derived
			// constructor body, so it must not rely on fields that body sets.
			mPolicy = CreateTraversalPolicy();
		}

		public BooleanTraversalBasePolicy TraversalPolicy
		{
			get
			{
				return mPolicy;
			}
		}

		public override void UpdateChildList(TraversalNode parent)
		{
			if (null != parent)
			{
				parent.Children.Clear();
			}
		}

		internal virtual BooleanTraversalBasePolicy CreateTraversalPolicy()
		{
			return new BooleanTraversalBasePolicy();
		}

		internal static void AppendArray(IList<TraversalNode> destinationArray, IEnumerable<TraversalNode> sourceArray)
		{
			using (IEnumerator<TraversalNode> enumerator = sourceArray.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					TraversalNode current = enumerator.Current;
					destinationArray.Add(current);
				}
			}
		}

		internal static TraversalNode UniquelyAddChild(TraversalNode parent, TraversalNode child)
		{
			TraversalNode result;
			if (null != child && null != parent)
			{
				// ParentNode is set before the duplicate check, so the child points at parent even
				// when an equal node is already listed.
				child.ParentNode = parent;
				result = UniquelyAddChild(parent.Children, child);
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// IList.IndexOf compares with Equals, so an equal child is not added twice and the listed
		/// entry is returned. For example, with 3 children and a new child, index becomes 3 and
		/// children[3] is the added node.
		/// </summary>
		internal static TraversalNode UniquelyAddChild(IList<TraversalNode> children, TraversalNode child)
		{
			TraversalNode result;
			if (null != children && null != child)
			{
				int index = children.IndexOf(child);
				if (-1 == index)
				{
					index = children.Count;
					children.Add(child);
				}
				result = children[index];
			}
			else
			{
				result = null;
			}
			return result;
		}

        internal BooleanTraversalBasePolicy mPolicy;
	}
}
