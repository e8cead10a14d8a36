/*
 * Runs the 12d Converter through its import flow on a hand-written sample file from the test
 * output folder. The flow lists models and element rows, selects by name mask, type and row Tag,
 * reads, shifts, converts, writes a .vsp and reads it back to check shapes, points, tags and mesh
 * faces. Further tests cover unsupported and unavailable elements with re-entry, the valid and
 * other counts on model rows, and a small generated TIN whose faces get materials from their
 * colours. Every converter is set up with the parameterless Initialize followed by Initialize with
 * the file path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Autodesk.CALNORO.Data.TwelveD;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Import.Mx;
using Ignytion.Math.Core;
using NUnit.Framework;

namespace Autodesk.CALNORO.Import.TwelveD.Tests
{
    /// <summary>
    /// The importer's dialog flow (002) on the hand-written 12d file, down to the .vsp read back through 015.
    /// </summary>
    [TestFixture]
    public class ConverterTests
    {
        private string _vspPath;

        private static string SamplePath
        {
            // The sample sits in a Data folder under the test output directory.
            get { return Path.Combine(TestContext.CurrentContext.TestDirectory, "Data", "sample.12da"); }
        }

        [SetUp]
        public void SetUp()
        {
            _vspPath = Path.Combine(Path.GetTempPath(), "12d-" + Guid.NewGuid() + ".vsp");
        }

        [TearDown]
        public void TearDown()
        {
            if (File.Exists(_vspPath))
                File.Delete(_vspPath);
        }

        /// <summary>
        /// Opens and reads the sample without selecting anything, leaving selection to each test.
        /// </summary>
        private static Converter OpenSample()
        {
            var converter = new Converter();
            converter.Initialize();
            converter.Initialize(SamplePath);
            converter.ReadContent();
            return converter;
        }

        /// <summary>
        /// Selects every scanned element before ReadSelected so that all of them are loaded.
        /// </summary>
        private static VesperData ReadBack(string path)
        {
            var vesper = new VesperData();
            vesper.Scan(path);
            foreach (var element in vesper.Elements)
                element.IsSelected = true;
            vesper.ReadSelected();
            return vesper;
        }

        private static bool Close(Vec3D a, Vec3D b)
        {
            // Vertices are compared within 1e-6 because arcs and circles are computed with square
            // roots and trigonometry.
            return (a - b).GetLength() < 1e-6;
        }

        [Test]
        public void ListsSelectsShiftsConvertsAndWrites()
        {
            var converter = OpenSample();
            converter.DefaultMaterialId = 1;
            // "^GROUND$" matches a whole element name. The TinColorMaterials rule matches per-face
            // colours inside a TIN instead.
            converter.Materials.Add(new MaterialExpressionPair("^GROUND$", 5));
            converter.TinColorMaterials.Add(new MaterialExpressionPair("road", 9));
            converter.WireColors.Add(new WireColorExpressionPair("^CL", Color.FromArgb(1, 2, 3)));

            // Model names are listed upper-cased.
            Assert.That(converter.GetModelListViewItems(false, false, false, false).Select(r => r.Text), Is.EqualTo(new[] { "ROADS", "SURFACE" }));
            var roads = converter.GetModelWrapper("roads");
            var surface = converter.GetModelWrapper("Surface");
            // One row per type and upper-cased name: the two SPOT strings share a row; the text string is unsupported.
            var surfaceRows = converter.GetElementListViewItems(surface, false, false, false);
            Assert.That(surfaceRows.Select(r => r.Text + ":" + r.SubItems[2].Text), Is.EqualTo(new[] { "GROUND:1", "SPOT:2" }));
            var roadRows = converter.GetElementListViewItems(roads, true, true, true);
            // With all flags set, ROADS lists eight rows, including the unsupported one.
            Assert.That(roadRows.Length, Is.EqualTo(8));
            // The NOTE1 row carries a null Tag, while usable rows such as LABEL1 carry their
            // StringElementGroup, which is selected directly below.
            Assert.That(roadRows.Single(r => r.Text == "NOTE1").Tag, Is.Null);

            // Selection by mask (# one digit, * any run, no wildcard = the whole name in any case), by type and by row.
            Assert.That(converter.SelectElementsByName(roads, "CL#", false, false, false, true), Is.EqualTo(1));
            // "KERB" has no wildcard and must equal a whole name, so KERB1 is not matched.
            Assert.That(converter.SelectElementsByName(roads, "KERB", false, false, false, true), Is.EqualTo(0));
            // "*1" matches the seven usable ROADS strings whose names end in 1.
            Assert.That(converter.SelectElementsByName(roads, "*1", false, false, false, true), Is.EqualTo(7));
            Assert.That(converter.SelectElementsByName(roads, "LABEL1", false, false, false, false), Is.EqualTo(1));
            ((StringElementGroup)converter.GetElementListViewItems(roads, false, false, false).Single(r => r.Text == "LABEL1").Tag).IsSelected = true;
            // The type filter and the "G*" mask together pick the GROUND TIN.
            Assert.That(converter.SelectElementsByType(surface, StringElementType.Tin, "G*", false, false, false, true), Is.EqualTo(1));
            // The lower-case "spot" matches the row shared by both SPOT strings and counts 2.
            Assert.That(converter.SelectElementsByName(surface, "spot", false, false, false, true), Is.EqualTo(2));
            // Read returns 10: the seven ROADS strings matched by "*1", plus GROUND and the two
            // SPOT strings.
            Assert.That(converter.Read(), Is.EqualTo(10));
            Assert.That(converter.GetElementsWithErrors(), Is.Empty);

            // The shift moves the lower-left of the selection (the circle's centre, 50/60) to the origin.
            Assert.That(converter.ComputeShift(), Is.True);
            Assert.That(new[] { converter.ShiftX, converter.ShiftY }, Is.EqualTo(new[] { -50.0, -60.0 }));

            Assert.That(converter.Convert(), Is.Empty);
            converter.Write(_vspPath);
            var vesper = ReadBack(_vspPath);

            var shift = (VesperInfoSceneShift)vesper.GetElements(VesperElementType.InfoSceneShift, false).Single();
            Assert.That(shift.ShiftX, Is.EqualTo(-50.0));
            var shapes = vesper.GetElements(VesperElementType.Shape, false).Cast<VesperShape>().ToDictionary(s => s.Name);
            // Seven shapes come back, one per selected ROADS string, since the SPOT and interface
            // strings become points.
            Assert.That(shapes.Keys, Is.EquivalentTo(new[] { "KERB1", "CL1", "LABEL1", "ARC1", "CIRC1", "LOT1", "FENCE1" }));
            Assert.That(shapes["KERB1"].Splines.Single().Knots[0].Points[0], Is.EqualTo(new Vec3D(50, 140, 12.5)));
            // An arc becomes start, middle and end knots; a circle eight closed knots from north.
            var arc = shapes["ARC1"].Splines.Single().Knots.Select(k => k.Points[0]).ToArray();
            // 10/√2 ≈ 7.071 is each offset of a point at 45° on a circle of radius 10. That is the
            // arc's middle around the centre 50/40, between the start 60/40 and the end 50/50,
            // with its z of 12 midway between 10 and 14.
            var half = 10 / Math.Sqrt(2);
            Assert.That(arc, Is.EqualTo(new[] { new Vec3D(60, 40, 10), new Vec3D(50 + half, 40 + half, 12), new Vec3D(50, 50, 14) }).Using<Vec3D>(Close));
            var circle = shapes["CIRC1"].Splines.Single();
            Assert.That(circle.IsClosed, Is.True);
            Assert.That(circle.Knots.Count, Is.EqualTo(8));
            // The circle's centre 50/60 is shifted to the origin, so its northernmost point at
            // radius 5 is 0/5.
            Assert.That(circle.Knots[0].Points[0], Is.EqualTo(new Vec3D(0, 5, 7)).Using<Vec3D>(Close));
            // A closed super string is one closed spline; a hidden segment splits one into open pieces.
            Assert.That(shapes["LOT1"].Splines.Select(s => s.IsClosed + ":" + s.Knots.Count), Is.EqualTo(new[] { "True:4" }));
            Assert.That(shapes["FENCE1"].Splines.Select(s => s.IsClosed + ":" + s.Knots.Count), Is.EqualTo(new[] { "False:2", "False:2" }));

            // Interface strings become a point set of their first vertices.
            var points = (VesperPoints3D)vesper.GetElements(VesperElementType.Points3D, false).Single();
            Assert.That(points.Points, Is.EqualTo(new[] { new Vec3D(15, 5, 1.5), new Vec3D(18, 2, 2.5) }).Using<Vec3D>(Close));

            var tags = vesper.GetElements(VesperElementType.TagTwelveDElementInfo, true).Cast<VesperTagTwelveDElementInfo>().ToDictionary(t => t.Name);
            Assert.That(tags["CL1"].TwelveDElementType, Is.EqualTo("String3D"));
            Assert.That(tags["CL1"].ModelName, Is.EqualTo("ROADS"));
            // CL1 matches "^CL" and carries the colour 1/2/3, while KERB1 matches no rule and
            // keeps red 0.
            Assert.That(new[] { tags["CL1"].WireColorRed, tags["CL1"].WireColorGreen, tags["CL1"].WireColorBlue }, Is.EqualTo(new[] { 1, 2, 3 }));
            Assert.That(tags["KERB1"].WireColorRed, Is.EqualTo(0));

            // The name rule gives the TIN material 5, the colour rule 9 to its "road" face; the clockwise face is turned.
            var mesh = (VesperTriangleMesh)vesper.GetElements(VesperElementType.TriangleMesh, false).Single();
            Assert.That(mesh.Faces.Select(f => f.MaterialId), Is.EqualTo(new[] { 5, 9 }));
            // The clockwise second face comes back as 3-2-1.
            Assert.That(mesh.Faces.Select(f => new[] { f.IndexA, f.IndexB, f.IndexC }), Is.EqualTo(new[] { new[] { 0, 1, 2 }, new[] { 3, 2, 1 } }));
        }

        [Test]
        public void UnavailableAndUnsupportedFlagsAndReentry()
        {
            var converter = new Converter();
            converter.Initialize();
            converter.Initialize(SamplePath);
            // Added before ReadContent, so CIRC1 is listed in the invalid colour, red, though no
            // colour was set here.
            converter.AdditionalUnsupportedElementTypes.Add(StringElementType.Circle);
            Assert.That(converter.AddUnavailableElement("roads", "kerb1"), Is.True);
            // The same element named in upper case is refused as a duplicate.
            Assert.That(converter.AddUnavailableElement("ROADS", "KERB1"), Is.False);
            converter.ReadContent();

            var roads = converter.GetModelWrapper("ROADS");
            var rows = converter.GetElementListViewItems(roads, true, true, true);
            Assert.That(rows.Single(r => r.Text == "CIRC1").ForeColor.ToArgb(), Is.EqualTo(Color.Red.ToArgb()));
            // The unavailable KERB1 is shown in orange and counted by UnavailableElementCount.
            Assert.That(rows.Single(r => r.Text == "KERB1").ForeColor.ToArgb(), Is.EqualTo(Color.Orange.ToArgb()));
            Assert.That(roads.WrappedModel.UnavailableElementCount, Is.EqualTo(1));

            Assert.That(converter.SelectAllElements(false, false, false, true), Is.EqualTo(8));
            converter.Read();
            Assert.That(converter.Convert(), Is.Empty);
            converter.Write(_vspPath);
            // Five shapes are written: the seven from the first test less the unsupported CIRC1
            // and the unavailable KERB1.
            Assert.That(ReadBack(_vspPath).GetElements(VesperElementType.Shape, false).Count, Is.EqualTo(5));

            // After a write the converted elements are unavailable, so nothing is left to convert.
            converter.PrepareForReentry();
            Assert.That(converter.SelectAllElements(false, false, false, true), Is.EqualTo(0));
            // With nothing selected Convert gives null rather than an empty collection.
            Assert.That(converter.Convert(), Is.Null);
        }
        [Test]
        public void ModelRowsCountTheListedElements()
        {
            var converter = OpenSample();

            // ROADS: seven usable strings and one unsupported text string.
            var roads = converter.GetModelListViewItems(false, false, false, false).Single(r => r.Text == "ROADS");
            // With no flags set, the valid column counts 7, while the second column shows 1.
            Assert.That(new[] { roads.SubItems[1].Text, roads.SubItems[2].Text }, Is.EqualTo(new[] { "7", "1" }));
            roads = converter.GetModelListViewItems(true, true, true, false).Single(r => r.Text == "ROADS");
            // With all flags set, the unsupported string is counted among the listed ones, giving
            // 8.
            Assert.That(roads.SubItems[1].Text, Is.EqualTo("8"));
        }

        [Test]
        public void TinFaceMatchingNoColourKeepsTheTinMaterial()
        {
            var file = Path.GetTempFileName();
            // A minimal 12d file with model M and TIN T: four points, two triangles by point
            // number, and one colour per triangle, road and grass.
            File.WriteAllText(file, "model \"M\"\ntin { name \"T\" points { 0 0 0 1 0 0 0 1 0 1 1 0 } triangles { 1 2 3 2 4 3 } colours { road grass } }");
            var converter = new Converter();
            converter.Initialize();
            converter.Initialize(file);
            converter.ReadContent();
            converter.DefaultMaterialId = 1;
            // No name rule is added, so T itself gets DefaultMaterialId 1.
            converter.TinColorMaterials.Add(new MaterialExpressionPair("road", 9));

            Assert.That(converter.SelectAllElements(false, false, false, true), Is.EqualTo(1));
            converter.Read();
            Assert.That(converter.Convert(), Is.Empty);
            converter.Write(_vspPath);
            // The input file is deleted by hand because TearDown only removes the .vsp file.
            File.Delete(file);

            var mesh = (VesperTriangleMesh)ReadBack(_vspPath).GetElements(VesperElementType.TriangleMesh, false).Single();
            // The road face takes 9 from the colour rule. The grass face matches no colour rule
            // and keeps the TIN's material 1.
            Assert.That(mesh.Faces.Select(f => f.MaterialId), Is.EqualTo(new[] { 9, 1 }));
        }
    }
}
