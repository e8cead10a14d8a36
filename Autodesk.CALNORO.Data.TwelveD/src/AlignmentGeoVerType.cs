namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Specifies the type of vertical gemetry definition.</summary>
	public enum AlignmentGeoVerType
  {
    /// <summary>This is the default value, the type is unassigned.</summary>
    Unknown = 0,

    /// <summary>Horizontal line representing the average slope between two alignment points. The segment data specifies the grade at the start and the grade at the end of the segment. For a horizontal segment, the grade values have a zero value for start and end.</summary>
    Straight = 1,

    /// <summary>Vertical curve of circular shape. Values define grade of curvature between VIPs. These curves always connect symetric straight segments on both sides of the curve.</summary>
    Arc = 2,

    /// <summary>Parabolic curve form of the vertical alignment, defined by the end points of the grade tangents and the correspoing grades, the VIP from the above horizontal alignment can be computed using 2d intersection of the two grades.</summary>
    Parabola = 3
  }
}
