/*
 * Names LandXml element kinds, pairing each surface collection with its single-item kind.
 */
namespace Autodesk.CALNORO.Data.LandXml
{
  /// <summary>
  /// LandXm-11-Phase-1-OOM.20090804(v1.2).doc ... page 106
  /// </summary>
  public enum LandXmlElementType
  {
    /// <summary>
    /// Zero, the default for an unset value.
    /// </summary>
    Undefined,

    CgPoints,

    Surfaces,

    Surface,

    SurfaceBoundaries,

    SurfaceBoundary,

    SurfaceBreaklines,

    SurfaceBreakline,

    SurfaceContours,

    SurfaceContour
  }
}
