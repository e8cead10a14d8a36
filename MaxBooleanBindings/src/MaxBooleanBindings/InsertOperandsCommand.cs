/*
 * Explorer node command, named from the resource key InsertOperandsCommandName, that cannot be
 * cancelled. It is valid only when an explorer is attached and at least one selected node is a
 * TraversalSceneNode or an INodeTraversalNodeBase. Its target is kept through Node, which stores
 * only TraversalSceneNode values.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ExplorerFramework;
using MaxExplorerBindings;
using SceneExplorer;

namespace MaxBooleanBindings
{
	public partial class InsertOperandsCommand : NodeCommand
	{
		public static NodeCommand Create()
		{
			return new InsertOperandsCommand();
		}

		public static string GetCommandName()
		{
			return kName;
		}

		public override string Name
		{
			get
			{
				return kName;
			}
		}

		public override bool Cancelable
		{
			get
			{
				return false;
			}
		}

		public override bool IsValid()
		{
			bool result;
			if (null == Explorer)
			{
				result = false;
			}
			else
			{
				TraversalNode[] selectedNodes = Explorer.GetSelectedNodes(false, true, true);
				int index = 0;
				// Stops at the first qualifying node and returns true. If the loop runs past the
				// end of the selection, the result is false.
				while (true)
				{
					if (index < selectedNodes.Length)
					{
						TraversalNode node = selectedNodes[index];
						if (node is TraversalSceneNode)
						{
							break;
						}
						if (node is INodeTraversalNodeBase)
						{
							break;
						}
						index++;
						continue;
					}
					result = false;
					return result;
				}
				result = true;
			}
			return result;
		}

		public override void Cancel()
		{
		}

		public override TraversalNode Node
		{
			get
			{
				return mTargetOperand;
			}
			set
			{
				// The as cast turns any other node type into null, so Node then reads back null.
				mTargetOperand = value as TraversalSceneNode;
			}
		}

		private static readonly string kName = MaxBooleanBindingsResources.GetString("InsertOperandsCommandName");
	}
}
