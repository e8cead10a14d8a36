/*
 * Non-cancelable explorer command named from the resource key RemoveBooleanCommandName. The
 * private constructor leaves Create as the only way to build one, and Create wraps it in an
 * UndoableCommand.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ExplorerFramework;
using MaxExplorerBindings;

namespace MaxBooleanBindings
{
	public class RemoveOperandsCommand : Command
	{
		public static Command Create()
		{
			return new UndoableCommand(new RemoveOperandsCommand());
		}

		public override string Name
		{
			get
			{
				return sName;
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
			if (Explorer == null)
			{
				result = false;
			}
			else
			{
				TraversalNode[] selectedNodes = Explorer.GetSelectedNodes(false, false, false);
				int index = 0;
				while (true)
				{
					if (index < selectedNodes.Length)
					{
						TraversalNode node = selectedNodes[index];
						// The check needs an exact type match, so subclasses of TraversalSceneNode
						// are skipped. For example, a scene node whose BoolIndex() is 0 does not
						// make the command valid, while one returning 1 does.
						if (node.GetType() == typeof(TraversalSceneNode) && (node as TraversalSceneNode).BoolIndex() != 0)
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

		private RemoveOperandsCommand()
		{
		}

		private static string sName = MaxBooleanBindingsResources.GetString("RemoveBooleanCommandName");
	}
}
