/*
 * Extended enumeration of the seven Boolean operation kinds, each built once from a localized
 * resource string. A value is identified by its display name: ToString returns the name, and
 * Equals and GetHashCode compare and hash it. Lookups such as Array.IndexOf therefore match any
 * instance carrying the same text, not only these static fields.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using CSharpUtilities;

namespace MaxBooleanBindings
{
	public class OperationTypeType : ExtendedEnum<OperationTypeType>
	{
		public OperationTypeType(string operationTypeTypeName) : base()
		{
			mOperationTypeTypeName = operationTypeTypeName;
		}

		public string OperationTypeTypeName
		{
			get
			{
				return mOperationTypeTypeName;
			}
		}

		public override string ToString()
		{
			return OperationTypeTypeName;
		}

		public override bool Equals(object obj)
		{
			OperationTypeType operationTypeType = obj as OperationTypeType;
			bool result;
			if (null == operationTypeType)
			{
				result = false;
			}
			else
			{
				result = (OperationTypeTypeName == operationTypeType.OperationTypeTypeName);
			}
			return result;
		}

		public override int GetHashCode()
		{
			// A null name hashes to 0, consistent with Equals, under which two null names compare
			// equal.
			int result = 0;
			if (null != OperationTypeTypeName)
			{
				result = OperationTypeTypeName.GetHashCode();
			}
			return result;
		}

		private string mOperationTypeTypeName;

		/// <summary>
		/// These values are built during type initialization from resource text, so their names,
		/// and with them equality, follow the current resources. Two keys that resolve to the same
		/// text would compare equal.
		/// </summary>
		public static readonly OperationTypeType Union = new OperationTypeType(MaxBooleanBindingsResources.GetString("UnionText"));

		public static readonly OperationTypeType Intersection = new OperationTypeType(MaxBooleanBindingsResources.GetString("IntersectionText"));

		public static readonly OperationTypeType Subtraction = new OperationTypeType(MaxBooleanBindingsResources.GetString("SubtractionText"));

		public static readonly OperationTypeType Merge = new OperationTypeType(MaxBooleanBindingsResources.GetString("MergeText"));

		public static readonly OperationTypeType Attach = new OperationTypeType(MaxBooleanBindingsResources.GetString("AttachText"));

		public static readonly OperationTypeType Insert = new OperationTypeType(MaxBooleanBindingsResources.GetString("InsertText"));

		public static readonly OperationTypeType SymDifference = new OperationTypeType(MaxBooleanBindingsResources.GetString("SymmetricDifferenceText"));
	}
}
