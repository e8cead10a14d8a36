/*
 * Converts parsed LandXML elements into output geometry: a localized display name for each element
 * kind, a point set from CgPoints, one open spline shape per breakline and one triangle mesh per
 * surface. Every geometry conversion adds the package's ShiftX and ShiftY to X and Y and copies Z
 * unchanged. The mesh builder looks up face corners by point id, merges corners whose shifted
 * coordinates are equal into one vertex, takes the material from the first matching name
 * expression, and uses ReverseFaceOrder so each triangle winds counterclockwise in plan view.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Autodesk.CALNORO.Data.LandXml;
using Autodesk.CALNORO.Data.Vesper;
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Import.LandXml
{
    public static class ConversionExtensions
    {
        /// <summary>
        /// Maps each element kind to a string resource key; any kind without its own case falls to
        /// the undefined key.
        /// </summary>
        public static string ToLocalizedName(this LandXmlElementType type)
        {
            switch (type)
            {
                case LandXmlElementType.CgPoints:
                    return Localizer.GetString("ElmTypeCgPoints");
                case LandXmlElementType.Surface:
                    return Localizer.GetString("ElmTypeSurface");
                case LandXmlElementType.SurfaceBoundaries:
                    return Localizer.GetString("ElmTypeSurfaceBoundaries");
                case LandXmlElementType.SurfaceBoundary:
                    return Localizer.GetString("ElmTypeSurfaceBoundary");
                case LandXmlElementType.SurfaceBreakline:
                    return Localizer.GetString("ElmTypeSurfaceBreakline");
                case LandXmlElementType.SurfaceBreaklines:
                    return Localizer.GetString("ElmTypeSurfaceBreaklines");
                case LandXmlElementType.SurfaceContour:
                    return Localizer.GetString("ElmTypeSurfaceContour");
                case LandXmlElementType.SurfaceContours:
                    return Localizer.GetString("ElmTypeSurfaceContours");
                case LandXmlElementType.Surfaces:
                    return Localizer.GetString("ElmTypeSurfaces");
                default:
                    return Localizer.GetString("ElmTypeUndefined");
            }
        }

        /// <summary>
        /// Emits one point per CgPoint in input order, so empty input gives an empty point set
        /// rather than null. Example: with a shift of (1000, 500), the point (2, 3, 4) becomes
        /// (1002, 503, 4).
        /// </summary>
        public static VesperElement GenerateVesperPoints3D(this LandXmlCgPoints elm, ConversionPackage package)
        {
            var shiftX = package.ShiftX;
            var shiftY = package.ShiftY;
            var vesperPoints = new VesperPoints3D();

            for (var idx = 0; idx < elm.Points.Count; idx++)
            {
                var coord = elm.Points[idx].Coordinate;
                vesperPoints.Points.Add(new Vec3D(coord.X + shiftX, coord.Y + shiftY, coord.Z));
            }

            return vesperPoints;
        }

        /// <summary>
        /// Always builds an open spline, because closedShape stays false, with one knot per
        /// breakline point in order; the shape takes the breakline's name.
        /// </summary>
        public static VesperElement GenerateVesperContinuousSplineShape(this LandXmlBreakline breakline, ConversionPackage package)
        {
            var shiftX = package.ShiftX;
            var shiftY = package.ShiftY;
            var closedShape = false;

            var shape = new VesperShape { Name = breakline.Name };
            var spline = new VesperSpline(closedShape);
            for (var idx = 0; idx < breakline.Points.Count; idx++)
            {
                var coord = breakline.Points[idx];
                spline.Knots.Add(new VesperSplineKnot(new Vec3D(coord.X + shiftX, coord.Y + shiftY, coord.Z)));
            }
            shape.Splines.Add(spline);
            
            return shape;
        }

        /// <summary>
        /// True when the triangle winds clockwise in the XY plane; Z is ignored. Example: p1 (0,0),
        /// p2 (0,1), p3 (1,0) gives 0*0 - 1*1 = -1, so true. Collinear points give 0 and keep their
        /// order.
        /// </summary>
        private static bool ReverseFaceOrder(Vec3D p1, Vec3D p2, Vec3D p3)
        {
            //compute the Z-component of the cross product of ab and ac
            var crossProductZ = (p2.X - p1.X) * (p3.Y - p1.Y) - (p3.X - p1.X) * (p2.Y - p1.Y);
            return (crossProductZ < 0);
        }
        
        public static VesperTriangleMesh GenerateVesperMesh(this LandXmlSurface surface, ConversionPackage package)
        {
            var shiftX = package.ShiftX;
            var shiftY = package.ShiftY;

            var mesh = new VesperTriangleMesh { Name = surface.Name };
            var materialId = package.DefaultMaterialId;
            // List order matters: the first expression matching the surface name wins, and the
            // default stays when none matches.
            foreach (var material in package.Materials.Where(material => material.Expression.IsMatch(surface.Name)))
            {
                materialId = material.Material;
                break;
            }
            
            // Maps a coordinate key to a vertex index for the whole surface, so faces share a
            // vertex whenever their shifted coordinates are equal, even when the point ids differ.
            var hashIdxMap = new Hashtable(surface.Points.Count);
            var faceIdx = new int[3];
            var hash = new string[3];
            var pt3 = new Vec3D[3];

            // Dictionary.Add throws on a duplicate point id, so ids must be unique within the
            // surface.
            var pointMap = new System.Collections.Generic.Dictionary<string, LandXmlSurfacePoint>(surface.Points.Count);
            foreach (var pt in surface.Points)
                pointMap.Add(pt.Id, pt);

            foreach (var face in surface.Faces)
            {
                if (face.IsInvisible)
                    continue;

                var ptIdx0 = face.IndexA;
                var ptIdx1 = face.IndexB;
                var ptIdx2 = face.IndexC;

                // Face indices are turned into strings to match the Id keys; a face that names an
                // unknown point is dropped.
                if (!(pointMap.ContainsKey(ptIdx0.ToString()) && pointMap.ContainsKey(ptIdx1.ToString()) && pointMap.ContainsKey(ptIdx2.ToString())))
                    continue;

                var pt0 = pointMap[ptIdx0.ToString()];
                var pt1 = pointMap[ptIdx1.ToString()];
                var pt2 = pointMap[ptIdx2.ToString()];
                if (pt0.HasPointReference && !pt0.PointRefFound)
                    //If there was a PntRef defined for the point, but we did not find the resolved
                    //point in this Surface block, we must skip the face, as we do not have sufficient
                    //information to draw the face.
                    continue;
                if (pt1.HasPointReference && !pt1.PointRefFound)
                    //see comment for pt0
                    continue;
                if (pt2.HasPointReference && !pt2.PointRefFound)
                    //see comment for pt0
                    continue;

                //shift, and add z value of points
                pt3[0].X = pt0.Coordinate.X + package.ShiftX;
                pt3[0].Y = pt0.Coordinate.Y + package.ShiftY;
                pt3[0].Z = pt0.Coordinate.Z;

                pt3[1].X = pt1.Coordinate.X + package.ShiftX;
                pt3[1].Y = pt1.Coordinate.Y + package.ShiftY;
                pt3[1].Z = pt1.Coordinate.Z;

                pt3[2].X = pt2.Coordinate.X + package.ShiftX;
                pt3[2].Y = pt2.Coordinate.Y + package.ShiftY;
                pt3[2].Z = pt2.Coordinate.Z;

                // The round-trip "R" format with invariant culture makes equal doubles give the
                // same key under any locale, e.g. "1002;503;4".
                for (var i = 0; i < 3; i++)
                {
                    hash[i] = string.Format(CultureInfo.InvariantCulture, "{0:R};{1:R};{2:R}", pt3[i].X, pt3[i].Y, pt3[i].Z);

                    // getting the index of the vertex from the hashtable
                    if (hashIdxMap.ContainsKey(hash[i]))
                        faceIdx[i] = (int)hashIdxMap[hash[i]];
                    else
                    {
                        mesh.Vertices.Add(pt3[i]);
                        // The index is read after the Add, so it points at the vertex just
                        // appended, and that index is what gets stored in the map.
                        faceIdx[i] = mesh.Vertices.Count - 1;
                        hashIdxMap.Add(hash[i], faceIdx[i]);
                    }
                }

                // Reversing a clockwise triangle keeps every face counterclockwise in plan; the
                // shift moves all three corners equally, so it cannot change the result.
                if (ReverseFaceOrder(mesh.Vertices[faceIdx[0]], mesh.Vertices[faceIdx[1]], mesh.Vertices[faceIdx[2]]))
                    mesh.Faces.Add(new VesperTriangleFace(faceIdx[2], faceIdx[1], faceIdx[0], materialId));
                else
                    mesh.Faces.Add(new VesperTriangleFace(faceIdx[0], faceIdx[1], faceIdx[2], materialId));
            }

            // Null signals a surface whose faces were all skipped, or that had none.
            return mesh.Faces.Count == 0 ? null : mesh;
        }
    }
}
