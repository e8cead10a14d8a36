/*
 * Gives crease tree nodes equality based on their path through the tree. Two nodes are equal when
 * their comparers are equal, and each comparer is built from the crease pointer and sub-index of
 * the node and of every consecutive crease ancestor above it. The comparer is built on first use
 * and cached in mComparer, so equality and hashing reuse it.
 */
using MaxExplorerBindings;
using System;

namespace MaxCreaseBindings
{
    /// <summary>
    /// Represents the base class for crease nodes in a tree of crease elements.
    /// </summary>
    public abstract partial class TraversalCreaseBaseNode : TraversalBaseNode
    {
        #region Methods

        public override bool Equals(object other)
        {
            TraversalCreaseBaseNode creaseBaseNode = other as TraversalCreaseBaseNode;
            // Null and objects that are not crease nodes give false.
            if (null != creaseBaseNode)
            {
                return CompareObject.Equals(creaseBaseNode.CompareObject);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return CompareObject.GetHashCode();
        }
    
        #endregion

        #region Public Members

        public int SubIndexInParent
        {
            get { return mInParentSubIndex; }
        }

        #endregion

        #region Internal Members
        
        unsafe internal CreaseNodeComparer CompareObject
        {
            get
            {
                if( null == mComparer )
                {
                    mComparer = new CreaseNodeComparer();

                    TraversalCreaseBaseNode Iter = this;

                    // A node at sub-index 2 under a crease parent at sub-index 0 pushes (own
                    // crease, 2), then (parent crease, 0); the walk ends at the first parent that
                    // is not a crease node.
                    do
                    {
                        mComparer.Push( Iter.GetCrease(), Iter.SubIndexInParent );
                        Iter = Iter.ParentNode as TraversalCreaseBaseNode;

                    } while( null != Iter );
                }

                return mComparer;
            }
        }

        unsafe internal virtual CreaseSetContainer* GetCrease()
        {
            return container;
        }

        internal override bool IsNameReadonly()
        {
            return false;
        }

        #endregion
    }
}
