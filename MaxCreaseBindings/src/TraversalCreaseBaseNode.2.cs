/*
 * Equality and hashing for crease traversal nodes go through one comparer object, built from the
 * crease container and sub-index of this node and of each crease ancestor. Equals and GetHashCode
 * both delegate to it, so two nodes count as equal when those chains match.
 */
using System;
using CSharpUtilities;
using CSMemoryChecker;
using MaxCreaseWrapper;
using MaxTraversalWrapper;
using MemParse;

namespace MaxCreaseBindings
{
    public abstract partial class TraversalCreaseBaseNode : TraversalBaseNode
    {

        public override bool Equals(object other)
        {
            TraversalCreaseBaseNode otherNode = other as TraversalCreaseBaseNode;
            // A null argument, or an object that is not a crease node, fails this cast and falls
            // through to false.
            if (null != otherNode)
            {
                return this.CompareObject.Equals( otherNode.CompareObject );
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.CompareObject.GetHashCode();
        }

        public int SubIndexInParent
        {
            get
            {
                return base.mInParentSubIndex;
            }
        }

        internal unsafe CreaseNodeComparer CompareObject
        {
            get
            {
                // The comparer is built on first access and then cached, so later reads reuse the
                // same chain.
                if (null == mComparer)
                {
                    mComparer = new CreaseNodeComparer();
                    TraversalCreaseBaseNode currNode = this;
                    // The do-while pushes this node even when it has no parent, and the walk stops
                    // at the first parent that is not a crease node.
                    do {
                        mComparer.Push(currNode.GetCrease(), currNode.SubIndexInParent );
                        currNode = currNode.ParentNode as TraversalCreaseBaseNode;
                    } while (null != currNode);
                }

                return mComparer;
            }
        }

        internal virtual unsafe CreaseSetContainer* GetCrease()
        {
            return this.container;
        }


        internal override bool IsNameReadonly()
        {
            return false;
        }

    }
}
