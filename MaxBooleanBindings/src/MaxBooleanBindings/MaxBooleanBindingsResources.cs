/*
 * Single static gateway to this assembly's resources. Every getter forwards its key to one
 * ExtendedResourceManager built from this type, which the other classes use for display strings
 * and icons. The class is abstract and has only static members, so it is not instantiated
 * directly.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Resources;

namespace MaxBooleanBindings
{
	internal abstract class MaxBooleanBindingsResources
	{
		public static CSharpUtilities.ExtendedResourceManager GetResourceManager()
		{
			return sResourceManager;
		}

		public static string GetString(string key)
		{
			return sResourceManager.GetString(key);
		}

		public static CSharpUtilities.MultiIcon GetMultiIcon(string key)
		{
			return sResourceManager.GetMultiIcon(key);
		}

		public static Icon GetIcon(string key)
		{
			return sResourceManager.GetIcon(key);
		}

		public static Image GetImage(string key)
		{
			return sResourceManager.GetImage(key);
		}

		private static CSharpUtilities.ExtendedResourceManager sResourceManager = new CSharpUtilities.ExtendedResourceManager(typeof(MaxBooleanBindingsResources));
	}
}
