namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Specifies the type of space that text and other similar features exist in.</summary>
	public enum SpaceUnitType
  {
    /// <summary>Not defined.</summary>
    Undefined = 0,

    /// <summary>World type space</summary>
    World = 1,

    /// <summary>Paper space.</summary>
    Paper = 2,

    /// <summary>Screen space.</summary>
    Screen = 3
  }
}
