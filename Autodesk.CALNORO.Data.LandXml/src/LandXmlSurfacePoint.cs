/*
 * Holds one surface point, given either directly by a coordinate or by a reference name to another
 * point. HasPointReference is derived from a non-empty PointRefName, and PointRefFound and
 * Coordinate are set once LandXmlSurface.ResolvePointReferences finds that name.
 */
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.LandXml
{
    public class LandXmlSurfacePoint
    {
        public string Id { get; set; }
        public Vec3D Coordinate { get; set; }
        public string PointRefName { get; set; }
        public bool PointRefFound { get; set; }
        public bool HasPointReference
        {
            get { return !string.IsNullOrEmpty(PointRefName); }
        }

        public LandXmlSurfacePoint()
        {
        }

        public LandXmlSurfacePoint(string id, string pointRefName)
        {
            Id = id;
            PointRefName = pointRefName;
        }

        public LandXmlSurfacePoint(string id, Vec3D coordinate)
        {
            Id = id;
            Coordinate = coordinate;
        }
    }
}
