/*
 * Converts groups of string elements read from a model into Vesper geometry: points, shapes made
 * of splines, and triangle meshes. Each public group method walks the group's wrapped elements and
 * skips ones that failed to read. It converts what it can, either inline or through a private
 * helper, and records every other element as a model/element pair. X and Y of every output
 * coordinate get the package's ShiftX and ShiftY added, while Z is never shifted. A public method
 * returns null when it produced no geometry; otherwise it returns a wrapper holding the geometry,
 * the unconverted pairs and the count of converted elements.
 */
using Autodesk.CALNORO.Data.TwelveD;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Import.Mx;
using Ignytion.Math.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.CALNORO.Import.TwelveD
{
    public static class ConversionExtensions
    {
        /// <summary>
        /// Only Interface elements convert, each to its first vertex shifted in X and Y. Unreadable
        /// elements are skipped silently rather than reported.
        /// </summary>
        public static VesperElementWrapper GenerateVesperPoints(this StringElementGroup group, ConversionPackage package)
        {
            int numelementsconverted = 0;
            List<ModelElementPair> unconvertibleelements = new List<ModelElementPair>();
            VesperPoints3D vpoints = new VesperPoints3D();
            foreach (StringElementWrapper entry in group.ElementWrappers)
            {
                if (!entry.WrappedElement.IsValidRead)
                {
                    continue; // continue to next element if the one we are after is unreadable (has a bad header)
                }

                // The build check comes before the type switch, so an element that cannot be built
                // for LandStudio is reported as unconvertible whatever its type.
                if (!entry.WrappedElement.CanBuild(BuildTargetType.LandStudio))
                {
                    unconvertibleelements.Add(new ModelElementPair(entry.WrappedElement.ParentModel, entry.WrappedElement));
                    continue;
                }

                switch (entry.WrappedElement.ElementType)
                {
                    case (StringElementType.Interface):
                        var p = entry.WrappedElement as StringInterface;
                        if (p != null)
                        {
                            // Only record 0 is used; any further coordinates of the interface
                            // element are ignored.
                            var coord = p.GetCoordinate(0);
                            vpoints.Points.Add(new Ignytion.Math.Core.Vec3D(coord.X + package.ShiftX, coord.Y + package.ShiftY, coord.Z));
                        }
                        numelementsconverted++;
                        break;
                    default:
                        unconvertibleelements.Add(new ModelElementPair(entry.WrappedElement.ParentModel, entry.WrappedElement));
                        break;
                }
            }

            return vpoints.Points.Count == 0 ? null : new VesperElementWrapper(vpoints, unconvertibleelements, numelementsconverted);
        }

        /// <summary>
        /// Collects the group's arcs, circles and 2D/3D/4D strings into one named shape, one spline
        /// per element. Other types, and elements whose helper returns null because they fail the
        /// LandStudio build check, go to the unconvertible list.
        /// </summary>
        public static VesperElementWrapper GenerateVesperSimpleShape(this StringElementGroup group, ConversionPackage package)
        {
            int numelementsconverted = 0;
            List<ModelElementPair> unconvertibleelements = new List<ModelElementPair>();
            VesperShape shape = new VesperShape { Name = group.UpperCaseName };
            foreach (StringElementWrapper entry in group.ElementWrappers)
            {
                if (!entry.WrappedElement.IsValidRead)
                {
                    continue; // continue to next element if the one we are after is unreadable (has a bad header)
                }

                VesperSpline spline = null;

                // The cast selects the overload at compile time: arcs and circles get their
                // geometric approximations, while the three string kinds share the
                // record-by-record overload on the base element type.
                switch (entry.WrappedElement.ElementType)
                {
                    case (StringElementType.Arc):
                        spline = GenerateVesperSpline(entry.WrappedElement as StringArc, package);
                        break;
                    case (StringElementType.Circle):
                        spline = GenerateVesperSpline(entry.WrappedElement as StringCircle, package);
                        break;
                    case (StringElementType.String2D):
                    case (StringElementType.String3D):
                    case (StringElementType.String4D):
                        spline = GenerateVesperSpline(entry.WrappedElement, package);
                        break;
                }

                if (spline == null)
                {
                    unconvertibleelements.Add(new ModelElementPair(entry.WrappedElement.ParentModel, entry.WrappedElement));
                    continue;
                }

                shape.Splines.Add(spline);
                numelementsconverted++;
            }

            return shape.Splines.Count == 0 ? null : new VesperElementWrapper(shape, unconvertibleelements, numelementsconverted);
        }

        /// <summary>
        /// Builds a spline with one knot per record, in record order, keeping the element's closed
        /// flag.
        /// </summary>
        private static VesperSpline GenerateVesperSpline(this StringElement elm, ConversionPackage package)
        {
            if (!elm.CanBuild(BuildTargetType.LandStudio))
            {
                return null;
            }

            var spline = new VesperSpline(elm.IsClosed);
            var numKnots = elm.RecordCount;

              // check if closed 
              if (elm.IsClosed)
                {
                  // get first and last points
                  Ignytion.Math.Core.Vec3D p1 = elm.GetCoordinate(0);
                  // A closed element may repeat its first point as its last record. The comparison
                  // below is exact, so only an identical repeat is dropped. Example: a closed
                  // element with 5 records, where record 4 equals record 0, gives 4 knots.
                  Ignytion.Math.Core.Vec3D p2 = elm.GetCoordinate(elm.RecordCount - 1);

                  // see if first and last points are the same
                  if ((p1.X == p2.X) && (p1.Y == p2.Y) && (p1.Z == p2.Z))
                    {
                      // ignore the last point in spline generation because it is a duplicate of the first point
                      --numKnots;
                    }
                }
        
            // numKnots is RecordCount, or one less after the duplicate check above.
            for (int index = 0; index < numKnots; index++)
            {
                var coord = elm.GetCoordinate(index);
                spline.Knots.Add(new VesperSplineKnot(new Ignytion.Math.Core.Vec3D(coord.X + package.ShiftX, coord.Y + package.ShiftY, coord.Z)));
            }

            return spline;
        }

        /// <summary>
        /// Approximates an arc by an open spline of three knots: start, a computed middle point,
        /// end.
        /// </summary>
        private static VesperSpline GenerateVesperSpline(this StringArc elm, ConversionPackage package)
        {
            if (!elm.CanBuild(BuildTargetType.LandStudio))
            {
                return null;
            }

            var spline = new VesperSpline(false);

            var c = elm.Center;
            var s = elm.Start;
            var e = elm.End;

            var sv = new Ignytion.Math.Core.Vec3D(s.X, s.Y, 0) - new Ignytion.Math.Core.Vec3D(c.X, c.Y, 0);
            var ev = new Ignytion.Math.Core.Vec3D(e.X, e.Y, 0) - new Ignytion.Math.Core.Vec3D(c.X, c.Y, 0);
            // (ev - sv) / 2 + sv is the average of the two radius vectors in XY. Normalizing it
            // and scaling by Radius puts the middle knot on the circle along that direction.
            // Example: centre (0,0), start (1,0), end (0,1) and radius 1 give mv (0.5,0.5),
            // normalized to (0.707,0.707), so m = (0.707,0.707).
            var mv = (ev - sv) / 2 + sv;
            mv.Normalize();
            var m = mv * elm.Radius + new Ignytion.Math.Core.Vec3D(c.X, c.Y, 0);

            // The XY math above ran with Z set to 0; the middle knot's Z is halfway between start
            // and end Z, so 10 and 20 give 15.
            m.Z = (e.Z - s.Z) / 2 + s.Z;

            spline.Knots.Add(new VesperSplineKnot(new Ignytion.Math.Core.Vec3D(s.X + package.ShiftX, s.Y + package.ShiftY, s.Z)));
            spline.Knots.Add(new VesperSplineKnot(new Ignytion.Math.Core.Vec3D(m.X + package.ShiftX, m.Y + package.ShiftY, m.Z)));
            spline.Knots.Add(new VesperSplineKnot(new Ignytion.Math.Core.Vec3D(e.X + package.ShiftX, e.Y + package.ShiftY, e.Z)));

            return spline;
        }

        /// <summary>
        /// Approximates a circle by a closed spline of eight knots at 45 degree steps, starting at
        /// +Y and going clockwise in plan, all at the centre's Z.
        /// </summary>
        private static VesperSpline GenerateVesperSpline(this StringCircle elm, ConversionPackage package)
        {
            if (!elm.CanBuild(BuildTargetType.LandStudio))
            {
                return null;
            }

            var spline = new VesperSpline(true);

            var c = elm.Center;
            var r = elm.Radius;

            Vec3D[] points = new Vec3D[8];
            Vec3D[] vectors = new Vec3D[8];
            vectors[0] = new Vec3D(0, 1, 0);
            vectors[1] = new Vec3D(1, 1, 0);
            vectors[2] = new Vec3D(1, 0, 0);
            vectors[3] = new Vec3D(1, -1, 0);
            vectors[4] = new Vec3D(0, -1, 0);
            vectors[5] = new Vec3D(-1, -1, 0);
            vectors[6] = new Vec3D(-1, 0, 0);
            vectors[7] = new Vec3D(-1, 1, 0);

            for (int i = 0; i < 8; i++)
            {
                // Normalizing first makes the diagonal directions length 1 too, so every knot lies
                // at distance r from the centre. Example: with r = 2 and centre (10,5), direction
                // (1,1) becomes (0.707,0.707), then (1.414,1.414), giving (11.414,6.414) before
                // the shift.
                vectors[i].Normalize();
                vectors[i] *= r;
                points[i] = c + vectors[i];

                spline.Knots.Add(new VesperSplineKnot(new Vec3D(points[i].X + package.ShiftX, points[i].Y + package.ShiftY, c.Z)));
            }

            return spline;
        }

        /// <summary>
        /// Converts super strings into one named shape. A single element can add several splines
        /// but counts once toward the converted total.
        /// </summary>
        public static VesperElementWrapper GenerateVesperSuperShape(this StringElementGroup group, ConversionPackage package)
        {
            int numelementsconverted = 0;
            List<ModelElementPair> unconvertibleelements = new List<ModelElementPair>();
            VesperShape shape = new VesperShape { Name = group.UpperCaseName };
            foreach (StringElementWrapper entry in group.ElementWrappers)
            {
                if (!entry.WrappedElement.IsValidRead)
                {
                    continue; // continue to next element if the one we are after is unreadable (has a bad header)
                }

                // The as-cast yields null for elements that are not StringSuper, and the helper
                // returns null for null. Such elements are reported as unconvertible, as are those
                // that fail the build check or have no visible segments.
                IList<VesperSpline> splines = GenerateVesperSpline(entry.WrappedElement as StringSuper, package);

                if (splines == null || splines.Count == 0)
                {
                    unconvertibleelements.Add(new ModelElementPair(entry.WrappedElement.ParentModel, entry.WrappedElement));
                    continue;
                }

                foreach (VesperSpline spline in splines)
                {
                    shape.Splines.Add(spline);
                }

                numelementsconverted++;
            }

            return shape.Splines.Count == 0 ? null : new VesperElementWrapper(shape, unconvertibleelements, numelementsconverted);
        }

        private static IList<VesperSpline> GenerateVesperSpline(this StringSuper elm, ConversionPackage package)
        {
            if (elm == null || !elm.CanBuild(BuildTargetType.LandStudio))
            {
                return null;
            }

            // Each inner list is one visible run of points, and one spline is made per run, in
            // order.
            IList<IList<Ignytion.Math.Core.Vec3D>> paths = elm.VisibleSegments;

            if (paths.Count == 0)
            {
                return null;
            }

            bool closed = false;

            // Only an element with a single visible run can be closed; when it is split into
            // several runs, every resulting spline is open.
            if (paths.Count == 1)
            {
                closed = elm.Closed;
            }

            var splines = new List<VesperSpline>();

            foreach (IList<Ignytion.Math.Core.Vec3D> pts in paths)
            {
                var spline = new VesperSpline(closed);

                for (int index = 0; index < pts.Count; index++)
                {
                    Ignytion.Math.Core.Vec3D coord = pts[index];
                    spline.Knots.Add(new VesperSplineKnot(new Ignytion.Math.Core.Vec3D(coord.X + package.ShiftX, coord.Y + package.ShiftY, coord.Z)));
                }
                splines.Add(spline);
            }

            return splines;
        }

        /// <summary>
        /// Merges every TIN of the group into one named triangle mesh. It appends each TIN's
        /// vertices and offsets that TIN's face indices so they still address its own vertices.
        /// </summary>
        public static VesperElementWrapper GenerateVesperMesh(this StringElementGroup group, ConversionPackage package)
        {
            // numverts counts the vertices appended by earlier TINs and is the offset added to
            // this TIN's face indices.
            int numverts = 0;
            int numelementsconverted = 0;
            List<ModelElementPair> unconvertibleelements = new List<ModelElementPair>();
            double xshift = package.ShiftX;
            double yshift = package.ShiftY;

            VesperTriangleMesh mesh = new VesperTriangleMesh { Name = group.UpperCaseName };
            foreach (StringElementWrapper entry in group.ElementWrappers)
            {
                if (!entry.WrappedElement.IsValidRead)
                {
                    continue; // continue to next element if the one we are after is unreadable (has a bad header)
                }

                // The checks run in this order: type, build check, then the cast. Failing any of
                // them reports the element as unconvertible.
                if (entry.WrappedElement.ElementType != StringElementType.Tin)
                {
                    unconvertibleelements.Add(new ModelElementPair(entry.WrappedElement.ParentModel, entry.WrappedElement));
                    continue;
                }

                if (!entry.WrappedElement.CanBuild(BuildTargetType.LandStudio))
                {
                    unconvertibleelements.Add(new ModelElementPair(entry.WrappedElement.ParentModel, entry.WrappedElement));
                    continue;
                }

                StringTin tin = entry.WrappedElement as StringTin;
                if (tin == null)
                {
                    unconvertibleelements.Add(new ModelElementPair(entry.WrappedElement.ParentModel, entry.WrappedElement));
                    continue;
                }

                int defaultmat = package.DefaultMaterialId;

                // The first Materials entry whose expression matches the TIN name wins; with no
                // match, the package default stays.
                foreach (MaterialExpressionPair material in package.Materials.Where(material => material.Expression.IsMatch(tin.Name)))
                {
                    defaultmat = material.Material;
                    break;
                }

                bool hasColors = false;
                if (tin.Colors.Count != 0)
                {
                    hasColors = true;
                }

                foreach (Ignytion.Math.Core.Vec3D p in tin.Points)
                {
                    mesh.Vertices.Add(new Ignytion.Math.Core.Vec3D(p.X + xshift, p.Y + yshift, p.Z));
                }

                int currentFaceIndex = 0;

                foreach (StringTin.FaceRecord face in tin.Faces)
                {
                    // Example: if earlier TINs added 100 vertices, face (0,1,2) here becomes
                    // (100,101,102).
                    int a = face.IndexA + numverts;
                    int b = face.IndexB + numverts;
                    int c = face.IndexC + numverts;
                    int facemat = defaultmat;

                    // Colors is read with the running face index, so whenever it is non-empty it
                    // must hold at least one entry per face.
                    if (hasColors)
                    {
                        // A colour match sets this face's material; faces of this TIN that match
                        // no colour pattern keep the TIN's default material.
                        foreach (MaterialExpressionPair material in package.TinColorMaterials.Where(material => material.Expression.IsMatch(tin.Colors[currentFaceIndex])))
                        {
                            facemat = material.Material;
                            break;
                        }
                    }

                    // Orientation is tested on the unshifted TIN points, since adding the same
                    // shift to all three points does not change it. A face found clockwise in plan
                    // is stored as (c, b, a), so stored faces are counterclockwise or degenerate.
                    if (ReverseFaceOrder(tin.Points[face.IndexA], tin.Points[face.IndexB], tin.Points[face.IndexC]))
                    {
                        mesh.Faces.Add(new VesperTriangleFace(c, b, a, facemat));
                    }
                    else
                    {
                        mesh.Faces.Add(new VesperTriangleFace(a, b, c, facemat));
                    }

                    currentFaceIndex++;
                }

                // The offset advances only after this TIN's faces are built, so the next TIN
                // indexes past these vertices.
                numverts += tin.Points.Count;
                numelementsconverted++;
            }

            // A group whose TINs have points but no faces still yields a wrapper; only an empty
            // vertex list returns null.
            return mesh.Vertices.Count == 0 ? null : new VesperElementWrapper(mesh, unconvertibleelements, numelementsconverted);
        }

        /// <summary>
        /// Returns true when p1, p2, p3 turn clockwise in XY, using the Z part of the cross product
        /// (p2 - p1) x (p3 - p1). Example: (0,0), (0,1), (1,0) gives 0*0 - 1*1 = -1, so true.
        /// Collinear points give 0 and are not reversed. Z values are ignored.
        /// </summary>
        private static bool ReverseFaceOrder(Ignytion.Math.Core.Vec3D p1, Ignytion.Math.Core.Vec3D p2, Ignytion.Math.Core.Vec3D p3)
        {
            return ((((p2.X - p1.X) * (p3.Y - p1.Y)) - ((p3.X - p1.X) * (p2.Y - p1.Y))) < 0);
        }
    }
}
