/*
 * Declares the scene traversal node the command keeps as its target operand.
 */
using MaxExplorerBindings;

namespace MaxBooleanBindings
{
	public partial class InsertOperandsCommand
	{
		private TraversalSceneNode mTargetOperand;
	}
}
