/*
 * Scene-level Boolean traversal that starts from a new TraversalRootBooleanNode and overrides the
 * policy factory. As a result, mPolicy holds a SceneBooleanTraversalPolicy and the cast in
 * SceneTraversalPolicy succeeds.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ExplorerFramework;
using MaxExplorerBindings;

namespace MaxBooleanBindings
{
	public class SceneBooleanTraversal : BaseBooleanTraversal
	{
		public SceneBooleanTraversalPolicy SceneTraversalPolicy
		{
			get
			{
                return (SceneBooleanTraversalPolicy)mPolicy;
			}
		}

		protected override TraversalNode GetRootNode()
		{
			return new TraversalRootBooleanNode();
		}

		internal override BooleanTraversalBasePolicy CreateTraversalPolicy()
		{
			return new SceneBooleanTraversalPolicy();
		}
	}
}
