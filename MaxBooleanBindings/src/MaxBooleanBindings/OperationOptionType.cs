/*
 * Extended enumeration of Boolean operation options (None, Imprint and Cookie), each built once
 * from a localized resource string. A value is identified by its display name: ToString returns
 * the name, and Equals and GetHashCode compare and hash it, so two instances with the same text
 * count as equal.
 */
using CSharpUtilities;

namespace MaxBooleanBindings
{
	public class OperationOptionType : ExtendedEnum<OperationOptionType>
	{
		public OperationOptionType(string OperationOptionTypeName) : base()
		{
			mOperationOptionTypeName = OperationOptionTypeName;
		}

		public string OperationOptionTypeName
		{
			get
			{
				return mOperationOptionTypeName;
			}
		}

		public override string ToString()
		{
			return OperationOptionTypeName;
		}

		public override bool Equals(object obj)
		{
			OperationOptionType operationOptionType = obj as OperationOptionType;
			bool result;
			if (null == operationOptionType)
			{
				result = false;
			}
			else
			{
				result = (OperationOptionTypeName == operationOptionType.OperationOptionTypeName);
			}
			return result;
		}

		public override int GetHashCode()
		{
			// A null name hashes to 0, consistent with Equals, under which two null names compare
			// equal.
			int result = 0;
			if (null != OperationOptionTypeName)
			{
				result = OperationOptionTypeName.GetHashCode();
			}
			return result;
		}

		private string mOperationOptionTypeName;

		public static readonly OperationOptionType None = new OperationOptionType(MaxBooleanBindingsResources.GetString("NoneText"));

		public static readonly OperationOptionType Imprint = new OperationOptionType(MaxBooleanBindingsResources.GetString("ImprintText"));

		public static readonly OperationOptionType Cookie = new OperationOptionType(MaxBooleanBindingsResources.GetString("CookieText"));
	}
}
