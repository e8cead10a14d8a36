/*
 * Names the two LandXml build targets, numbered explicitly from zero.
 */
namespace Autodesk.CALNORO.Data.LandXml
{
  public enum LandXmlBuildTarget
  {
    AutodeskCivil3D = 0,
    Dynamite = 1
  }
}
