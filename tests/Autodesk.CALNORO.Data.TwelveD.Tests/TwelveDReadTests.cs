/*
 * Each test drives a StringModelContainer through the importer's steps. Scan builds models and
 * elements from a 12da file, then elements are marked IsSelected and ReadSelected parses their
 * data for the Dynamite target. Most tests use the checked-in sample. Others write a small file
 * with ScanText, which puts every element in one model named "M". The assertions cover element
 * kinds, coordinates, extents, super-string visibility, CanBuild checks, bad tokens collected by
 * the parser, and numbers that do not depend on the current culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Autodesk.CALNORO.Data.TwelveD;
using Ignytion.Math.Core;
using NUnit.Framework;

namespace Autodesk.CALNORO.Data.TwelveD.Tests
{
    /// <summary>Parses the hand-written Data/sample.12da the way the importer does: scan, select, read.</summary>
    public class TwelveDReadTests
    {
        internal static string SamplePath
        {
            // The path is resolved against the test output directory, where the Data folder sits
            // beside the test assembly.
            get { return Path.Combine(TestContext.CurrentContext.TestDirectory, "Data", "sample.12da"); }
        }

        /// <summary>
        /// Only useMemory varies between callers, and
        /// Scan_FileModeAndEscapedBackslashKeepEveryElement compares both settings. The other
        /// parser arguments stay fixed for every test.
        /// </summary>
        internal static StringModelContainer Scan(string file, bool useMemory = true)
        {
            var container = new StringModelContainer();
            // The parser must exist before Scan, which uses container.Reader to tokenize the file.
            container.Reader.CreateParser(file, useMemory, true, true, true, false, true, false, false, false, 500,
                0.0, 0.0, null, null, null, null, false);
            container.Scan();
            return container;
        }

        private static StringModelContainer ScanText(string text)
        {
            // GetTempFileName creates an empty file, which is then overwritten with the model line
            // and the test text.
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "model \"M\"\n" + text);
            return Scan(file);
        }

        /// <summary>
        /// Every element in every model is selected and read, and then the first one named name is
        /// cast to T. A wrong T throws InvalidCastException. Elements that refuse selection, such
        /// as unsupported ones, stay unread.
        /// </summary>
        private static T ReadAll<T>(StringModelContainer container, string name) where T : StringElement
        {
            foreach (var element in container.Models.SelectMany(m => m.Elements))
                element.IsSelected = true;
            container.ReadSelected(BuildTargetType.Dynamite);
            return (T)container.Models.SelectMany(m => m.Elements).First(e => e.Name == name);
        }

        [Test]
        public void Scan_BuildsModelsWithTheirElementsAndAttributes()
        {
            var container = Scan(SamplePath);

            // Names keep the file's case, yet GetModel("ROADS") finds "Roads", so model lookup
            // ignores case. Element names do not: "SPOT" and "spot" stay separate.
            Assert.That(container.Models.Select(m => m.Name), Is.EqualTo(new[] { "Roads", "Surface" }));
            var roads = container.GetModel("ROADS");
            Assert.That(roads.Elements.Select(e => e.ElementType), Is.EqualTo(new[]
            {
                StringElementType.String2D, StringElementType.String3D, StringElementType.String4D, StringElementType.Arc,
                StringElementType.Circle, StringElementType.Super, StringElementType.Super, StringElementType.Text
            }));
            Assert.That(container.GetModel("Surface").Elements.Select(e => e.Name), Is.EqualTo(new[] { "GROUND", "SPOT", "spot" }));
            // The text string is parsed but not supported, so the model is mixed and it cannot be selected.
            Assert.That(roads.Status, Is.EqualTo(StringModelStatus.Mixed));
            Assert.That(roads.UnsupportedElementCount, Is.EqualTo(1));
            var text = roads.Elements.Last();
            text.IsSelected = true;
            // Setting IsSelected on the unsupported text element has no effect.
            Assert.That(text.IsSelected, Is.False);

            // Attributes are filled only by reading, so CL1 is read before they are checked.
            var attributes = ReadAll<String3D>(container, "CL1").AttributeContainer.Attributes;
            Assert.That(attributes.Select(a => a.AttributeType), Is.EqualTo(new[]
            {
                NamedAttributeType.Integer, NamedAttributeType.Real, NamedAttributeType.Uid
            }));
            Assert.That(((NamedAttributeReal)attributes[1]).Value, Is.EqualTo(3.5));
            Assert.That(((NamedAttributeUid)attributes[2]).Value, Is.EqualTo("A1B2"));
        }

        [Test]
        public void ReadSelected_ReadsEveryKindWithCoordinatesAndExtents()
        {
            var container = Scan(SamplePath);
            var kerb = ReadAll<String2D>(container, "KERB1");

            // There are eight Roads elements and three Surface elements. All but the unsupported
            // text read as valid and selected, which gives 10.
            Assert.That(container.Models.SelectMany(m => m.Elements).Count(e => e.IsValidRead && e.IsSelected), Is.EqualTo(10));
            Assert.That(kerb.ReadZ, Is.True);
            // The array is flat, X, Y, Z per point, so nine values hold three points.
            Assert.That(kerb.GetCoordinateArray(), Is.EqualTo(new[] { 100, 200, 12.5, 110, 200, 12.5, 110, 210, 12.5 }));

            var centreLine = ReadAll<String3D>(container, "CL1");
            var extents = centreLine.Boundary2D;
            // The 2D extents are the minimum and maximum X and Y over CL1's points.
            Assert.That(new[] { extents.MinX, extents.MinY, extents.MaxX, extents.MaxY }, Is.EqualTo(new[] { 100.0, 200, 140, 205 }));
            Assert.That(centreLine.Breakline, Is.EqualTo(BreaklineType.Line));

            var label = ReadAll<String4D>(container, "LABEL1");
            Assert.That(label.GetCoordinate(1), Is.EqualTo(new Vec3D(106, 203, 11)));

            var arc = ReadAll<StringArc>(container, "ARC1");
            Assert.That(new[] { arc.Center, arc.Start, arc.End }, Is.EqualTo(new[] { new Vec3D(100, 100, 5), new Vec3D(110, 100, 10), new Vec3D(100, 110, 14) }));
            var circle = ReadAll<StringCircle>(container, "CIRC1");
            Assert.That(circle.Radius, Is.EqualTo(5));

            var tin = ReadAll<StringTin>(container, "GROUND");
            Assert.That(tin.Points.Count, Is.EqualTo(4));
            // Triangle numbers in the file start at 1.
            Assert.That(tin.Faces.Select(f => new[] { f.IndexA, f.IndexB, f.IndexC }), Is.EqualTo(new[] { new[] { 0, 1, 2 }, new[] { 1, 2, 3 } }));
            // There is one colour per face.
            Assert.That(tin.Colors, Is.EqualTo(new[] { "grass", "road" }));
        }

        [Test]
        public void StringSuper_ClosedStringIsOnePathAndHiddenSegmentsSplitIt()
        {
            var container = Scan(SamplePath);
            var lot = ReadAll<StringSuper>(container, "LOT1");
            var fence = ReadAll<StringSuper>(container, "FENCE1");

            Assert.That(lot.Closed, Is.True);
            // The closed string gives one visible run of four points.
            Assert.That(lot.VisibleSegments.Single(), Is.EqualTo(new[] { new Vec3D(200, 300, 1), new Vec3D(210, 300, 2), new Vec3D(210, 310, 3), new Vec3D(200, 310, 4) }));
            // DATA_2D takes the string's Z; the middle segment is hidden.
            Assert.That(fence.VisibleSegments, Is.EqualTo(new[]
            {
                new[] { new Vec3D(200, 320, 3), new Vec3D(205, 320, 3) },
                new[] { new Vec3D(210, 320, 3), new Vec3D(215, 320, 3) }
            }));
            var box = fence.Boundary2D;
            // The box covers both visible runs, from X 200 to 215.
            Assert.That(new[] { box.MinX, box.MaxX }, Is.EqualTo(new[] { 200.0, 215 }));
        }

        [Test]
        public void StringSuper_HiddenSegmentOfClosedStringJoinsTheRunsAcrossTheFirstVertex()
        {
            // Vertices are (0,0), (1,0), (1,1), (0,1). The flags hide only the edge from (1,0) to
            // (1,1), so the single run starts after it: (1,1), (0,1), wraps through (0,0) and ends
            // at (1,0). Z is 0 because data_2d gives no string Z here.
            var lot = ReadAll<StringSuper>(ScanText(
                "string super { name \"L\" closed 1 data_2d { 0 0 1 0 1 1 0 1 } segment_visible_data { 1 0 1 1 } }"), "L");

            Assert.That(lot.CanBuild(BuildTargetType.Dynamite), Is.True);
            Assert.That(lot.VisibleSegments.Single(), Is.EqualTo(new[] { new Vec3D(1, 1, 0), new Vec3D(0, 1, 0), new Vec3D(0, 0, 0), new Vec3D(1, 0, 0) }));
        }

        /// <summary>
        /// Four points make three segments, so two flags mismatch, and a visible value of 0 hides
        /// every segment.
        /// </summary>
        [TestCase("segment_visible_data { 1 0 }", "Segment or pit flag value mismatch")]
        [TestCase("segment_visible_value 0", "String has no visible segments")]
        public void StringSuper_BadVisibilityCannotBeBuilt(string visibility, string reason)
        {
            var container = ScanText("string super { name \"F\" data_2d { 0 0 5 0 10 0 15 0 } " + visibility + " }");
            var fence = ReadAll<StringSuper>(container, "F");

            Assert.That(fence.IsValidRead, Is.False);
            Assert.That(fence.ErrorCondition, Is.EqualTo(reason));
        }

        [Test]
        public void StringSuper_FlagOtherThanZeroOrOneStopsTheRead()
        {
            // The flag 2 becomes a bad token and stops the flag list, so only the first flag,
            // true, is kept.
            var container = ScanText("string super { name \"F\" data_2d { 0 0 5 0 10 0 15 0 } segment_visible_data { 1 2 1 } }");
            var fence = ReadAll<StringSuper>(container, "F");

            Assert.That(container.Reader.Parser.BadTokens.Single().ErrorCondition, Is.EqualTo("String data has corrupt boolean value"));
            Assert.That(fence.SegmentVisibility, Is.EqualTo(new[] { true }));
            Assert.That(fence.IsValidRead, Is.False);
        }

        [Test]
        public void CanBuild_RejectsStringsTooShortForTheTarget()
        {
            // P has a single record, and T has one triangle but two colours.
            var container = ScanText("string 3d { name \"P\" breakline point data { 1 2 3 } } " +
                                     "tin { name \"T\" points { 0 0 0 1 0 0 0 1 0 } triangles { 1 2 3 } colours { a b } }");
            var point = ReadAll<String3D>(container, "P");
            var tin = ReadAll<StringTin>(container, "T");

            // Even though P does not read as valid, CanBuild still answers per target.
            Assert.That(point.IsValidRead, Is.False);
            Assert.That(point.ErrorCondition, Is.EqualTo("String has < 2 records"));
            // A point breakline needs no segment for the civil design target.
            Assert.That(point.CanBuild(BuildTargetType.AutodeskCivil3D), Is.True);
            Assert.That(tin.IsValidRead, Is.False);
            // The colour count does not match the face count, which gives this error.
            Assert.That(tin.ErrorCondition, Is.EqualTo("TIN has wrong number of faces or invalid color data"));
        }

        [Test]
        public void SyntaxErrors_AreReportedWithTheirResourceText()
        {
            // A has a stray x in its data; B never closes its brace.
            var container = ScanText("string 3d { name \"A\" data { 1 2 3 4 5 6 x 7 8 9 } }\nstring 3d { name \"B\" data { 1 2 3 4 5 6 }");
            var broken = ReadAll<String3D>(container, "A");

            // The unclosed block is dropped at scan time, the bad data token reported at read time; the
            // points before it still build.
            Assert.That(container.Models.SelectMany(m => m.Elements).Count(), Is.EqualTo(1));
            Assert.That(container.Reader.Parser.BadTokens.Select(t => t.ErrorCondition), Has.Some.StartsWith("Unexpected End of File while trying to parse string instance"));
            Assert.That(broken.ErrorCondition, Is.EqualTo("Unrecognized token found while parsing string data"));
            // The two triples before the x, 1 2 3 and 4 5 6, still become records.
            Assert.That(broken.RecordCount, Is.EqualTo(2));
        }

        [Test]
        public void FileLostAfterScan_ElementsCarryTheTokenizerException()
        {
            // The file is copied, scanned and deleted, so every read after the scan fails to open
            // it.
            var file = Path.GetTempFileName();
            File.Copy(SamplePath, file, true);
            var container = Scan(file);
            File.Delete(file);

            var kerb = ReadAll<String2D>(container, "KERB1");
            Assert.That(kerb.IsValidRead, Is.False);
            // The failure is stored on the element as its error text instead of being thrown from
            // ReadSelected.
            Assert.That(kerb.ErrorCondition, Is.EqualTo("Cannot create file stream: " + file));
            // Restarting the tokenizer over the element's token range throws directly, with the
            // Tokenizer reason.
            var ex = Assert.Throws<TwelveDFormatException>(() => container.Reader.Parser.Tokenizer.Start(kerb.DataStartToken, kerb.DataEndToken));
            Assert.That(ex.Reason, Is.EqualTo(TwelveDFormatExceptionReason.Tokenizer));
        }

        [Test]
        public void Read_NumbersUseThePointWhateverTheCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // A comma culture is set; the same coordinates as in the invariant case must come
            // back. The finally block restores the caller's culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var kerb = ReadAll<String2D>(Scan(SamplePath), "KERB1");
                Assert.That(kerb.GetCoordinateArray(), Is.EqualTo(new[] { 100, 200, 12.5, 110, 200, 12.5, 110, 210, 12.5 }));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Test]
        public void Scan_FileModeAndEscapedBackslashKeepEveryElement()
        {
            // Reading the file directly (useMemory false) must find the same models and element
            // names as the in-memory scan.
            var fromFile = Scan(SamplePath, false);
            Assert.That(fromFile.Models.Select(m => m.Name), Is.EqualTo(new[] { "Roads", "Surface" }));
            Assert.That(fromFile.GetModel("ROADS").Elements.Select(e => e.Name), Is.EqualTo(Scan(SamplePath).GetModel("ROADS").Elements.Select(e => e.Name)));

            // A name ending in an escaped backslash closes at its quote.
            var container = ScanText("string 3d { name \"A\\\\\" data { 1 2 3 4 5 6 } }\nstring 3d { name \"B\" data { 1 2 3 4 5 6 } }");
            Assert.That(container.Models.SelectMany(m => m.Elements).Select(e => e.Name).Last(), Is.EqualTo("B"));
            Assert.That(container.Models.SelectMany(m => m.Elements).Count(), Is.EqualTo(2));
        }

        [Test]
        public void EmptyClosedValue_IsABadTokenNotAnException()
        {
            var container = ScanText("string super { name \"S\" closed \"\" data_2d { 0 0 5 0 } }");
            // The empty closed value is recorded as a bad token; the string still reads with
            // ReadClosed false.
            var super = ReadAll<StringSuper>(container, "S");

            Assert.That(super.IsValidRead, Is.True);
            Assert.That(super.ReadClosed, Is.False);
            Assert.That(container.Reader.Parser.BadTokens, Is.Not.Empty);
        }

        [Test]
        public void ValidOnlyListItems_LeaveOutUnavailableElements()
        {
            var roads = Scan(SamplePath).GetModel("ROADS");
            // The first element is made unavailable, then ValidateScannedData recomputes the
            // model's counts.
            roads.Elements[0].IsUnavailable = true;
            roads.ValidateScannedData();

            // Six of the model's eight elements remain in the valid-only list.
            Assert.That(roads.GetElementListItems(true).Length, Is.EqualTo(6));
        }

        [Test]
        public void ModelWithoutAValidAvailableString_IsInvalid()
        {
            var roads = Scan(SamplePath).GetModel("ROADS");
            roads.Elements[0].IsValid = false;
            // Once the first element is invalid and the rest unavailable, no valid available
            // string is left.
            foreach (var element in roads.Elements.Skip(1)) element.IsUnavailable = true;

            Assert.That(roads.ValidateScannedData(), Is.False);
            Assert.That(roads.Status, Is.EqualTo(StringModelStatus.AllInvalid));
        }

        [Test]
        public void ArcBoundary_ContainsStartAndEnd()
        {
            // ARC1 runs from (110, 100) to (100, 110) about (100, 100), so the box must reach at
            // least 100 to 110 on both axes.
            var box = ReadAll<StringArc>(Scan(SamplePath), "ARC1").Boundary2D;

            Assert.That(new[] { box.MinX, box.MinY }, Is.All.LessThanOrEqualTo(100.0));
            Assert.That(new[] { box.MaxX, box.MaxY }, Is.All.GreaterThanOrEqualTo(110.0));
        }
    }
}
