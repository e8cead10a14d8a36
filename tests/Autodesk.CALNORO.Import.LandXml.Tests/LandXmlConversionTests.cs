/*
 * Checks that selected LandXML point groups, TIN surfaces and breaklines turn into Vesper elements
 * through a shared ConversionPackage, then survive a write and a read of a .vsp file. It also
 * checks that elements without enough resolved data are refused or give no mesh. The helpers build
 * a four-point surface and a package whose -1000/-2000 shift moves the surface corner to the
 * origin. Point references are resolved before generation because a referencing point only gets
 * its coordinate during that step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Autodesk.CALNORO.Data.LandXml;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Import.LandXml;
using Autodesk.CALNORO.Import.Mx;
using Ignytion.Math.Core;
using NUnit.Framework;

namespace Autodesk.CALNORO.Import.LandXml.Tests
{
    [TestFixture]
    public class LandXmlConversionTests
    {
        /// <summary>
        /// Builds a selected TIN with point ids "1" to "4" on a 10 by 10 square whose corner is at
        /// 1000/2000, with heights 10 to 13. Faces name these ids, so a face naming 5 or 9 points
        /// at nothing unless a point with that id is added.
        /// </summary>
        private static LandXmlSurface Surface(string name, params LandXmlSurfaceFace[] faces)
        {
            var surface = new LandXmlSurface { Name = name, SurfaceType = "TIN", IsSelected = true };
            surface.Points.Add(new LandXmlSurfacePoint("1", new Vec3D(1000, 2000, 10)));
            surface.Points.Add(new LandXmlSurfacePoint("2", new Vec3D(1010, 2000, 11)));
            surface.Points.Add(new LandXmlSurfacePoint("3", new Vec3D(1000, 2010, 12)));
            surface.Points.Add(new LandXmlSurfacePoint("4", new Vec3D(1010, 2010, 13)));
            surface.Faces.AddRange(faces);
            return surface;
        }

        private static ConversionPackage Package()
        {
            // Material rules are tried in list order, and the first match wins. "Ground TIN"
            // matches "Ground" before "G.*" and gets 3, while "Road" matches "^Road" and gets 5.
            var materials = new List<MaterialExpressionPair> { new MaterialExpressionPair("^Road", 5), new MaterialExpressionPair("Ground", 3), new MaterialExpressionPair("G.*", 9) };
            var wireColors = new List<WireColorExpressionPair> { new WireColorExpressionPair("Ground", Color.Red) };
            // The read-back coordinates show the -1000 and -2000 arguments at work: 1001/2002/3
            // comes back as 1/2/3.
            return new ConversionPackage(1, 0, -1000, -2000, materials, wireColors);
        }

        [Test]
        public void SelectedModelElements_ConvertWriteAndReadBack()
        {
            var content = new LandXmlContent();
            // The bag key is upper-case while the group below refers to "cp7", so the lookup
            // ignores case. This coordinate shifts to 5/5/20.
            content.PointBag["CP7"] = new Vec3D(1005, 2005, 20);
            var group = new LandXmlCgPoints { Name = "Survey", IsSelected = true };
            group.Points.Add(new LandXmlCgPoint("A", "", "", new Vec3D(1001, 2002, 3)));
            // An unnamed point that takes its position from the "cp7" reference instead of a
            // coordinate.
            group.Points.Add(new LandXmlCgPoint("", "", "", "cp7"));
            content.CgPoints.Add(group);

            // Face 1-2-3 runs counter-clockwise, 2-4-3 clockwise, 1-3-4 is invisible.
            var surface = Surface("Ground TIN", new LandXmlSurfaceFace(1, 2, 3), new LandXmlSurfaceFace(2, 3, 4), new LandXmlSurfaceFace(1, 3, 4, true));
            var breaklines = new LandXmlBreaklines { Name = "BL" };
            var breakline = new LandXmlBreakline { Name = "Ridge", IsSelected = true };
            breakline.Points.AddRange(new[] { new Vec3D(1000, 2000, 1), new Vec3D(1005, 2003, 2), new Vec3D(1009, 2008, 3) });
            breaklines.Breaklines.Add(breakline);
            surface.Breaklines.Add(breaklines);
            var surfaces = new LandXmlSurfaces { Name = "Surfaces" };
            surfaces.Surfaces.Add(surface);
            content.Surfaces.Add(surfaces);

            // Fills in the "cp7" point's coordinate, which is why it must run before any Generate
            // call below.
            content.ResolvePointReferences();

            var package = Package();
            var data = new VesperData();
            // Points, then the mesh, then the breakline shapes are appended in that order, and the
            // read-back relies on it by taking them as elements 0, 1 and 2.
            foreach (var cg in content.SelectedCgPoints.Where(g => g.CanBuild(LandXmlBuildTarget.Dynamite)))
                data.Elements.Add(cg.GenerateVesperPoints3D(package));
            foreach (var s in content.SelectedSurfaces.Where(s => s.CanBuild(LandXmlBuildTarget.Dynamite)))
            {
                data.Elements.Add(s.GenerateVesperMesh(package));
                foreach (var b in s.SelectedBreaklines.Where(b => b.CanBuild(LandXmlBuildTarget.Dynamite)))
                    data.Elements.Add(b.GenerateVesperContinuousSplineShape(package));
            }

            // A GUID in the name keeps runs from sharing a file, and the finally block removes it.
            string file = Path.Combine(Path.GetTempPath(), "landxml-" + Guid.NewGuid().ToString("N") + ".vsp");
            try
            {
                data.Write(file);
                var read = new VesperData();
                read.Scan(file);
                // Scan only lists what the file holds; ReadSelected loads just the selected
                // elements, so every element is selected first.
                foreach (var e in read.Elements) e.IsSelected = true;
                read.ReadSelected();

                var points = (VesperPoints3D)read.Elements[0];
                Assert.That(points.Points, Is.EqualTo(new[] { new Vec3D(1, 2, 3), new Vec3D(5, 5, 20) }));

                // Only two faces come back because the invisible face 1-3-4 is left out. Point ids
                // 1 to 4 become vertex indices 0 to 3.
                var mesh = (VesperTriangleMesh)read.Elements[1];
                Assert.That(mesh.Name, Is.EqualTo("Ground TIN"));
                Assert.That(mesh.Vertices, Is.EqualTo(new[] { new Vec3D(0, 0, 10), new Vec3D(10, 0, 11), new Vec3D(0, 10, 12), new Vec3D(10, 10, 13) }));
                // The clockwise face 2-3-4 is stored reversed; the first matching material rule wins.
                Assert.That(mesh.Faces.Select(f => new[] { f.IndexA, f.IndexB, f.IndexC, f.MaterialId }),
                    Is.EqualTo(new[] { new[] { 0, 1, 2, 3 }, new[] { 3, 2, 1, 3 } }));

                var shape = (VesperShape)read.Elements[2];
                Assert.That(shape.Name, Is.EqualTo("Ridge"));
                Assert.That(shape.Splines.Single().IsClosed, Is.False);
                // Each breakline point is shifted like the others: 1005/2003/2 becomes 5/3/2. The
                // ridge stays an open spline with one knot per point.
                Assert.That(shape.Splines.Single().Knots.Select(k => k.Points[0]), Is.EqualTo(new[] { new Vec3D(0, 0, 1), new Vec3D(5, 3, 2), new Vec3D(9, 8, 3) }));
            }
            finally
            {
                File.Delete(file);
            }

            // The display name of the element type enum is checked outside the file round trip.
            Assert.That(LandXmlElementType.CgPoints.ToLocalizedName(), Is.EqualTo("Point Group"));
            Assert.That(LandXmlElementType.Undefined.ToLocalizedName(), Is.EqualTo("Undefined"));
        }

        [Test]
        public void ElementsThatCannotBeBuilt_AreRefusedOrGiveNoMesh()
        {
            // Three usable points are not enough for a surface; a group needs one usable point.
            var small = Surface("Small", new LandXmlSurfaceFace(1, 2, 3));
            // Removes point "4", leaving three usable points, which is below what a surface needs.
            small.Points.RemoveAt(3);
            Assert.That(small.CanBuild(LandXmlBuildTarget.Dynamite), Is.False);
            var unresolved = new LandXmlCgPoints();
            unresolved.Points.Add(new LandXmlCgPoint("X", "", "", "MISSING"));
            Assert.That(unresolved.CanBuild(LandXmlBuildTarget.Dynamite), Is.False);
            // A breakline with a single point cannot be built.
            Assert.That(new LandXmlBreakline { Points = { new Vec3D() } }.CanBuild(LandXmlBuildTarget.Dynamite), Is.False);

            // Faces naming a missing point id, or an unresolved point reference, are dropped.
            var broken = Surface("Road", new LandXmlSurfaceFace(1, 2, 9), new LandXmlSurfaceFace(2, 4, 5));
            // Point "5" refers to "NOWHERE". Resolving against an empty dictionary leaves it
            // without a coordinate.
            broken.Points.Add(new LandXmlSurfacePoint("5", "NOWHERE"));
            broken.ResolvePointReferences(new Dictionary<string, Vec3D>());
            // The surface still counts as buildable, since points 1 to 4 are usable.
            Assert.That(broken.CanBuild(LandXmlBuildTarget.Dynamite), Is.True);
            // Both faces are dropped, 1-2-9 for its missing id and 2-4-5 for its unresolved point,
            // so no faces remain and no mesh is made.
            Assert.That(broken.GenerateVesperMesh(Package()), Is.Null);

            broken.Faces.Add(new LandXmlSurfaceFace(4, 2, 1));
            var mesh = broken.GenerateVesperMesh(Package());
            Assert.That(mesh.Faces, Has.Count.EqualTo(1));
            // A single valid face 4-2-1 is enough for a mesh, and the "Road" name takes material 5
            // from the "^Road" rule.
            Assert.That(mesh.Faces[0].MaterialId, Is.EqualTo(5));
        }
    }
}
