using ExplorerFramework;
using MaxExplorerBindings;

namespace MaxBooleanBindings
{
	/// <summary>
	/// Root of the Boolean tree: one child per Boolean object of the scene, with its operands
	/// below it numbered from 1.
	/// </summary>
	public class TraversalRootBooleanNode : TraversalNode
	{
		public TraversalRootBooleanNode()
		{
			foreach (SceneObject sceneObject in StandInScene.Objects)
			{
				if (sceneObject.Operands.Count == 0)
				{
					continue;
				}
				TraversalNode booleanNode = BaseBooleanTraversal.UniquelyAddChild(this, new TraversalSceneNode(sceneObject, 0));
				for (int i = 0; i < sceneObject.Operands.Count; i++)
				{
					BaseBooleanTraversal.UniquelyAddChild(booleanNode, new TraversalSceneNode(sceneObject.Operands[i], i + 1));
				}
			}
		}
	}
}
