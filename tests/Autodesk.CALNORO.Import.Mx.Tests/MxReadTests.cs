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
        internal static string SamplePath
        {
            get { return Path.Combine(TestContext.CurrentContext.TestDirectory, "Data", "sample.mx"); }
        }

        [Test]
        public void ReadsModelsElementsRecordsAndBuildChecks()
        {
            var converter = new Converter();
            var reader = converter.Initialize(SamplePath);
            Assert.That(converter.ReadContent(), Is.GreaterThan(0));

            Assert.That(reader.Data.ModelCount, Is.EqualTo(2));
            var model = reader.Data.GetModel("survey");
            Assert.That(model.IsValid, Is.True);
            Assert.That(model.Status, Is.EqualTo(MxModelStatus.Mixed));
            Assert.That(model.TimeStampDelimitedString, Is.EqualTo("2023$5$15$10$0$0"));

            // The second PT01 is a duplicate and is left out.
            var names = Enumerable.Range(0, model.ElementCount).Select(i => model[i].Name + ":" + model[i].ElementType).ToArray();
            Assert.That(names, Is.EqualTo(new[] { "PT01:MXPointString", "C100:MXContourString", "MC10:MXMasterString", "MC20:MXMasterString",
                "TRIN:MXTriangleString", "VIS1:MXVisibilityString", "XX01:Undefined", "BAD1:MXPointString" }));
            Assert.That(model.InvalidElementCount, Is.EqualTo(1));
            Assert.That(model.UnsupportedElementCount, Is.EqualTo(1));

            var points = (MxPointString)model[0];
            Assert.That(points.RecordCount, Is.EqualTo(4));
            Assert.That(points.GetAbsCoordinate(1, 7.5), Is.EqualTo(new Vec3D(512355.0, 6712345.2, 7.5)));

            var contour = (MxContourString)model[1];
            Assert.That(contour.IsClosed, Is.True);
            Assert.That(contour.GetCoordinate(2), Is.EqualTo(new Vec3D(512350.0, 6712350.0, 100.0)));

            // MC20's record 41 starts in one data chunk and ends in the next; record 20 is a break.
            var master = (MxMasterString)model[3];
            Assert.That(master.RecordCount, Is.EqualTo(45));
            Assert.That(master[41].Vector, Is.EqualTo(new Vec3D(512441.0, 6712420.5, 30.0 + 0.1 * 41)));
            Assert.That(master[44].Chainage, Is.EqualTo(44.0));
            Assert.That(master.DiscontinuityCount, Is.EqualTo(1));
            Assert.That(master.GetDisconSegmentPoints().Select(s => s.Count), Is.EqualTo(new[] { 21, 24 }));

            // Optimized reading shares the two vertices both triangles use.
            var triangulation = (MxTriangulation)model[4];
            Assert.That(triangulation.Faces.Count, Is.EqualTo(2));
            Assert.That(triangulation.Points.Count, Is.EqualTo(4));
            Assert.That(triangulation.Faces[1].GroupCode, Is.EqualTo("ROAD"));

            foreach (var index in new[] { 0, 1, 2, 3, 4 })
                Assert.That(model[index].CanBuild(MxBuildTarget.Vesper), Is.True, model[index].Name);
            Assert.That(model[0].CanBuild((MxBuildTarget)99), Is.False);
            Assert.That(model[0].CannotBuildReason, Is.EqualTo("Unknown build target"));

            // BAD1's data chunk lies past the end of the file.
            Assert.That(model[7].IsValidRead, Is.False);

            var empty = reader.Data.GetModel("EMPTY");
            Assert.That(empty.IsValid, Is.False);
            Assert.That(empty.ErrorCondition, Is.EqualTo("Model has no elements"));
        }

        [Test]
        public void KeepsDuplicatesAndSkipsDataWhenAsked()
        {
            using (var reader = new MxReader { FileName = SamplePath, KeepDataInMemory = false, IgnoreDuplicateStrings = false })
            {
                reader.ReadContent();
                var model = reader.Data[0];
                Assert.That(model.ElementCount, Is.EqualTo(9));
                Assert.That(model[0].RecordCount, Is.EqualTo(0));
                Assert.That(model[7].SubReference, Is.EqualTo("DUP"));
            }
        }

        [Test]
        public void FileThatIsNotMxRaisesMxException()
        {
            var path = Path.Combine(Path.GetTempPath(), "not-mx-" + System.Guid.NewGuid() + ".mx");
            File.WriteAllBytes(path, new byte[4032]);
            try
            {
                var converter = new Converter();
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
