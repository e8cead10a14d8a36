namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Specifies the type of vertical gemetry definition.</summary>
	public enum AlignmentVipType
  {
    /// <summary>This is the default value, the type is unassigned.</summary>
    Unknown = 0,

    /// <summary>Vertical parabola.</summary>
    Parabola = 1,

    /// <summary>Vertical arc.</summary>
    Circle = 2
  }
}
