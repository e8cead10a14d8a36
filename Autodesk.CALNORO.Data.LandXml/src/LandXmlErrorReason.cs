/*
 * Names where a LandXml error arose: reader, element, geometry, or unknown.
 */
namespace Autodesk.CALNORO.Data.LandXml
{
  public enum LandXmlErrorReason
  {
    Unknown,
    LandXmlReader,
    LandXmlElement,
    LandXmlGeometry
  }
}
