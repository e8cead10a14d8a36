/*
 * Each test writes GENIO text to a fresh temporary file and reads it back through GenioReader with
 * fixed options, then checks the models, elements, coordinates, faces or error reports that
 * result. The text comes from SampleFile, from the writer classes' GetOutputChunk, or is built by
 * hand from GenioFormatter pieces. SetUp picks a unique path and TearDown deletes it, so no two
 * tests share a file. Read is the single way into the reader. Its three flags let a test compare
 * optimised and plain triangle reading, keeping or dropping duplicate strings, and keeping or
 * skipping adjoining-triangle data. Some tests call Conversion, OptionFormat and OptionAngle
 * directly, with no file.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.CALNORO.Data.GenIO;
using Ignytion.Math.Core;
using NUnit.Framework;

namespace Autodesk.CALNORO.Data.GenIO.Tests
{
    /// <summary>
    /// GENIO text written by 016's writers and read back through GenioReader.
    /// </summary>
    [TestFixture]
    public class GenioReadWriteTests
    {
        /// <summary>
        /// Set anew in SetUp before every test. Tests write GENIO text here and Read parses it.
        /// </summary>
        private string _path;

        [SetUp]
        public void SetUp()
        {
            // A new GUID for each test keeps repeated or parallel runs from reading each other's
            // file.
            _path = Path.Combine(Path.GetTempPath(), "genio-" + Guid.NewGuid().ToString("N") + ".gen");
        }

        [TearDown]
        public void TearDown()
        {
            // Some tests only call parsers directly and never create the file, so it is deleted
            // only if it exists.
            if (File.Exists(_path))
                File.Delete(_path);
        }

        /// <summary>
        /// The reader targets Vesper, keeps data in memory, and skips null triangles and point
        /// label references. The defaults match most tests, so callers pass only the flag under
        /// test. ReadContent throws GenioException on a malformed statement, and
        /// MalformedStatementsThrowWithTheirText relies on that.
        /// </summary>
        private static GenioReader Read(string path, bool optimized = true, bool ignoreDuplicates = true, bool skipAdjoining = true)
        {
            // Options are set in the initializer so they are in place before ReadContent runs.
            var reader = new GenioReader
            {
                FileName = path,
                BuildTarget = GenioBuildTarget.Vesper,
                KeepDataInMemory = true,
                IgnoreDuplicateStrings = ignoreDuplicates,
                SkipNullTriangles = true,
                SkipAdjoiningTriangleData = skipAdjoining,
                SkipPointLabelReferences = true,
                OptimizedTriangleReading = optimized,
            };
            reader.ReadContent();
            return reader;
        }

        private static Vec3D[] Coordinates(GenioElement element)
        {
            // Collects GetCoordinate for indexes 0 to RecordCount - 1, so an element with no
            // records gives an empty array.
            return Enumerable.Range(0, element.RecordCount).Select(element.GetCoordinate).ToArray();
        }

        [Test]
        public void WrittenStringsAndTriangulationReadBack()
        {
            // The written text must equal the checked-in sample byte for byte, so every later
            // assertion also describes that file.
            SampleFile.Write(_path);
            Assert.That(File.ReadAllText(_path), Is.EqualTo(File.ReadAllText(SampleFile.SamplePath)), "writers no longer produce Data/sample.gen");

            var reader = Read(_path);

            // The alignment model holds no GENIO section: it is listed, empty.
            Assert.That(reader.Data.ModelCount, Is.EqualTo(2));
            var road = reader.Data.GetModel("road");
            Assert.That(road.ElementCount, Is.EqualTo(0));
            Assert.That(road.Status, Is.EqualTo(GenioModelStatus.Empty));

            var survey = reader.Data.GetModel("SURVEY");
            Assert.That(survey.Status, Is.EqualTo(GenioModelStatus.Ok));
            Assert.That(Enumerable.Range(0, survey.ElementCount).Select(i => survey[i].Name + ":" + survey[i].ElementType),
                Is.EqualTo(new[] { "P001:MXPointString", "F001:MXFeatureString", "T001:MXTriangleString" }));
            // Every SURVEY element must have read cleanly and be buildable for Vesper.
            Assert.That(Enumerable.Range(0, survey.ElementCount).All(i => survey[i].IsValidRead && survey[i].CanBuild(GenioBuildTarget.Vesper)));

            var points = survey[0];
            Assert.That(points.StringOption.Subreference, Is.EqualTo("MXP"));
            Assert.That(Coordinates(points), Is.EqualTo(new[] { new Vec3D(1000.5, 2000.25, 10), new Vec3D(1001.5, 2001.25, 11), new Vec3D(1002, 2003, -999) }));
            // The third point is stored with Z -999. GetAbsCoordinate with a second argument gives
            // 7.5 as its Z, as asserted.
            Assert.That(points.GetAbsCoordinate(2, 7.5).Z, Is.EqualTo(7.5));

            var kerb = survey[1];
            Assert.That(kerb.RecordCount, Is.EqualTo(5));
            // Five records with IsClosed set; the third record is (1010, 2010, 6).
            Assert.That(kerb.IsClosed, Is.True);
            Assert.That(kerb.GetCoordinate(2), Is.EqualTo(new Vec3D(1010, 2010, 6)));

            // Optimised reading shares the repeated corners and turns the clockwise face round.
            var tin = (GenioTriangulation)survey[2];
            Assert.That(tin.TriangulationOption.TriangulationType, Is.EqualTo(GenioTriangulationType.Normal));
            // Only four distinct points remain from the six corners of the two faces.
            Assert.That(tin.Points, Is.EqualTo(new[] { new Vec3D(1000, 2000, 1), new Vec3D(1010, 2000, 2), new Vec3D(1010, 2010, 3), new Vec3D(1000, 2010, 4) }));
            // Each face is shown as its group code, then its three indexes joined, so "GR01:012"
            // means corners 0, 1 and 2.
            Assert.That(tin.Faces.Select(f => f.GroupCode + ":" + f.IndexA + f.IndexB + f.IndexC), Is.EqualTo(new[] { "GR01:012", "RD01:230" }));

            // The plain reading keeps three points a face, in file order.
            tin = (GenioTriangulation)Read(_path, false).Data.GetModel("SURVEY")[2];
            // Without optimisation the six corners stay separate, so the second face uses indexes
            // 3, 4 and 5. Point 4 is its second corner, (1000, 2010, 4).
            Assert.That(tin.Points.Count, Is.EqualTo(6));
            Assert.That(tin.Faces.Select(f => f.IndexA + "" + f.IndexB + f.IndexC), Is.EqualTo(new[] { "012", "345" }));
            Assert.That(tin.Points[4], Is.EqualTo(new Vec3D(1000, 2010, 4)));
        }

        [Test]
        public void OrderOptionRearrangesFields()
        {
            // Field 1 of each record is Y and field 2 is X.
            File.WriteAllText(_path, "MODEL,ORDER\r\nGENIO\r\n001FORMAT(3D23.17)\r\n003,ORDR,4=1,2,1,3,\r\n080,S001,,7=7703\r\n" +
                "0.20000000000000000D+040.10000000000000000D+040.50000000000000000D+01\r\n" +
                "0.20100000000000000D+040.10100000000000000D+040.60000000000000000D+01\r\n" +
                GenioFormatter.Terminator3D2317 + "999\r\nFINISH\r\n");

            // Data[0][0] is the first element of the first model.
            var element = Read(_path).Data[0][0];

            // The ORDR statement differs from X, Y, Z order, so IsDefaultOrder is false.
            Assert.That(element.OrderOption.IsDefaultOrder, Is.False);
            // The first line holds 2000, 1000, 5 and reads as (1000, 2000, 5) once fields 1 and 2
            // swap.
            Assert.That(Coordinates(element), Is.EqualTo(new[] { new Vec3D(1000, 2000, 5), new Vec3D(1010, 2010, 6) }));

            // Two points per record: the order applies within each point.
            File.WriteAllText(_path, "MODEL,ORDER\r\nGENIO\r\n001FORMAT(3D23.17)\r\n003,ORDR,4=2,2,1,3,\r\n080,S001,,7=7703\r\n" +
                "0.20000000000000000D+040.10000000000000000D+040.50000000000000000D+01\r\n" +
                "0.20100000000000000D+040.10100000000000000D+040.60000000000000000D+01\r\n" +
                GenioFormatter.Terminator3D2317 + GenioFormatter.Terminator3D2317 + "999\r\nFINISH\r\n");

            // The terminator is written twice in this case, and the same two swapped points come
            // back as in the one-point case.
            Assert.That(Coordinates(Read(_path).Data[0][0]), Is.EqualTo(new[] { new Vec3D(1000, 2000, 5), new Vec3D(1010, 2010, 6) }));
        }

        [Test]
        public void OriginKeepsBreakSigns()
        {
            // Origin (1000, 2000); a negative X marks a start and a negative Y an end.
            File.WriteAllText(_path, "MODEL,ORIGIN\r\nGENIO\r\n001FORMAT(3D23.17)\r\n080,F001,,5=   -1000.0,   -2000.0,7703\r\n" +
                GenioFormatter.AsD2317(5) + GenioFormatter.AsD2317(6) + GenioFormatter.AsD2317(1) + "\r\n" +
                GenioFormatter.AsD2317(-7) + GenioFormatter.AsD2317(8) + GenioFormatter.AsD2317(2) + "\r\n" +
                GenioFormatter.AsD2317(9) + GenioFormatter.AsD2317(-10) + GenioFormatter.AsD2317(3) + "\r\n" +
                GenioFormatter.Terminator3D2317 + "001FORMAT(2D23.17)\r\n080,S002,MXO,5=   -1000.0,   -2000.0,7702\r\n" +
                GenioFormatter.AsD2317(-7) + GenioFormatter.AsD2317(8) + "\r\n" + GenioFormatter.Terminator2D2317 + "999\r\n");

            // Each record becomes origin plus offset, with the record's sign kept on the result.
            // For example, (5, 6, 1) gives (1005, 2006, 1), and (-7, 8, 2) gives -(1000 + 7) =
            // -1007 for X.
            var model = Read(_path).Data[0];

            Assert.That(Coordinates(model[0]), Is.EqualTo(new[] { new Vec3D(1005, 2006, 1), new Vec3D(-1007, 2008, 2), new Vec3D(1009, -2010, 3) }));
            // Conversion.GetGenioDiscontinuityType reads the kept signs: the negative X on record
            // 1 gives Start, and the negative Y on record 2 gives End.
            Assert.That(model[0].Discontinuities, Is.EqualTo(new[] { GenioDiscontinuity.None, GenioDiscontinuity.Start, GenioDiscontinuity.End }));
            Assert.That(model[1].ElementType, Is.EqualTo(GenioElementType.MXOsppString));
            // The MXO subreference makes this an MXOsppString, and its single point (-7, 8) shifts
            // to an X of -1007 in the same way.
            Assert.That(model[1].GetCoordinate(0).X, Is.EqualTo(-1007));
        }

        [Test]
        public void OptimizedReadKeepsAdjoiningTrianglesOnTheirEdges()
        {
            // The triangulation is built in memory from a 090 statement, written with
            // GetOutputChunk and read back.
            var tin = new GenioTriangulation(new OptionTriangulation("090,T001,TRIN,7709,2,", 0, 0));
            tin.AddPoint(new Vec3D(1000, 2000, 1));
            tin.AddPoint(new Vec3D(1010, 2000, 2));
            tin.AddPoint(new Vec3D(1010, 2010, 3));
            tin.AddPoint(new Vec3D(1000, 2010, 4));
            // This face is read back unchanged as indexes 0, 1, 2 with adjoining values 4, 5, 6.
            tin.AddFace(new GenioTriangulationFace("GR01", 0, 1, 2, 4, 5, 6));
            // Clockwise: edge 0-3 has 7, edge 3-2 has 8, edge 2-0 has 9.
            tin.AddFace(new GenioTriangulationFace("RD01", 0, 3, 2, 7, 8, 9));
            // The chunk is wrapped in MODEL and GENIO lines and closed with 999 so the reader
            // accepts it.
            File.WriteAllText(_path, "MODEL,TIN\r\nGENIO\r\n" + tin.GetOutputChunk(false) + "999\r\n");

            // skipAdjoining is false so adjoining values survive; optimised reading stays on,
            // which turns the second face round.
            var faces = ((GenioTriangulation)Read(_path, skipAdjoining: false).Data[0][0]).Faces;

            // Turned round to 2-3-0, the edges 2-3, 3-0 and 0-2 keep 8, 7 and 9.
            Assert.That(faces.Select(f => "" + f.IndexA + f.IndexB + f.IndexC + ":" + f.AdjoiningA + f.AdjoiningB + f.AdjoiningC), Is.EqualTo(new[] { "012:456", "230:879" }));
        }

        [Test]
        public void AlignmentWritersIgnoreTheCurrentCulture()
        {
            // Fractional chainages and coordinates would print with a comma if the writer followed
            // the current culture.
            var road = new GenioHorizontalAlignment { Label = "MC00", StartChainage = 12.5, StationInterval = 12.5, StationIntervalSpirals = 2.5, IsMetric = true, OutputUpperCase = true };
            road.AddRecord(new GenioHorizontalAlignmentEntityTangent
            {
                ConstraintType = GenioHorizontalAlignmentEntityConstraintType.Fixed,
                TangentConstraintType = GenioHorizontalAlignmentEntityTangentConstraintType.TwoPoints,
                PassThroughPoint1 = new Vec3D(1000.5, 2000.25, 0),
                PassThroughPoint2 = new Vec3D(1100.5, 2000.25, 0),
            });
            var profile = new GenioVerticalAlignment { Label = "MC00", ModelName = "ROAD", Chainage = new Vec2D(12.5, 112.5) };
            profile.AddRecord(new GenioVerticalAlignmentEntityTangent { Station = new Vec2D(12.5, 112.5), Elevation = new Vec2D(10.25, 12.75) });
            road.Profiles.Add(profile);

            // The caller's culture is saved; the finally block restores it so later tests run
            // under their usual culture.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            string invariant, comma;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                invariant = road.GetOutputChunk(false);
                // de-DE uses a comma as its decimal separator.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                comma = road.GetOutputChunk(false);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.That(invariant, Does.Contain("X1=1000.5,Y1=2000.25,").And.Contain(",12.5,112.5,"));
            // The output under the comma culture must match the invariant output exactly.
            Assert.That(comma, Is.EqualTo(invariant));
        }

        [Test]
        public void FormatAndAngleOptionsParse()
        {
            // Lines split at '/' and 5(...) repeats its group. That gives 1 + 1 + 5 + 1 = 8 lines
            // and 9 + 7 + 15 + 2 = 33 fields. With indexes from 0, field 8 is the last I8, field 9
            // the first A4, field 15 the I8 after the six A4s, and field 32 the final D23.17.
            var format = new OptionFormat("001FORMAT(9I8/6A4,I8/5(3D23.17/),2D23.17)", 3, 120);
            Assert.That(format.IsValid, Is.True);
            Assert.That(format.NumberOfLinesPerRecord, Is.EqualTo(8));
            Assert.That(format.FieldCount, Is.EqualTo(33));
            Assert.That(new[] { format[8].NodeType, format[9].NodeType, format[15].NodeType, format[32].NodeType },
                Is.EqualTo(new[] { OptionFormatNodeType.Integer, OptionFormatNodeType.Alpha, OptionFormatNodeType.Integer, OptionFormatNodeType.DoubleFloat }));
            Assert.That(new[] { format[8].Width, format[9].Width, format[32].Width, format[32].DecimalPlaces }, Is.EqualTo(new[] { 8, 4, 23, 17 }));
            // LineNumber comes from the second constructor argument.
            Assert.That(format.Offset.LineNumber, Is.EqualTo(3));

            // An extra opening bracket leaves the option invalid with an error text rather than
            // throwing.
            var unbalanced = new OptionFormat("001FORMAT((3D23.17)", 0, 0);
            Assert.That(unbalanced.IsValid, Is.False);
            Assert.That(unbalanced.ErrorCondition, Is.EqualTo("Format option has unbalanced braces"));

            var degrees = new OptionAngle("017,DEGR", 0, 0);
            Assert.That(degrees.AngleType, Is.EqualTo(OptionAngleType.Degrees));
            Assert.That(Conversion.GetGenioAngleInRadians(90, degrees.AngleType), Is.EqualTo(Math.PI / 2).Within(1e-12));
            // A comma, a space, or a space then a comma may all separate the statement number from
            // the unit.
            Assert.That(new OptionAngle("017 DMS", 0, 0).AngleType, Is.EqualTo(OptionAngleType.Dms));
            Assert.That(Conversion.GetGenioAngleInRadians(453000, OptionAngleType.Dms), Is.EqualTo(45.5 * Math.PI / 180).Within(1e-12));
            Assert.That(Conversion.GetGenioAngleInRadians(-453000, OptionAngleType.Dms), Is.EqualTo(-45.5 * Math.PI / 180).Within(1e-12));
            // -300 pads to 0300, which is 3 minutes or 0.05 degrees; the sign is applied after
            // conversion.
            Assert.That(Conversion.GetGenioAngleInRadians(-300, OptionAngleType.Dms), Is.EqualTo(-0.05 * Math.PI / 180).Within(1e-12));
            Assert.That(Conversion.GetGenioAngleInRadians(500, OptionAngleType.Dms), Is.EqualTo(5 / 60.0 * Math.PI / 180).Within(1e-12));
            Assert.That(new OptionAngle("017 ,DEGR", 0, 0).AngleType, Is.EqualTo(OptionAngleType.Degrees));
            Assert.That(Conversion.GetGenioAngleInRadians(2450000, OptionAngleType.Quads), Is.EqualTo(0.75 * Math.PI).Within(1e-12));

            // An unknown unit marks the option invalid and sets an error text instead of throwing.
            var unknown = new OptionAngle("017,FURL", 0, 0);
            Assert.That(unknown.IsValid, Is.False);
            Assert.That(unknown.ErrorCondition, Is.EqualTo("Angle option names an unsupported unit"));
            // The D exponent reads as E, so 0.15D+03 is 150.
            Assert.That(Conversion.GetGenioDouble("0.15D+03"), Is.EqualTo(150));
        }

        [Test]
        public void MalformedStatementsThrowWithTheirText()
        {
            // "001,FRMAT" fails the 001FORMAT prefix check, and ReadContent throws with the
            // FormatParser reason.
            File.WriteAllText(_path, "MODEL,BAD\r\nGENIO\r\n001,FRMAT(3D23.17)\r\n999\r\n");
            var ex = Assert.Throws<GenioException>(() => Read(_path));
            Assert.That(ex.Message, Is.EqualTo("Format option does not start with 001FORMAT."));
            Assert.That(ex.ErrorReason, Is.EqualTo(GenioErrorReason.FormatParser));

            File.WriteAllText(_path, "GENIO\r\nMODEL\r\n");
            // A GENIO line before any named model gives this message.
            ex = Assert.Throws<GenioException>(() => Read(_path));
            Assert.That(ex.Message, Is.EqualTo("Invalid model statement"));
            File.WriteAllText(_path, "MODEL ,\r\n");
            ex = Assert.Throws<GenioException>(() => Read(_path));
            Assert.That(ex.Message, Is.EqualTo("Model statement has no name"));
            // The exception carries the line of the bad statement, here the first line.
            Assert.That(ex.LineNumber, Is.EqualTo(1));

            // The parse failure is wrapped, so callers see the localized message rather than a
            // FormatException.
            Assert.That(Assert.Throws<GenioException>(() => Conversion.GetGenioDouble("1.5X")).Message, Is.EqualTo("Unable to convert text to a number."));
        }

        [Test]
        public void BrokenStringDataMarksOnlyThatString()
        {
            // The first record of S001 is cut short; S002 after it reads.
            File.WriteAllText(_path, "MODEL,CUT\r\nGENIO\r\n001FORMAT(3D23.17)\r\n080,S001,,7=7703\r\n0.10000000000000000D+04\r\n" +
                "080,S002,MXO,7=7702\r\n0.10000000000000000D+040.20000000000000000D+04\r\n0.10100000000000000D+040.20000000000000000D+04\r\n" +
                GenioFormatter.Terminator2D2317 + "999\r\n");

            var model = Read(_path).Data[0];

            // Only S001 is marked invalid, with an error text; reading goes on to S002.
            Assert.That(model[0].IsValidRead, Is.False);
            Assert.That(model[0].ErrorCondition, Is.EqualTo("A field runs past the end of its line."));
            Assert.That(model[1].ElementType, Is.EqualTo(GenioElementType.MXOsppString));
            Assert.That(model[1].IsValidRead, Is.True);
            // S002 keeps both of its two-field records.
            Assert.That(model[1].RecordCount, Is.EqualTo(2));
        }

        [Test]
        public void ModelWithoutAValidSupportedStringIsInvalid()
        {
            // One string is invalid and the other unsupported, so neither count covers the model.
            var model = new GenioModel("M");
            model.AddElement(new GenioCadastreString { IsValid = false });
            model.AddElement(new GenioDrainagePipeString());
            // ValidateScannedData returns false and records the status and reason on the model.
            Assert.That(model.ValidateScannedData(), Is.False);
            Assert.That(new object[] { model.Status, model.ErrorCondition }, Is.EqualTo(new object[] { GenioModelStatus.AllInvalid, "Model has no valid strings" }));
        }

        [Test]
        public void DuplicateStringsAreDroppedOnlyWhenAsked()
        {
            // Both strings use the same header and records, so they are exact duplicates.
            string record = "0.10000000000000000D+040.20000000000000000D+04\r\n0.10100000000000000D+040.20000000000000000D+04\r\n" + GenioFormatter.Terminator2D2317;
            File.WriteAllText(_path, "MODEL,DUP\r\nGENIO\r\n001FORMAT(2D23.17)\r\n080,S001,MXO,7=2\r\n" + record + "080,S001,MXO,7=2\r\n" + record + "999\r\n");

            // With the default ignoreDuplicates the second S001 is dropped; turning it off keeps
            // both.
            Assert.That(Read(_path).Data[0].ElementCount, Is.EqualTo(1));
            Assert.That(Read(_path, ignoreDuplicates: false).Data[0].ElementCount, Is.EqualTo(2));
        }
    }
}
