/*
 * Empty base for the traversal policies that BaseBooleanTraversal creates and exposes.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace MaxBooleanBindings
{
	public class BooleanTraversalBasePolicy
	{
	}
}
