namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Specifies the type of breakline contains in a point.</summary>
	public enum BreaklineType
  {
    /// <summary>A polyline is not expected, and will not be processed.</summary>
    None = 0,

    /// <summary>A vertex is a section of a polyline.</summary>
    Line = 1,

    /// <summary>The point is with a breakline of an unspecified type.</summary>
    Point = 2,
  }
}
