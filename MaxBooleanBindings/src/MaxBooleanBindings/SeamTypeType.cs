/*
 * Extended enumeration of seam kinds (Simple, Fillet and Chamfer), each built once from a
 * localized resource string. A value is identified by its display name: ToString returns the name,
 * and Equals and GetHashCode compare and hash it, so equal text means equal values.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using CSharpUtilities;

namespace MaxBooleanBindings
{
	public class SeamTypeType : ExtendedEnum<SeamTypeType>
	{
		public SeamTypeType(string seamTypeTypeName) : base()
		{
			mSeamTypeTypeName = seamTypeTypeName;
		}

		public string SeamTypeTypeName
		{
			get
			{
				return mSeamTypeTypeName;
			}
		}

		public override string ToString()
		{
			return SeamTypeTypeName;
		}

		public override bool Equals(object obj)
		{
			SeamTypeType seamTypeType = obj as SeamTypeType;
			bool result;
			if (null == seamTypeType)
			{
				result = false;
			}
			else
			{
				result = (SeamTypeTypeName == seamTypeType.SeamTypeTypeName);
			}
			return result;
		}

		public override int GetHashCode()
		{
			// A null name hashes to 0, consistent with Equals, under which two null names compare
			// equal.
			int result = 0;
			if (null != SeamTypeTypeName)
			{
				result = SeamTypeTypeName.GetHashCode();
			}
			return result;
		}

		private string mSeamTypeTypeName;

		public static readonly SeamTypeType Simple = new SeamTypeType(MaxBooleanBindingsResources.GetString("SimpleText"));

		public static readonly SeamTypeType Fillet = new SeamTypeType(MaxBooleanBindingsResources.GetString("FilletText"));

		public static readonly SeamTypeType Chamfer = new SeamTypeType(MaxBooleanBindingsResources.GetString("ChamferText"));
	}
}
