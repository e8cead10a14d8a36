/*
 * Runs the MX Converter through its whole import flow on the sample file that MxReadTests points
 * to. The flow opens and reads the content, lists models and elements as list-view rows, selects
 * by type, name mask and sub-reference, computes a shift, converts, writes a .vsp file and reads
 * it back with VesperData. The first test checks points, shapes, tags and mesh faces in the
 * written file. The second marks elements unavailable or unsupported before ReadContent and shows
 * that after PrepareForReentry nothing is left to convert. Each test writes to its own temporary
 * path, created in SetUp and removed in TearDown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Autodesk.CALNORO.Data.Mx;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Import.Mx;
using Ignytion.Math.Core;
using NUnit.Framework;

namespace Autodesk.CALNORO.Import.Mx.Tests
{
    /// <summary>
    /// The importer's dialog flow (006) on the sample MX file, down to the .vsp read back through 015.
    /// </summary>
    [TestFixture]
    public class ConverterTests
    {
        private string _vspPath;

        [SetUp]
        public void SetUp()
        {
            // A new GUID per test keeps parallel or repeated runs from sharing a file.
            _vspPath = Path.Combine(Path.GetTempPath(), "mx-" + Guid.NewGuid() + ".vsp");
        }

        [TearDown]
        public void TearDown()
        {
            // The Exists check covers tests that fail before Write creates the file.
            if (File.Exists(_vspPath))
                File.Delete(_vspPath);
        }

        private static Converter OpenSample()
        {
            var converter = new Converter();
            converter.Initialize(MxReadTests.SamplePath);
            // These colours are set before ReadContent, and the rows below are expected to carry
            // them: red for invalid and gray for unsupported elements.
            converter.InvalidItemColor = Color.Red;
            converter.UnsupportedItemColor = Color.Gray;
            converter.ReadContent();
            return converter;
        }

        [Test]
        public void ListsSelectsShiftsConvertsAndWrites()
        {
            var converter = OpenSample();
            // DefaultZ 7.5 appears as the z of the second read-back point. DefaultMaterialId 1
            // goes to the face whose element matches no material rule.
            converter.DefaultZ = 7.5;
            converter.DefaultMaterialId = 1;
            converter.Materials.Add(new MaterialExpressionPair("^GR", 5));
            // Only names starting with MC get this colour, so MC20's tag carries 255/10/20 while
            // C100's red stays 0.
            converter.WireColors.Add(new WireColorExpressionPair("^MC", Color.FromArgb(255, 10, 20)));

            // Model rows: the empty model is listed only on request.
            var modelRows = converter.GetModelListViewItems(false, false, false, false);
            Assert.That(modelRows.Select(r => r.Text), Is.EqualTo(new[] { "SURVEY" }));
            // The valid count is the number of elements the same flags list: the 6 valid,
            // supported ones here, or all 8 when every flag is set.
            Assert.That(modelRows[0].SubItems[1].Text, Is.EqualTo("6"));
            // Setting the first three flags lists all 8 elements, invalid and unsupported ones
            // included.
            Assert.That(converter.GetModelListViewItems(true, true, true, false)[0].SubItems[1].Text, Is.EqualTo("8"));
            Assert.That(modelRows[0].SubItems[2].Text, Is.EqualTo("2"));
            // Setting the fourth flag also lists the empty model, giving two rows.
            Assert.That(converter.GetModelListViewItems(false, false, false, true).Length, Is.EqualTo(2));

            // Element rows: invalid and unsupported rows carry no Tag and their colour.
            var model = converter.GetModel("Survey");
            var rows = converter.GetElementListViewItems(model, true, true, true);
            Assert.That(rows.Select(r => r.SubItems[2].Text).Distinct(), Is.EquivalentTo(new[] { "MXPointString", "MXContourString", "MXMasterString", "MXTriangleString", "MXVisibilityString", "Undefined" }));
            var undefinedRow = rows.Single(r => r.Text == "XX01");
            Assert.That(undefinedRow.Tag, Is.Null);
            Assert.That(undefinedRow.ForeColor.ToArgb(), Is.EqualTo(Color.Red.ToArgb()));
            Assert.That(rows.Single(r => r.Text == "VIS1").ForeColor.ToArgb(), Is.EqualTo(Color.Gray.ToArgb()));
            Assert.That(converter.GetElementListViewItems(model, false, false, false).Length, Is.EqualTo(6));
            // The four supported types of valid elements come back in name order.
            Assert.That(converter.GetUniqueElementTypes(model, false, false, false).Select(p => p.Name),
                Is.EqualTo(new[] { "MXContourString", "MXMasterString", "MXPointString", "MXTriangleString" }));

            // Selection by type, by name mask (# digit, ? one character, no wildcard = whole name) and by sub-reference.
            Assert.That(converter.SelectElementsByType(model, MxElementType.MXPointString, "", false, false, false, true), Is.EqualTo(2));
            // "MC#?" is M, C, one digit and any one character, matching MC10 and MC20.
            Assert.That(converter.SelectElementsByName(model, "MC#?", false, false, false, true), Is.EqualTo(2));
            // Without a wildcard the mask must equal the whole name, so "C10" does not match C100.
            Assert.That(converter.SelectElementsByName(model, "C10", false, false, false, true), Is.EqualTo(0));
            Assert.That(converter.SelectElementsByName(model, "C100", false, false, false, true), Is.EqualTo(1));
            Assert.That(converter.SelectElementsBySubRef(model, "T*", false, false, false, true), Is.EqualTo(1));
            // The selections add up: 2 point strings, 2 MC strings, C100 and the one T*
            // sub-reference make 6, with no overlap between them.
            Assert.That(model.SelectedElementCount, Is.EqualTo(6));

            // The selected BAD1 did not read and is reported, then skipped.
            Assert.That(converter.GetElementsWithErrors().Select(p => p.Element.Name), Is.EqualTo(new[] { "BAD1" }));

            // ComputeShift sets ShiftX and ShiftY. Write later stores them as the scene shift
            // element read back below.
            Assert.That(converter.ComputeShift(), Is.True);
            Assert.That(converter.ShiftX, Is.EqualTo(-512300.0));
            Assert.That(converter.ShiftY, Is.EqualTo(-6712300.0));

            // Convert returns an empty collection here even though BAD1 was selected and reported
            // above.
            var undone = converter.Convert();
            Assert.That(undone, Is.Empty);
            converter.Write(_vspPath);

            var vesper = new VesperData();
            vesper.Scan(_vspPath);
            foreach (var element in vesper.Elements)
                element.IsSelected = true;
            vesper.ReadSelected();

            var shift = (VesperInfoSceneShift)vesper.GetElements(VesperElementType.InfoSceneShift, false).Single();
            Assert.That(shift.ShiftX, Is.EqualTo(-512300.0));
            Assert.That(vesper.GetElements(VesperElementType.InfoMxSource, false).Count, Is.EqualTo(1));

            var points = (VesperPoints3D)vesper.GetElements(VesperElementType.Points3D, false).Single();
            // Compared with a tolerance because the shifted doubles need not be exact.
            Assert.That(points.Points[1], Is.EqualTo(new Vec3D(55.0, 45.2, 7.5)).Using<Vec3D>((a, b) => (a - b).GetLength() < 1e-6));

            var shapes = vesper.GetElements(VesperElementType.Shape, false).Cast<VesperShape>().ToDictionary(s => s.Name);
            Assert.That(shapes["C100"].Splines.Single().IsClosed, Is.True);
            Assert.That(shapes["C100"].Splines.Single().Knots.Count, Is.EqualTo(4));
            Assert.That(shapes["MC10"].Splines.Single().Knots.Count, Is.EqualTo(3));
            // MC20 converts into two splines, one of 21 knots and one of 24.
            Assert.That(shapes["MC20"].Splines.Select(s => s.Knots.Count), Is.EqualTo(new[] { 21, 24 }));

            // Tag elements are fetched with the second argument true, unlike the geometry elements
            // above.
            var tags = vesper.GetElements(VesperElementType.TagMxElementInfo, true).Cast<VesperTagMxElementInfo>().ToDictionary(t => t.Name);
            Assert.That(tags["MC20"].MxElementType, Is.EqualTo("MXMasterString"));
            Assert.That(tags["MC20"].ModelName, Is.EqualTo("SURVEY"));
            Assert.That(new[] { tags["MC20"].WireColorRed, tags["MC20"].WireColorGreen, tags["MC20"].WireColorBlue }, Is.EqualTo(new[] { 255, 10, 20 }));
            Assert.That(tags["C100"].WireColorRed, Is.EqualTo(0));

            // The clockwise second triangle is turned round; the first matching material wins.
            var mesh = (VesperTriangleMesh)vesper.GetElements(VesperElementType.TriangleMesh, false).Single();
            Assert.That(mesh.Faces.Select(f => f.MaterialId), Is.EqualTo(new[] { 5, 1 }));
            foreach (var face in mesh.Faces)
            {
                var a = mesh.Vertices[face.IndexA];
                var b = mesh.Vertices[face.IndexB];
                var c = mesh.Vertices[face.IndexC];
                // This is the z of the cross product (b-a)x(c-a). It is positive when a, b and c
                // run counter-clockwise in plan, so every stored face must be counter-clockwise.
                Assert.That((b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y), Is.GreaterThan(0));
            }
        }

        [Test]
        public void UnavailableAndUnsupportedFlagsAndReentry()
        {
            var converter = new Converter();
            converter.Initialize(MxReadTests.SamplePath);
            // Added before ReadContent, so contour strings such as C100 are read as not valid.
            converter.AdditionalUnsupportedElementTypes.Add(MxElementType.MXContourString);
            Assert.That(converter.AddUnavailableElement("survey", "mc10"), Is.True);
            // The same element named in upper case counts as a duplicate, so names are compared
            // without case.
            Assert.That(converter.AddUnavailableElement("SURVEY", "MC10"), Is.False);
            converter.ReadContent();

            var model = converter.GetModel("SURVEY");
            Assert.That(converter.GetElement("survey", "c100").IsValid, Is.False);
            Assert.That(converter.GetElement("SURVEY", "MC10").IsUnavailable, Is.True);
            Assert.That(model.InvalidElementCount, Is.EqualTo(2));

            // Only 4 elements can be selected once the contour string and the unavailable MC10 are
            // excluded by the false flags.
            Assert.That(converter.SelectAllElements(false, false, false, true), Is.EqualTo(4));
            Assert.That(converter.Convert(), Is.Empty);
            converter.Write(_vspPath);
            Assert.That(File.Exists(_vspPath), Is.True);

            // After a write the converted elements are unavailable, so nothing is left to convert.
            converter.PrepareForReentry();
            Assert.That(converter.GetElement("SURVEY", "PT01").IsUnavailable, Is.True);
            Assert.That(converter.SelectAllElements(false, false, false, true), Is.EqualTo(0));
            // With nothing selected Convert gives null, which differs from the empty result of a
            // run that converted everything.
            Assert.That(converter.Convert(), Is.Null);
        }
    }
}
