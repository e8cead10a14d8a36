namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Determines how the TIN surface is calculated.</summary>
	public enum SurfaceMode
  {
    /// <summary>Undefined surface mode.</summary>
    Undefined = 0,

    /// <summary>Triangles are coloured to represent the difference between the top and existing surfaces.</summary>
    Cut = 1,

    /// <summary>View the top surface only.</summary>
    Surface = 2,

    /// <summary>Triangles are coloured to represent the difference between the top and existing surfaces.</summary>
    Fill = 3
  }
}
