/*
 * Reads MX model files through Converter and MxReader and checks models, strings, records, build
 * checks and error reports against a sample file under the test directory. The chunk tests write
 * byte arrays to a temporary file through ReadFromChunks and call each string's own Read or
 * ReadOptimized on that stream. CadastreRecord and TextRecord build the fixed-size records that
 * those tests place at the start of a chunk, or split across the boundary between two chunks of
 * 2016 bytes. The last tests build models and exceptions directly, checking validation, time
 * stamps and the error for a file that is not MX.
 */
using System.IO;
using System.Linq;
using Autodesk.CALNORO.Data.Mx;
using Autodesk.CALNORO.Import.Mx;
using Ignytion.Math.Core;
using NUnit.Framework;

namespace Autodesk.CALNORO.Import.Mx.Tests
{
    /// <summary>
    /// Reading an MX file (014) through the reader the importer's Converter sets up.
    /// </summary>
    [TestFixture]
    public class MxReadTests
    {
        /// <summary>
        /// Resolved against the test run's directory rather than the working directory, so
        /// sample.mx has to sit in a Data folder beside the test assembly.
        /// </summary>
        internal static string SamplePath
        {
            get { return Path.Combine(TestContext.CurrentContext.TestDirectory, "Data", "sample.mx"); }
        }

        [Test]
        public void ReadsModelsElementsRecordsAndBuildChecks()
        {
            var converter = new Converter();
            // Initialize returns the reader the converter uses; ReadContent runs on the converter,
            // yet the results are read from reader.Data, so both must be the same reader.
            var reader = converter.Initialize(SamplePath);
            Assert.That(converter.ReadContent(), Is.GreaterThan(0));

            // The two models are "survey", checked here, and "EMPTY", checked at the end.
            Assert.That(reader.Data.ModelCount, Is.EqualTo(2));
            var model = reader.Data.GetModel("survey");
            Assert.That(model.IsValid, Is.True);
            Assert.That(model.Status, Is.EqualTo(MxModelStatus.Mixed));
            Assert.That(model.TimeStampDelimitedString, Is.EqualTo("2023$5$15$10$0$0"));

            // The second PT01 is a duplicate and is left out.
            var names = Enumerable.Range(0, model.ElementCount).Select(i => model[i].Name + ":" + model[i].ElementType).ToArray();
            // Eight of the file's nine strings remain; XX01 keeps an Undefined type and BAD1 keeps
            // its place, although its data cannot be read.
            Assert.That(names, Is.EqualTo(new[] { "PT01:MXPointString", "C100:MXContourString", "MC10:MXMasterString", "MC20:MXMasterString",
                "TRIN:MXTriangleString", "VIS1:MXVisibilityString", "XX01:Undefined", "BAD1:MXPointString" }));
            Assert.That(model.InvalidElementCount, Is.EqualTo(1));
            Assert.That(model.UnsupportedElementCount, Is.EqualTo(1));

            var points = (MxPointString)model[0];
            Assert.That(points.RecordCount, Is.EqualTo(4));
            // The z of the result is the value passed in, 7.5, with x and y taken from record 1.
            Assert.That(points.GetAbsCoordinate(1, 7.5), Is.EqualTo(new Vec3D(512355.0, 6712345.2, 7.5)));

            var contour = (MxContourString)model[1];
            Assert.That(contour.IsClosed, Is.True);
            Assert.That(contour.GetCoordinate(2), Is.EqualTo(new Vec3D(512350.0, 6712350.0, 100.0)));

            // MC20's record 41 starts in one data chunk and ends in the next; record 20 is a break.
            var master = (MxMasterString)model[3];
            // All 45 records are counted although record 41 straddles two chunks; its z of 30 +
            // 0.1 × 41 = 34.1 shows that the split bytes were joined in order.
            Assert.That(master.RecordCount, Is.EqualTo(45));
            Assert.That(master[41].Vector, Is.EqualTo(new Vec3D(512441.0, 6712420.5, 30.0 + 0.1 * 41)));
            Assert.That(master[44].Chainage, Is.EqualTo(44.0));
            Assert.That(master.DiscontinuityCount, Is.EqualTo(1));
            // With the break at record 20, the first segment runs from record 0 to 20 (21 points)
            // and the second from 21 to 44 (24 points), and 21 + 24 = 45.
            Assert.That(master.GetDisconSegmentPoints().Select(s => s.Count), Is.EqualTo(new[] { 21, 24 }));

            // Optimized reading shares the two vertices both triangles use.
            var triangulation = (MxTriangulation)model[4];
            Assert.That(triangulation.Faces.Count, Is.EqualTo(2));
            // Two separate triangles would give 6 points; sharing the two common vertices leaves
            // 4.
            Assert.That(triangulation.Points.Count, Is.EqualTo(4));
            Assert.That(triangulation.Faces[1].GroupCode, Is.EqualTo("ROAD"));

            // Only the first five strings are checked against Vesper; VIS1, XX01 and BAD1 are not.
            foreach (var index in new[] { 0, 1, 2, 3, 4 })
                Assert.That(model[index].CanBuild(MxBuildTarget.Vesper), Is.True, model[index].Name);
            // A false result also sets CannotBuildReason, which the next line reads.
            Assert.That(model[0].CanBuild((MxBuildTarget)99), Is.False);
            Assert.That(model[0].CannotBuildReason, Is.EqualTo("Unknown build target"));

            // BAD1's data chunk lies past the end of the file.
            Assert.That(model[7].IsValidRead, Is.False);

            // EMPTY is still listed as a model, but it is marked invalid because it holds no
            // strings.
            var empty = reader.Data.GetModel("EMPTY");
            Assert.That(empty.IsValid, Is.False);
            Assert.That(empty.ErrorCondition, Is.EqualTo("Model has no elements"));
        }

