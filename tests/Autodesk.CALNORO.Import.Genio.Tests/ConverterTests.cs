/*
 * Runs the GENIO importer's Converter on sample.gen through each step: Initialize, ReadContent,
 * listing, selection, ComputeShift, Convert and Write. It then scans and fully reads the written
 * .vsp to check geometry, materials, colours and tags. The second test registers unavailable
 * elements and unsupported types between Initialize and ReadContent and checks their effect on
 * counts, selection and re-entry. Each test gets its own temporary .vsp path, removed in TearDown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Autodesk.CALNORO.Data.GenIO;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Import.Genio;
using Autodesk.CALNORO.Import.Mx;
using Ignytion.Math.Core;
using NUnit.Framework;
using Converter = Autodesk.CALNORO.Import.Genio.Converter;

namespace Autodesk.CALNORO.Import.Genio.Tests
{
    /// <summary>
    /// The importer's dialog flow (018) on the sample GENIO file, down to the .vsp read back through 015.
    /// </summary>
    [TestFixture]
    public class ConverterTests
    {
        private string _vspPath;

        private static string SamplePath
        {
            // Relies on sample.gen being present under Data in the test output directory.
            get { return Path.Combine(TestContext.CurrentContext.TestDirectory, "Data", "sample.gen"); }
        }

        [SetUp]
        public void SetUp()
        {
            // A new GUID per test keeps output paths distinct.
            _vspPath = Path.Combine(Path.GetTempPath(), "genio-" + Guid.NewGuid() + ".vsp");
        }

        [TearDown]
        public void TearDown()
        {
            // The check is needed because a test that fails before Write leaves no file behind.
            if (File.Exists(_vspPath))
                File.Delete(_vspPath);
        }

        /// <summary>
        /// Selects every top-level element so that ReadSelected loads the whole file, children
        /// included.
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

        [Test]
        public void ListsSelectsShiftsConvertsAndWrites()
        {
            var converter = new Converter();
            converter.Initialize(SamplePath);
            converter.ReadContent();
            // DefaultZ replaces the -999 height. DefaultMaterialId 1 goes to faces no expression
            // matches, such as GR01.
            converter.DefaultZ = 7.5;
            converter.DefaultMaterialId = 1;
            // The regex "^RD" gives group code RD01 material 5, and "^F" gives F001 the colour
            // (255, 10, 20).
            converter.Materials.Add(new MaterialExpressionPair("^RD", 5));
            converter.WireColors.Add(new WireColorExpressionPair("^F", Color.FromArgb(255, 10, 20)));

            // Model rows: the alignment model has no GENIO strings and is listed only on request.
            var modelRows = converter.GetModelListViewItems(false, false, false, false);
            // SubItems[1] is the available element count: 3 for SURVEY.
            Assert.That(modelRows.Select(r => r.Text + ":" + r.SubItems[1].Text + ":" + r.SubItems[2].Text), Is.EqualTo(new[] { "SURVEY:3:0" }));
            // With the fourth flag set, ROAD is listed too, after SURVEY.
            Assert.That(converter.GetModelListViewItems(false, false, false, true).Select(r => r.Text), Is.EqualTo(new[] { "SURVEY", "ROAD" }));

            // Element rows: name, sub-reference (the class for a triangulation), type.
            var model = converter.GetModel("survey");
            var rows = converter.GetElementListViewItems(model, false, false, false);
            Assert.That(rows.Select(r => r.Text + ":" + r.SubItems[1].Text + ":" + r.SubItems[2].Text),
                Is.EqualTo(new[] { "P001:MXP:MXPointString", "F001::MXFeatureString", "T001:TRIN:MXTriangleString" }));
            Assert.That(rows.All(r => r.Tag is GenioElement));
            // The unique types come back in alphabetical order here, not in file order.
            Assert.That(converter.GetUniqueElementTypes(model, false, false, false).Select(p => p.Name),
                Is.EqualTo(new[] { "MXFeatureString", "MXPointString", "MXTriangleString" }));

            // Selection by type, by name mask (# digit, no wildcard = whole name) and by sub-reference.
            Assert.That(converter.SelectElementsByType(model, GenioElementType.MXPointString, "", false, false, false, true), Is.EqualTo(1));
            Assert.That(converter.SelectElementsByName(model, "F00", false, false, false, true), Is.EqualTo(0));
            Assert.That(converter.SelectElementsByName(model, "F00#", false, false, false, true), Is.EqualTo(1));
            Assert.That(converter.SelectElementsBySubRef(model, "TRIN", false, false, false, true), Is.EqualTo(1));
            // Each selection call returned 1, and together they select all three elements.
            Assert.That(model.SelectedElementCount, Is.EqualTo(3));
            Assert.That(converter.GetElementsWithErrors(), Is.Empty);

            Assert.That(converter.ComputeShift(), Is.True);
            // The shift moves (1000.5, 2000.25) to (0.5, 0.25), as the point assertions below
            // show.
            Assert.That(new[] { converter.ShiftX, converter.ShiftY }, Is.EqualTo(new[] { -1000.0, -2000.0 }));

            // Success gives an empty collection; the second test shows null when nothing is
            // selected.
            Assert.That(converter.Convert(), Is.Empty);
            converter.Write(_vspPath);

            var vesper = ReadBack(_vspPath);
            // Only the file name is recorded, without its directory.
            Assert.That(((VesperInfoMxSource)vesper.GetElements(VesperElementType.InfoMxSource, false).Single()).FileName, Is.EqualTo("sample.gen"));
            Assert.That(((VesperInfoSceneShift)vesper.GetElements(VesperElementType.InfoSceneShift, false).Single()).ShiftY, Is.EqualTo(-2000.0));

            // A missing height (-999) takes the default Z.
            var points = (VesperPoints3D)vesper.GetElements(VesperElementType.Points3D, false).Single();
            Assert.That(points.Points, Is.EqualTo(new[] { new Vec3D(0.5, 0.25, 10), new Vec3D(1.5, 1.25, 11), new Vec3D(2, 3, 7.5) }));

            // The closed feature string: one closed spline without the repeated last point.
            var spline = ((VesperShape)vesper.GetElements(VesperElementType.Shape, false).Single()).Splines.Single();
            Assert.That(spline.IsClosed, Is.True);
            // Five records, the last repeating the first, become four knots; only each knot's
            // first point is compared.
            Assert.That(spline.Knots.Select(k => k.Points[0]), Is.EqualTo(new[] { new Vec3D(0, 0, 5), new Vec3D(10, 0, 5), new Vec3D(10, 10, 6), new Vec3D(0, 10, 6) }));

            // Faces counter-clockwise; the material comes from the group code.
            var mesh = (VesperTriangleMesh)vesper.GetElements(VesperElementType.TriangleMesh, false).Single();
            Assert.That(mesh.Name, Is.EqualTo("T001"));
            // The fourth point (1000, 2010, 4) minus the shift gives (0, 10, 4).
            Assert.That(mesh.Vertices[3], Is.EqualTo(new Vec3D(0, 10, 4)));
            // GR01 matches no expression and takes the default 1; RD01 matches "^RD" and takes 5.
            Assert.That(mesh.Faces.Select(f => f.MaterialId), Is.EqualTo(new[] { 1, 5 }));
            foreach (var face in mesh.Faces)
            {
                var a = mesh.Vertices[face.IndexA];
                var b = mesh.Vertices[face.IndexB];
                var c = mesh.Vertices[face.IndexC];
                // The z component of (b - a) x (c - a) is positive only when a, b, c run
                // counter-clockwise in plan.
                Assert.That((b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y), Is.GreaterThan(0));
            }

            // true includes child tags. ToDictionary would throw on a repeated name, and the three
            // names here are distinct.
            var tags = vesper.GetElements(VesperElementType.TagMxElementInfo, true).Cast<VesperTagMxElementInfo>().ToDictionary(t => t.Name);
            Assert.That(tags.Values.Select(t => t.MxElementType), Is.EquivalentTo(new[] { "MXPointString", "MXFeatureString", "MXTriangleString" }));
            Assert.That(tags["T001"].SubReference, Is.EqualTo("TRIN"));
            Assert.That(tags["P001"].SubReference, Is.EqualTo("MXP"));
            Assert.That(tags["P001"].ModelName, Is.EqualTo("SURVEY"));
            // F001 matches "^F"; P001 matches no colour expression and keeps red 0.
            Assert.That(new[] { tags["F001"].WireColorRed, tags["F001"].WireColorGreen, tags["F001"].WireColorBlue }, Is.EqualTo(new[] { 255, 10, 20 }));
            Assert.That(tags["P001"].WireColorRed, Is.EqualTo(0));
            // The pattern is four digits followed by five groups of "$" and one or two digits.
            Assert.That(tags["P001"].LastModified, Does.Match(@"^\d{4}(\$\d{1,2}){5}$"));
        }

        [Test]
        public void UnavailableAndUnsupportedFlagsAndReentry()
        {
            var converter = new Converter();
            converter.Initialize(SamplePath);
            // Marking a type unsupported before ReadContent makes F001 invalid once it is read.
            converter.AdditionalUnsupportedElementTypes.Add(GenioElementType.MXFeatureString);
            Assert.That(converter.AddUnavailableElement("survey", "p001"), Is.True);
            // Names compare without regard to case, so the second call finds the pair already
            // registered and returns false.
            Assert.That(converter.AddUnavailableElement("SURVEY", "P001"), Is.False);
            converter.ReadContent();

            var model = converter.GetModel("SURVEY");
            // Lookups by model and element name also ignore case.
            Assert.That(converter.GetElement("survey", "f001").IsValid, Is.False);
            Assert.That(converter.GetElement("SURVEY", "P001").IsUnavailable, Is.True);
            Assert.That(model.InvalidElementCount, Is.EqualTo(1));
            Assert.That(model.Status, Is.EqualTo(GenioModelStatus.Mixed));
            // The available count matches the element rows listed with the same filters.
            Assert.That(converter.GetModelListViewItems(false, false, false, false).Single().SubItems[1].Text, Is.EqualTo("1"));
            // Setting the third flag raises the available count from 1 to 2.
            Assert.That(converter.GetModelListViewItems(false, false, true, false).Single().SubItems[1].Text, Is.EqualTo("2"));

            // Only T001 is neither unavailable nor invalid, so it is the only element selected.
            Assert.That(converter.SelectAllElements(false, false, false, true), Is.EqualTo(1));
            Assert.That(converter.Convert(), Is.Empty);
            converter.Write(_vspPath);
            Assert.That(ReadBack(_vspPath).GetElements(VesperElementType.TriangleMesh, false).Count, Is.EqualTo(1));

            // After a write the converted elements are unavailable, so nothing is left to convert.
            converter.PrepareForReentry();
            // PrepareForReentry marks the written T001 unavailable, so SelectAllElements finds
            // nothing and Convert returns null.
            Assert.That(converter.GetElement("SURVEY", "T001").IsUnavailable, Is.True);
            Assert.That(converter.SelectAllElements(false, false, false, true), Is.EqualTo(0));
            Assert.That(converter.Convert(), Is.Null);
        }
    }
}
