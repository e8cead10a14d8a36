/*
 * Eager singleton registry of the properties for Boolean nodes. The static field builds the one
 * instance when the type initializes, and the private constructor registers eight properties in a
 * fixed order. GetInstance returns that shared instance.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using ExplorerFramework;
using System.Runtime.CompilerServices;

namespace MaxBooleanBindings
{
	public class SceneBooleanPropertyRegistry : PropertyRegistry
	{
		public static SceneBooleanPropertyRegistry GetInstance()
		{
			SceneBooleanPropertyRegistry result;
			result = sInstance;
			return result;
		}

		private SceneBooleanPropertyRegistry() : base()
		{
			AddProperty(NameProperty.Create());
			AddProperty(SeamTypeProperty.Create());
			AddProperty(SeamSizeProperty.Create());
			AddProperty(OperationTypeProperty.Create());
			AddProperty(OperationOptionProperty.Create());
			AddProperty(SoloProperty.Create());
			AddProperty(DisableProperty.Create());
			AddProperty(OSDIterationsProperty.Create());
		}

		private static SceneBooleanPropertyRegistry sInstance = new SceneBooleanPropertyRegistry();
	}
}
