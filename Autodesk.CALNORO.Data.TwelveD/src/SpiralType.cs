namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Specifies the type of spiral arc geometry definition.</summary>
	public enum SpiralType
  {
    /// <summary>This is the default value, the type is unassigned.</summary>
    Unknown = 0,

    /// <summary>Represents a Klothoid spiral curve.</summary>
    Clothoid = 1
  }
}