        [Test]
        public void KeepsDuplicatesAndSkipsDataWhenAsked()
        {
            // This reader is built directly, without Converter, and sets both options against the
            // defaults the first test relies on.
            using (var reader = new MxReader { FileName = SamplePath, KeepDataInMemory = false, IgnoreDuplicateStrings = false })
            {
                reader.ReadContent();
                var model = reader.Data[0];
                Assert.That(model.ElementCount, Is.EqualTo(9));
                // With KeepDataInMemory off, PT01 reports 0 records here, against 4 in the first
                // test.
                Assert.That(model[0].RecordCount, Is.EqualTo(0));
                // Keeping the duplicate PT01 puts it at index 7 and pushes BAD1 to 8, so the count
                // is 9 instead of 8.
                Assert.That(model[7].SubReference, Is.EqualTo("DUP"));
            }
        }

        /// <summary>
        /// Writes the bytes to a temporary file with a unique name, then hands an open read-only
        /// stream and its BinaryReader to the callback. The file is deleted even if the callback
        /// throws.
        /// </summary>
        private static void ReadFromChunks(byte[] data, System.Action<FileStream, BinaryReader> read)
        {
            var path = Path.Combine(Path.GetTempPath(), "mx-" + System.Guid.NewGuid() + ".mx");
            File.WriteAllBytes(path, data);
            try
            {
                // The using blocks close the stream inside the try block, so the file is no longer
                // open when the finally block deletes it.
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                using (var reader = new BinaryReader(stream))
                    read(stream, reader);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Builds one 80-byte record: four doubles (32 bytes) and four 8, 8, 16 and 16-byte texts
        /// (48 bytes). The text widths hold only for a single-digit n.
        /// </summary>
        private static byte[] CadastreRecord(int n)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            foreach (var value in new[] { 100.0 + n, 200.0 + n, 10.0 + n, 0.5 * n })
                writer.Write(value);
            writer.Write(System.Text.Encoding.ASCII.GetBytes("SP00000" + n + "FC00000" + n + "CADASTRALPOINT0" + n + "unusedslots8and9"));
            return stream.ToArray();
        }

        [Test]
        public void ReadsCadastreRecordsInOneChunkAndAcrossChunks()
        {
            // Records 1 to 3 give 3 × 80 = 240 bytes, ten 8-byte values per record.
            var records = Enumerable.Range(1, 3).SelectMany(CadastreRecord).ToArray();
            Assert.That(records.Length, Is.EqualTo(3 * 80));

            // Two records at the start of one chunk; three records of which the first 15 values
            // fill the end of chunk 1 and the other 15 start chunk 2.
            var data = new byte[2 * 2016];
            // 160 bytes are exactly records 1 and 2, placed from offset 0.
            System.Array.Copy(records, 0, data, 0, 160);
            var single = new MxCadastreString("CAD1", 0, 2, 1, 1, 1, 0, "");
            var spanning = new MxCadastreString("CAD2", 0, 3, 1, 1, 471, 0, "");
            var data2 = new byte[2 * 2016];
            // The 120 bytes at 1880 end at 2000, 16 bytes before the 2016 boundary, and the
            // remaining 120 start at 2016. That is 15 values: all of record 1 and 5 of record 2's
            // 10.
            System.Array.Copy(records, 0, data2, 1880, 120);
            System.Array.Copy(records, 120, data2, 2016, 120);

            foreach (var pair in new[] { System.Tuple.Create(single, data), System.Tuple.Create(spanning, data2) })
            {
                ReadFromChunks(pair.Item2, (stream, reader) => pair.Item1.Read(stream, reader));
                // The records are numbered from 1, so the last record, at index n − 1, carries the
                // values built from n. For CAD2, record 3 begins 40 bytes into chunk 2, after the
                // tail of record 2.
                var last = pair.Item1[pair.Item1.NumRecords - 1];
                var n = pair.Item1.NumRecords;
                // The fourth double, 0.5 × n, and the trailing 16 bytes of text are not asserted.
                Assert.That(last.Vector, Is.EqualTo(new Vec3D(100.0 + n, 200.0 + n, 10.0 + n)), pair.Item1.Name);
                Assert.That(new[] { last.SurveyPoint, last.FeatureCode, last.CadastralPoint },
                    Is.EqualTo(new[] { "SP00000" + n, "FC00000" + n, "CADASTRALPOINT0" + n }), pair.Item1.Name);
            }
        }

        /// <summary>
        /// Builds one 64-byte record: four doubles and four 8-byte slots, each three letters, the
        /// digit n and "pad_".
        /// </summary>
        private static byte[] TextRecord(int n)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            foreach (var value in new[] { 100.0 + n, 200.0 + n, 10.0 + n, 0.5 * n })
                writer.Write(value);
            foreach (var slot in new[] { "AAA", "BBB", "CCC", "DDD" })
                writer.Write(System.Text.Encoding.ASCII.GetBytes(slot + n + "pad_"));
            return stream.ToArray();
        }

