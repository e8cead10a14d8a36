/*
 * Converts parsed Mx model elements into Vesper scene elements through overloaded
 * GenerateVesperElement extension methods, one per element type. Point-like strings become a point
 * set. Triangulations become a triangle mesh with per-face materials and edge references. The
 * other string types become shapes made of one spline, or of one open spline per segment when the
 * element has discontinuities. Every output coordinate is moved by the package's ShiftX and ShiftY
 * while Z is kept as read, and every produced element gets an info tag built from the package's
 * model-element pair and wire-color rules.
 */
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using Autodesk.CALNORO.Data.Mx;
using Autodesk.CALNORO.Data.Vesper;
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Import.Mx
{
    public static class ConversionExtensions
    {
        /// <summary>
        /// Emits one point per record, read through GetAbsCoordinate with the package's DefaultZ
        /// passed along, then shifted in X and Y only; for example a record at (100, 200, 5) with
        /// shifts (-100, -150) becomes (0, 50, 5).
        /// </summary>
        private static VesperElement GenerateVesperPoints3D(MxElement elm, ConversionPackage package)
        {
            double shiftX = package.ShiftX;
            double shiftY = package.ShiftY;

            VesperPoints3D points = new VesperPoints3D();

            for (int i = 0; i < elm.NumRecords; i++)
            {
                Vec3D coordinate = elm.GetAbsCoordinate(i, package.DefaultZ);

                points.Points.Add(new Vec3D(coordinate.X + shiftX, coordinate.Y + shiftY, coordinate.Z));
            }

            points.Elements.Add(GenerateElementTag(package));

            return points;
        }

        public static VesperElement GenerateVesperElement(this MxCadastreString elm, ConversionPackage package)
        {
            return GenerateVesperPoints3D(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxPointString elm, ConversionPackage package)
        {
            return GenerateVesperPoints3D(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxSurveyObjectString elm, ConversionPackage package)
        {
            return null;
        }

        public static VesperElement GenerateVesperElement(this MxSurveyObservationString elm, ConversionPackage package)
        {
            return null;
        }

        public static VesperElement GenerateVesperElement(this MxSurveyStationString elm, ConversionPackage package)
        {
            return null;
        }

        /// <summary>
        /// Vertices are copied in their original order, so the A, B and C indexes on each face stay
        /// valid for the mesh without any remapping.
        /// </summary>
        public static VesperElement GenerateVesperElement(this MxTriangulation elm, ConversionPackage package)
        {
            double shiftX = package.ShiftX;
            double shiftY = package.ShiftY;

            VesperTriangleMesh mesh = new VesperTriangleMesh { Name = elm.Name };

            VesperTagMxEdgeReferences references = new VesperTagMxEdgeReferences();

            foreach (Vec3D vertex in elm.Points)
            {
                mesh.Vertices.Add(new Vec3D(vertex.X + shiftX, vertex.Y + shiftY, vertex.Z));
            }

            foreach (MxTriangulationFace face in elm.Faces)
            {
                //  Look up the material for the face
                int materialId = package.DefaultMaterialId;

                // The first material pattern in list order that matches the face's group code
                // wins; if none matches, the face keeps DefaultMaterialId.
                foreach (MaterialExpressionPair material in package.Materials.Where(material => material.Expression.IsMatch(face.GroupCode)))
                {
                    materialId = material.Material;
                    break;
                }

                // Orientation is tested on the unshifted source points; the shift only translates
                // X and Y, so the sign of the cross product, and thus the decision, is the same
                // either way.
                if (ReverseFaceOrder(elm.Points[face.IndexA], elm.Points[face.IndexB], elm.Points[face.IndexC]))
                {
                    // When a face is reversed, its edge references are reordered too so that each
                    // one stays with its edge.
                    mesh.Faces.Add(new VesperTriangleFace(face.IndexC, face.IndexB, face.IndexA, materialId));
                    references.References.Add(face.ReferenceB);
                    references.References.Add(face.ReferenceA);
                    references.References.Add(face.ReferenceC);
                }
                else
                {
                    mesh.Faces.Add(new VesperTriangleFace(face.IndexA, face.IndexB, face.IndexC, materialId));
                    // Each face appends exactly three references, so the references for face f sit
                    // at positions 3f to 3f+2 of the list.
                    references.References.Add(face.ReferenceA);
                    references.References.Add(face.ReferenceB);
                    references.References.Add(face.ReferenceC);
                }
            }

            // The info tag is added before the edge-reference tag, which fixes their order in the
            // mesh's Elements list.
            mesh.Elements.Add(GenerateElementTag(package));

            mesh.Elements.Add(references);

            return mesh;
        }

        /// <summary>
        /// Returns true when the triangle's signed area in plan is negative; e.g. p1 (0,0), p2
        /// (0,1), p3 (1,0) gives 0*0 - 1*1 = -1, so the face is reversed, while collinear points
        /// give zero and keep their order.
        /// </summary>
        private static bool ReverseFaceOrder(Vec3D p1, Vec3D p2, Vec3D p3)
        {
            // Use the 2D cross-product to determine if vertices listed clockwise
            // If they are, reverse face vertex order to conform to right-handed normal
            double xSide = (p2.X - p1.X)*(p3.Y - p1.Y) - (p3.X - p1.X)*(p2.Y - p1.Y);

            return xSide < 0;
        }

        /// <summary>
        /// Builds a shape holding a single spline whose closed flag follows the element; a closed
        /// element with 5 records yields 4 knots, from records 0 to 3, because the last record is
        /// dropped.
        /// </summary>
        private static VesperElement GenerateVesperContinuousSplineShape(MxElement elm, ConversionPackage package)
        {
            double shiftX = package.ShiftX;
            double shiftY = package.ShiftY;

            VesperShape spline = new VesperShape { Name = elm.Name };

            VesperSpline form = new VesperSpline(elm.IsClosed);

            int vertexCount = elm.NumRecords;

            if (elm.IsClosed)
            {
               // This vertex is common to both ends of the shape. Don't write it twice.
                vertexCount--;
            }

            for (int i = 0; i < vertexCount; i++)
            {
                Vec3D coordinate = elm.GetAbsCoordinate(i, package.DefaultZ);

                form.Knots.Add(new VesperSplineKnot(new Vec3D(coordinate.X + shiftX, coordinate.Y + shiftY, coordinate.Z)));
            }

            spline.Splines.Add(form);

            spline.Elements.Add(GenerateElementTag(package));

            return spline;
        }

        public static VesperElement GenerateVesperElement(this MxAreaString elm, ConversionPackage package)
        {
            return GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxEndAreaString elm, ConversionPackage package)
        {
            return GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxMassHaulString elm, ConversionPackage package)
        {
            return GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxVolumeString elm, ConversionPackage package)
        {
            return GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxSchemeVolumeString elm, ConversionPackage package)
        {
            return GenerateVesperContinuousSplineShape(elm, package);
        }

        /// <summary>
        /// Builds a shape with one open spline per segment returned by GetDisconSegmentPoints,
        /// whether or not the element itself is closed.
        /// </summary>
        private static VesperElement GenerateVesperDiscontinuousSplinesShape(MxElement elm, ConversionPackage package)
        {
            double shiftX = package.ShiftX;
            double shiftY = package.ShiftY;

            VesperShape spline = new VesperShape { Name = elm.Name };

            IList<List<int>> segments = elm.GetDisconSegmentPoints();

            foreach (List<int> segment in segments)
            {
                VesperSpline form = new VesperSpline(false);

                // Only the first and last entries of a segment are read and the knots cover every
                // record index between them inclusive, so a segment [3, 4, 5, 6] yields knots from
                // records 3 to 6.
                for (int i = segment[0]; i <= segment[segment.Count - 1]; i++)
                {
                    Vec3D coordinate = elm.GetAbsCoordinate(i, package.DefaultZ);

                    form.Knots.Add(new VesperSplineKnot(new Vec3D(coordinate.X + shiftX, coordinate.Y + shiftY, coordinate.Z)));
                }

                spline.Splines.Add(form);
            }

            spline.Elements.Add(GenerateElementTag(package));

            return spline;
        }

        public static VesperElement GenerateVesperElement(this MxContourString elm, ConversionPackage package)
        {
            // Any nonzero discontinuity count selects the per-segment form; with none the element
            // becomes one spline, closed if the element is closed, and the same rule is applied to
            // each string type below.
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxCrossSectionString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxFeatureString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxInterfaceString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxLongSectionString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxMasterString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this MxOsppString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        /// <summary>
        /// Reads the name, type and model from package.Pair rather than from the element being
        /// converted, so the package must carry the pair for that element and its model.
        /// </summary>
        private static VesperTagMxElementInfo GenerateElementTag(ConversionPackage package)
        {
            MxElement element = package.Pair.Element;
            MxModel model = package.Pair.Model;

            int red = 0, green = 0, blue = 0;

            // The first wire-color pattern that matches the element name supplies the RGB values;
            // with no match the color stays 0, 0, 0.
            foreach (WireColorExpressionPair matcher in package.WireColors.Where(matcher => matcher.Expression.IsMatch(element.Name)))
            {
                red = matcher.WireColor.R;
                green = matcher.WireColor.G;
                blue = matcher.WireColor.B;
                break;
            }

            // The element type is stored as text via ToString, next to the model's name and its
            // timestamp string.
            return new VesperTagMxElementInfo(element.Name, element.SubReference, element.ElementType.ToString(), model.Name, red, green, blue, model.TimeStampDelimitedString);
        }
    }
}
