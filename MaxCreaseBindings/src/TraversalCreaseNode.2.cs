/*
 * A concrete crease node is built from a container pointer and a sub-index and shares one
 * class-level thumbnail icon.
 */
using CSharpUtilities;
using MaxCreaseWrapper;
using MaxTraversalWrapper;
using MemParse;
using System.Security.Permissions;

namespace MaxCreaseBindings
{
    public partial class TraversalCreaseNode : TraversalCreaseBaseNode
    {
        public unsafe TraversalCreaseNode(CreaseSetContainer* pCrease, int subIndexInParent)
            : base(pCrease, subIndexInParent)
        {
        }

        public override unsafe TraversalCreaseBaseNode Clone()
        {
            // The clone reuses the same container pointer and sub-index, so it compares equal to
            // this node when neither has a parent.
            return (new TraversalCreaseNode( this.GetCrease(), this.SubIndexInParent ));
        }

        internal override MultiIcon GetBuiltInThumbnail()
        {
            return sBuiltInIcon;
        }

        /// <summary>
        /// The icon is loaded once per type, and every instance returns it from
        /// GetBuiltInThumbnail.
        /// </summary>
        static TraversalCreaseNode()
        {
            sBuiltInIcon = null;
            sBuiltInIcon = MaxCreaseBindingsResources.GetMultiIcon("CreaseNodeTinyIcon");
        }

    }
}