        [Test]
        public void ReadsTextRecordsWithFourSlotsInOneChunkAndAcrossChunks()
        {
            // Type 1208: four doubles and four 8-byte text slots, 64 bytes a record. Two records at
            // the start of one chunk; three records of which the first 12 fields end chunk 1 and the
            // other 12 start chunk 2.
            var records = Enumerable.Range(1, 3).SelectMany(TextRecord).ToArray();
            var data = new byte[2 * 2016];
            // 128 bytes are exactly records 1 and 2.
            System.Array.Copy(records, 0, data, 0, 128);
            var data2 = new byte[2 * 2016];
            // 1904 + 96 = 2000, the same end point as in the cadastre test; 96 bytes are 12
            // values, all 8 of record 1 and the first 4 of record 2.
            System.Array.Copy(records, 0, data2, 1904, 96);
            System.Array.Copy(records, 96, data2, 2016, 96);
            var single = new MxTextString("TXT1", 1208, 2, 1, 1, 1, 0);
            var spanning = new MxTextString("TXT2", 1208, 3, 1, 1, 477, 0);

            foreach (var pair in new[] { System.Tuple.Create(single, data), System.Tuple.Create(spanning, data2) })
            {
                ReadFromChunks(pair.Item2, (stream, reader) => pair.Item1.Read(stream, reader));
                var n = pair.Item1.NumRecords;
                var last = pair.Item1[n - 1];
                // Height is the record's third double, 10 + n.
                Assert.That(last.Height, Is.EqualTo(10.0 + n), pair.Item1.Name);
                // Only the first four bytes of each slot appear in the expected text, so "pad_" is
                // not part of the result.
                Assert.That(last.TextString, Is.EqualTo("AAA" + n + "BBB" + n + "CCC" + n + "DDD" + n), pair.Item1.Name);
            }
        }

