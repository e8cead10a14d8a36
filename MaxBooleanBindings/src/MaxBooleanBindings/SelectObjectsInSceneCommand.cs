/*
 * Non-cancelable explorer command named from the resource key SelectObjectsInSceneCommandName. The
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
	public class SelectObjectsInSceneCommand : Command
	{
		public static Command Create()
		{
			return new UndoableCommand(new SelectObjectsInSceneCommand());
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

		public override void Cancel()
		{
		}

		private SelectObjectsInSceneCommand()
		{
		}

		private static readonly string kName = MaxBooleanBindingsResources.GetString("SelectObjectsInSceneCommandName");
	}
}
