/*
 * Gives crease nodes a value identity. CreaseNodeComparer records a chain of (container pointer,
 * sub-index) pairs and compares chains link by link, so two comparers built separately over the
 * same pointers and indices are equal and hash alike. TraversalCreaseBaseNode holds the native
 * container pointer and a comparer field. MaxCreaseBindingsResources fetches icons by key through
 * one shared resource manager.
 */
using System;
using System.Collections.Generic;
using CSharpUtilities;
using MaxExplorerBindings;

namespace MaxCreaseBindings
{
    /// <summary>
    /// The identity of a crease node: the chain of (crease set, sub-index) pairs from the node up
    /// to its first ancestor that is not a crease node.
    /// </summary>
    internal class CreaseNodeComparer
    {
        private readonly List<KeyValuePair<IntPtr, int>> mChain = new List<KeyValuePair<IntPtr, int>>();

        /// <summary>
        /// Push order matters: Equals compares position by position, so the same links in a
        /// different order are not equal.
        /// </summary>
        unsafe public void Push(CreaseSetContainer* pCrease, int subIndex)
        {
            mChain.Add(new KeyValuePair<IntPtr, int>((IntPtr)pCrease, subIndex));
        }

        public override bool Equals(object other)
        {
            CreaseNodeComparer comparer = other as CreaseNodeComparer;
            // Chains of different lengths cannot match, and this check also keeps the loop below
            // within comparer.mChain.
            if (null == comparer || comparer.mChain.Count != mChain.Count)
            {
                return false;
            }
            for (int i = 0; i < mChain.Count; ++i)
            {
                // KeyValuePair uses struct equality here, so both the pointer and the sub-index
                // must match.
                if (!mChain[i].Equals(comparer.mChain[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 17;
            foreach (KeyValuePair<IntPtr, int> link in mChain)
            {
                // Folds each link in order, so equal chains give equal hashes; for one link (p, 2)
                // the result is 17*31 + 7*hash(p) + 2 = 529 + 7*hash(p).
                hash = hash * 31 + link.Key.GetHashCode() * 7 + link.Value;
            }
            return hash;
        }
    }

    public abstract partial class TraversalCreaseBaseNode
    {
        unsafe protected TraversalCreaseBaseNode(CreaseSetContainer* pCrease, int subIndexInParent)
            : base(subIndexInParent)
        {
            container = pCrease;
        }

        unsafe internal CreaseSetContainer* container;

        private CreaseNodeComparer mComparer;

        public abstract TraversalCreaseBaseNode Clone();
    }

    public partial class TraversalCreaseNode
    {
        private static MultiIcon sBuiltInIcon;
    }

    internal abstract class MaxCreaseBindingsResources
    {
        /// <summary>
        /// Keyed to this class's type and shared by all callers of GetMultiIcon.
        /// </summary>
        private static readonly ExtendedResourceManager sResourceManager = new ExtendedResourceManager(typeof(MaxCreaseBindingsResources));

        public static MultiIcon GetMultiIcon(string key)
        {
            return sResourceManager.GetMultiIcon(key);
        }
    }

    /// <summary>
    /// Opaque native crease set; only handled through pointers.
    /// </summary>
    public struct CreaseSetContainer
    {
        private long mData;
    }
}
