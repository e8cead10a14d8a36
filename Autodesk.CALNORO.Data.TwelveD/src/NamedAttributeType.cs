namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Enumerates the types for named attributes.</summary>
	public enum NamedAttributeType
  {
    /// <summary>Never used, just a value representing the default.</summary>
    Unknown = 0,

    /// <summary>Integer (Int64) named attribute.</summary>
    Integer = 1,

    /// <summary>Real (Double) named attribute.</summary>
    Real = 2,

    /// <summary>Text (String) named attribute.</summary>
    Text = 3,

    /// <summary>Byte array named attribute.</summary>
    Uid = 4
  }
}
