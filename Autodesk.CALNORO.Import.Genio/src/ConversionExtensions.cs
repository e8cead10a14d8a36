/*
 * Converts Genio elements into Vesper elements. Point-style strings become 3D point sets, and
 * area, volume and mass-haul strings become one spline shape. Contour, section, feature and
 * similar strings become one spline, or one spline per discontinuity segment when they have
 * discontinuities. Triangulations become triangle meshes. Each result has its X and Y shifted by
 * the package offsets and carries an element-info tag built from the package's current
 * model/element pair.
 */
using System.Linq;
using Autodesk.CALNORO.Data.GenIO;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Import.Mx;
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Import.Genio
{
    public static class ConversionExtensions
    {
        /// <summary>
        /// Adds one point per record, from 0 to RecordCount-1, taken from GetAbsCoordinate with
        /// package.DefaultZ. Only X and Y are shifted, so Z keeps its resolved value. For example,
        /// with ShiftX 100 and ShiftY -50, (10, 20, 5) becomes (110, -30, 5).
        /// </summary>
        private static VesperElement GenerateVesperPoints3D(GenioElement elm, ConversionPackage package)
        {
            double shiftX = package.ShiftX;
            double shiftY = package.ShiftY;

            VesperPoints3D vp = new VesperPoints3D();

            for (int i = 0; i < elm.RecordCount; i++)
            {
                Vec3D point = elm.GetAbsCoordinate(i, package.DefaultZ);
                vp.Points.Add(new Vec3D(point.X + shiftX, point.Y + shiftY, point.Z));
            }

            vp.Elements.Add(GenerateElementTag(package));

            return vp;
        }

        /// <summary>
        /// The five point-style string types below share the same point-set conversion with no
        /// type-specific handling.
        /// </summary>
        public static VesperElement GenerateVesperElement(this GenioCadastreString elm, ConversionPackage package)
        {
            return GenerateVesperPoints3D(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioPointString elm, ConversionPackage package)
        {
            return GenerateVesperPoints3D(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioSurveyObjectString elm, ConversionPackage package)
        {
            return GenerateVesperPoints3D(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioSurveyObservationString elm, ConversionPackage package)
        {
            return GenerateVesperPoints3D(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioSurveyStationString elm, ConversionPackage package)
        {
            return GenerateVesperPoints3D(elm, package);
        }

        /// <summary>
        /// Defines the method to generate a tin element.
        /// </summary>
        /// <param name="elm">The element to generate.</param>
        /// <param name="package">Package containing necessary values.</param>
        public static VesperElement GenerateVesperElement(this GenioTriangulation elm, ConversionPackage package)
        {
            double shiftX = package.ShiftX;
            double shiftY = package.ShiftY;

            VesperTriangleMesh mesh = new VesperTriangleMesh { Name = elm.Name };
            VesperTagMxEdgeReferences references = new VesperTagMxEdgeReferences();

            // Vertices are added in the same order as elm.Points, so the face indices that refer
            // to elm.Points stay valid as mesh vertex indices.
            foreach (Vec3D point in elm.Points)
            {
                mesh.Vertices.Add(new Vec3D(point.X + shiftX, point.Y + shiftY, point.Z));
            }

            foreach (GenioTriangulationFace face in elm.Faces)
            {
                // Uses the first material whose expression matches the face's group code, in list
                // order. Faces that match nothing get DefaultMaterialId.
                int materialId = package.DefaultMaterialId;

                foreach (MaterialExpressionPair matcher in package.Materials.Where(material => material.Expression.IsMatch(face.GroupCode)))
                {
                    materialId = matcher.Material;
                    break;
                }

                // The winding test uses the unshifted source points; a uniform X/Y shift cannot
                // change the sign of the cross product.
                if (ReverseFaceOrder(elm.Points[face.IndexA], elm.Points[face.IndexB], elm.Points[face.IndexC]))
                {
                    // A reversed face is stored as C, B, A, and its references are added as B, A,
                    // C. Each face appends exactly three references, so the reference list stays
                    // at three entries per face, in face order.
                    mesh.Faces.Add(new VesperTriangleFace(face.IndexC, face.IndexB, face.IndexA, materialId));
                    references.References.Add(face.ReferenceB);
                    references.References.Add(face.ReferenceA);
                    references.References.Add(face.ReferenceC);
                }
                else
                {
                    mesh.Faces.Add(new VesperTriangleFace(face.IndexA, face.IndexB, face.IndexC, materialId));
                    references.References.Add(face.ReferenceA);
                    references.References.Add(face.ReferenceB);
                    references.References.Add(face.ReferenceC);
                }
            }

            // The element-info tag is added before the edge references, so the mesh's Elements
            // list holds the tag first.
            mesh.Elements.Add(GenerateElementTag(package));
            mesh.Elements.Add(references);

            return mesh;
        }

        /// <summary>
        /// Determines if the orientation of these points is clockwise.
        /// </summary>
        /// <param name="p1">Point one.</param>
        /// <param name="p2">Point two.</param>
        /// <param name="p3">Point three.</param>
        /// <returns>True if the orientation of these points is clockwise.</returns>
        private static bool ReverseFaceOrder(Vec3D p1, Vec3D p2, Vec3D p3)
        {
            // Takes the Z component of the 2D cross product of (p2 - p1) and (p3 - p1); Z
            // coordinates are ignored. For example, p1 (0,0), p2 (0,1) and p3 (1,0) give 0*0 - 1*1
            // = -1, which is below zero, so the face is reversed.
            return (p2.X - p1.X) * (p3.Y - p1.Y) - (p3.X - p1.X) * (p2.Y - p1.Y) < 0;
        }

        /// <summary>
        /// Builds a single spline whose closed flag comes from elm.IsClosed, with one knot per
        /// record shifted in X and Y.
        /// </summary>
        private static VesperElement GenerateVesperContinuousSplineShape(GenioElement elm, ConversionPackage package)
        {
            double shiftX = package.ShiftX;
            double shiftY = package.ShiftY;

            VesperShape vs = new VesperShape();

            VesperSpline vsp = new VesperSpline(elm.IsClosed);

            int count = elm.RecordCount;

            // For a closed element the last record is skipped, and closing is left to the spline's
            // closed flag. For example, 5 records give 4 knots.
            if (elm.IsClosed)
            {
                --count;
            }

            for (int i = 0; i < count; i++)
            {
                Vec3D point = elm.GetAbsCoordinate(i, package.DefaultZ);

                vsp.Knots.Add(new VesperSplineKnot(new Vec3D(point.X + shiftX, point.Y + shiftY, point.Z)));
            }

            vs.Splines.Add(vsp);
            vs.Elements.Add(GenerateElementTag(package));

            return vs;
        }

        /// <summary>
        /// Area, end-area, mass-haul, volume and scheme-volume strings always become a single
        /// spline, whatever their discontinuities.
        /// </summary>
        public static VesperElement GenerateVesperElement(this GenioAreaString elm, ConversionPackage package)
        {
            return GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioEndAreaString elm, ConversionPackage package)
        {
            return GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioMassHaulString elm, ConversionPackage package)
        {
            return GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioVolumeString elm, ConversionPackage package)
        {
            return GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioSchemeVolumeString elm, ConversionPackage package)
        {
            return GenerateVesperContinuousSplineShape(elm, package);
        }

        /// <summary>
        /// Builds one open spline for each segment returned by GetDisconSegmentPoints, all
        /// collected in one shape with a single tag.
        /// </summary>
        private static VesperElement GenerateVesperDiscontinuousSplinesShape(GenioElement elm, ConversionPackage package)
        {
            double shiftX = package.ShiftX;
            double shiftY = package.ShiftY;

            VesperShape vs = new VesperShape();

            var discontinuities = elm.GetDisconSegmentPoints();
            foreach (var discon in discontinuities)
            {
                VesperSpline vsp = new VesperSpline(false);

                // Only the first and last entries of each segment list are read, as an inclusive
                // range of record indices. For example, a segment [3, 4, 5] yields knots from
                // records 3, 4 and 5.
                for (int i = discon[0]; i <= discon[discon.Count - 1]; i++)
                {
                    Vec3D point = elm.GetAbsCoordinate(i, package.DefaultZ);

                    vsp.Knots.Add(new VesperSplineKnot(new Vec3D(point.X + shiftX, point.Y + shiftY, point.Z)));
                }

                vs.Splines.Add(vsp);
            }

            vs.Elements.Add(GenerateElementTag(package));

            return vs;
        }

        public static VesperElement GenerateVesperElement(this GenioContourString elm, ConversionPackage package)
        {
            // A DiscontinuityCount of zero means the whole string becomes one continuous spline;
            // any other count splits it into per-segment open splines.
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioCrossSectionString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioFeatureString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioInterfaceString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioLongSectionString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioMasterString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        public static VesperElement GenerateVesperElement(this GenioOsppString elm, ConversionPackage package)
        {
            return elm.DiscontinuityCount != 0 ? GenerateVesperDiscontinuousSplinesShape(elm, package) : GenerateVesperContinuousSplineShape(elm, package);
        }

        /// <summary>
        /// Reads the element from package.Pair rather than from the element being converted, so the
        /// caller must set Pair to the matching element before converting.
        /// </summary>
        private static VesperTagMxElementInfo GenerateElementTag(ConversionPackage package)
        {
            var elm = package.Pair.Element;
            var model = package.Pair.Model;
            var subref = string.Empty;

            // For triangle strings the subreference is a localized label for the triangulation
            // type. It stays empty if the cast fails or the type is none of the three listed. All
            // other elements use their own string option subreference.
            if (elm.ElementType == GenioElementType.MXTriangleString)
            {
                GenioTriangulation tin = elm as GenioTriangulation;

                if (tin != null)
                {
                    switch (tin.TriangulationOption.TriangulationType)
                    {
                        case GenioTriangulationType.FullIsoPachyte:
                            subref = Localizer.GetString("SubRefTriangulationFullIsoPachyte");
                            break;
                        case GenioTriangulationType.PartialIsoPachyte:
                            subref = Localizer.GetString("SubRefTriangulationPartialIsoPachyte");
                            break;
                        case GenioTriangulationType.Normal:
                            subref = Localizer.GetString("SubRefTriangulationNormal");
                            break;
                    }
                }
            }
            else
            {
                subref = elm.StringOption.Subreference;
            }

            int r = 0;
            int g = 0;
            int b = 0;

            // Takes the colour of the first wire-colour expression that matches the element name;
            // with no match the colour stays 0, 0, 0.
            foreach (var matcher in package.WireColors.Where(matcher => matcher.Expression.IsMatch(elm.Name)))
            {
                r = matcher.WireColor.R;
                g = matcher.WireColor.G;
                b = matcher.WireColor.B;
                break;
            }

            return new VesperTagMxElementInfo(elm.Name, subref, elm.ElementType.ToString(), model.Name, r, g, b, package.LastModified);
        }
    }
}
