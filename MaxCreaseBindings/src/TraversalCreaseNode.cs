/*
 * A crease node that wraps a crease container pointer and its sub-index in the parent. Clone
 * builds a new node from that same pointer and sub-index. The static constructor loads the icon
 * once, and every instance returns that shared icon as its thumbnail.
 */
using MaxExplorerBindings;
using CSharpUtilities;

namespace MaxCreaseBindings
{
    /// <summary>
    /// Represents a single crease element in a tree of crease elements.
    /// </summary>
    public partial class TraversalCreaseNode : TraversalCreaseBaseNode
    {
        #region Constructors
        
        unsafe public TraversalCreaseNode(CreaseSetContainer* pCrease, int subIndexInParent)
            : base(pCrease, subIndexInParent)
        {
        }

        #endregion

        #region Public Methods
        
        unsafe public override TraversalCreaseBaseNode Clone()
        {
            return new TraversalCreaseNode( GetCrease(), SubIndexInParent ); 
        }

        internal override MultiIcon GetBuiltInThumbnail()
        {
            return sBuiltInIcon;
        }

        #endregion

        #region Static Methods

        static TraversalCreaseNode()
        {
            sBuiltInIcon = MaxCreaseBindingsResources.GetMultiIcon("CreaseNodeTinyIcon"); 
        }

        #endregion
    }
}
