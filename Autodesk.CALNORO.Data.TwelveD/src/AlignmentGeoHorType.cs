namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Specifies the type of horizontal geometry definition.</summary>
	public enum AlignmentGeoHorType
  {
    /// <summary>This is the default value, the type is unassigned.</summary>
    Unknown = 0,

    /// <summary>STRAIGHT, or straight, line. This geometry definition is described by a start and end point.</summary>
    Straight = 1,

    /// <summary>Represents an arcular section of a path. This geometry definition is descriped by a center point, start point, end point, and Boolean to describe if the rotation is clockwise.</summary>
    Arc = 2,

    /// <summary>Represents a decasteljua spiral, (a Klothoid spiral) as used in rail and road design.  The geometry is defined by start position (position, direction, and curvature), of the spiral, a gradient to the end of the spiral segment and the end position.</summary>
    Spiral = 3
  }
}