        [Test]
        public void OptimizedTriangleReadKeepsDistinctVerticesAndEdgeDataOnTheirEdges()
        {
            // A single 2016-byte chunk holds both triangles and their edge data.
            var data = new byte[2016];
            var writer = new BinaryWriter(new MemoryStream(data));
            // Triangle 0 runs clockwise; triangle 1 has two vertices whose digits join to the same text.
            foreach (var value in new[] { 0.0, 0, 1, 0, 10, 1, 10, 0, 1 })
                writer.Write(value);
            writer.Seek(136, SeekOrigin.Begin);
            // The vertices (1,23,4) and (12,3,4) both join to "1234", so 6 points in the result
            // shows they were kept apart.
            foreach (var value in new[] { 1.0, 23, 4, 12, 3, 4, 5, 50, 4 })
                writer.Write(value);
            writer.Seek(1376, SeekOrigin.Begin);
            // In the asserts below, 11, 12 and 13 belong to the edges A-B, B-C and C-A.
            foreach (var adjoining in new[] { 11, 12, 13 })
                writer.Write(adjoining);
            writer.Seek(1376 + 36, SeekOrigin.Begin);
            // The 16 bytes form four 4-character texts: three edge references and a group code.
            writer.Write(System.Text.Encoding.ASCII.GetBytes("E_ABE_BCE_CAROAD"));
            writer.Seek(1376 + 64 + 48, SeekOrigin.Begin);
            writer.Write(System.Text.Encoding.ASCII.GetBytes("ROAD"));

            var triangulation = new MxTriangulation("TRIN", 0, 2, 1, 1, 1, 0, "");
            // All three flags are false, and the progress callback does nothing.
            ReadFromChunks(data, (stream, reader) => triangulation.ReadOptimized(stream, reader, false, false, false, (name, current, total) => { }));

            Assert.That(triangulation.Points.Count, Is.EqualTo(6));
            // Turned round to C-B-A: edge C-B was B-C, edge B-A was A-B, edge A-C was C-A.
            var face = triangulation.Faces[0];
            // Slot A now holds old vertex C (2), and the edge data follows its edge: slot A gets
            // "E_BC" and 12, slot B gets "E_AB" and 11, and slot C gets "E_CA" and 13.
            Assert.That(new[] { face.IndexA, face.IndexB, face.IndexC }, Is.EqualTo(new[] { 2, 1, 0 }));
            Assert.That(new[] { face.ReferenceA, face.ReferenceB, face.ReferenceC }, Is.EqualTo(new[] { "E_BC", "E_AB", "E_CA" }));
            Assert.That(new[] { face.AdjoiningA, face.AdjoiningB, face.AdjoiningC }, Is.EqualTo(new[] { 12, 11, 13 }));
        }

        [Test]
        public void ModelWithoutAValidSupportedStringIsInvalid()
        {
            // One string is invalid and the other unsupported, so neither count covers the model.
            var model = new MxModel("M", 1, 1, 0, 0);
            model.AddElement(new MxUndefinedString());
            model.AddElement(new MxDrainagePipeString());
            // ValidateScannedData returns false and also sets the Status and ErrorCondition read
            // on the next line.
            Assert.That(model.ValidateScannedData(), Is.False);
            Assert.That(new object[] { model.Status, model.ErrorCondition }, Is.EqualTo(new object[] { MxModelStatus.AllInvalid, "Model has no valid strings" }));
        }

        [Test]
        public void DecemberTimeStampKeepsItsYear()
        {
            // Period 408 is the twelfth month of the 34th year after 1988, like 397 to 407 before it.
            var model = new MxModel("M", 1, 1, 408153600, 0);
            // The two stamps differ only in their leading period, 408 against 407, and must land
            // in the same year, one month apart.
            Assert.That(model.TimeStampDelimitedString, Is.EqualTo("2022$12$15$10$0$0"));
            Assert.That(new MxModel("M", 1, 1, 407153600, 0).TimeStampDelimitedString, Is.EqualTo("2022$11$15$10$0$0"));
        }

        [Test]
        public void FileThatIsNotMxRaisesMxException()
        {
            var path = Path.Combine(Path.GetTempPath(), "not-mx-" + System.Guid.NewGuid() + ".mx");
            // 4032 bytes are two 2016-byte chunks, all zero.
            File.WriteAllBytes(path, new byte[4032]);
            try
            {
                var converter = new Converter();
                // Initialize accepts this file; the error shows up only in ReadContent, with
                // ErrorReason naming the reader.
                converter.Initialize(path);
                var e = Assert.Throws<MxException>(() => converter.ReadContent());
                Assert.That(e.Message, Is.EqualTo("The file is not an MX model file."));
                Assert.That(e.ErrorReason, Is.EqualTo(MxErrorReason.MxReader));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
