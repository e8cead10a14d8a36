/*
 * Round-trip and failure tests for Vesper files. A tree of elements is written to a fresh
 * temporary directory, then read back in two stages: Scan reads the header and element index, and
 * ReadSelected loads the content of only the elements marked IsSelected. The tests cover both
 * precision modes, an element type the reader has no class for (kept as raw bytes with its
 * children still parsed), the nested exception messages raised for a bad header or a truncated
 * file, and the length prefix written by source elements. SetUp and TearDown give each test its
 * own directory and remove it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.CALNORO.Data.Vesper;
using Ignytion.Math.Core;
using NUnit.Framework;

namespace Autodesk.CALNORO.Data.Vesper.Tests
{
    [TestFixture]
    public class VesperDataTests
    {
        /// <summary>
        /// Unique for each test; created in SetUp and deleted recursively in TearDown.
        /// </summary>
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            // The "N" format gives 32 hex digits without hyphens, so repeated or concurrent runs
            // never share a folder.
            _dir = Path.Combine(Path.GetTempPath(), "vesper-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown()
        {
            // The recursive delete removes every file a test wrote; a file still held open would
            // make it throw.
            Directory.Delete(_dir, true);
        }

        /// <summary>An element of a type the reader has no class for, with a payload and one child.</summary>
        private class ForeignElement : VesperElement
        {
            /// <summary>
            /// External is the type the reader has no class for; the test expects such an element
            /// to come back as a VesperUndefinedElement.
            /// </summary>
            public override VesperElementType ElementType { get { return VesperElementType.External; } }

            /// <summary>
            /// Children are written after the payload and before WriteChunkLength, inside this
            /// chunk, so the reader finds them as its children. WriteChunkLength is given the
            /// position returned by WriteChunkHead.
            /// </summary>
            public override void Write(BinaryWriter bw, bool doublePrecision)
            {
                long head = VesperFormat.WriteChunkHead(bw, doublePrecision);
                bw.Write(new byte[] { 1, 2, 3, 4, 5 });
                foreach (var child in Elements) child.Write(bw, doublePrecision);
                VesperFormat.WriteChunkLength(bw, doublePrecision, head);
                FilePosition = head;
            }
        }

        /// <summary>
        /// Six top-level elements, three of which (shape, points, group) carry one child tag each,
        /// giving the nine index entries the write and scan assertions count.
        /// </summary>
        private static VesperData BuildTree(bool doublePrecision)
        {
            // Data version 3 is checked again after Scan.
            var data = new VesperData(3, doublePrecision);

            var source = new VesperInfoXmlSource("site.xml", "/data") { ProjectName = "P", AppName = "App", LinearUnit = 2 };
            data.Elements.Add(source);
            data.Elements.Add(new VesperInfoSceneShift(-1000, -2000) { ShiftZ = 5 });

            var shape = new VesperShape { Name = "Kerb" };
            var spline = new VesperSpline(true);
            // A knot built from a single point reads back with that point in all three slots.
            spline.Knots.Add(new VesperSplineKnot(new Vec3D(1, 2, 3)));
            // Read back as KnotType 2 and LineType 1, with the three points in the order set
            // below.
            var knot = new VesperSplineKnot(2, 1);
            knot.Points[0] = new Vec3D(4, 5, 6);
            knot.Points[1] = new Vec3D(3.5, 5, 6);
            knot.Points[2] = new Vec3D(4.5, 5, 6);
            spline.Knots.Add(knot);
            shape.Splines.Add(spline);
            shape.AddElement(new VesperTagXmlElementInfo { Name = "Kerb", XmlElementType = 4, WireColorRed = 255, FeatureNames = new[] { "a" }, FeatureCodes = new[] { "b" } });
            data.Elements.Add(shape);

            var points = new VesperPoints3D();
            points.Points.Add(new Vec3D(10, 20, 30));
            points.Points.Add(new Vec3D(11, 21, 31.5));
            // Read back with Name "P1" and ModelName "M", so the fourth argument is the model
            // name.
            points.AddElement(new VesperTagMxElementInfo("P1", "", "MXPointString", "M", 1, 2, 3, "today"));
            data.Elements.Add(points);

            var mesh = new VesperTriangleMesh { Name = "Ground" };
            mesh.Vertices.Add(new Vec3D(0, 0, 1));
            mesh.Vertices.Add(new Vec3D(1, 0, 2));
            mesh.Vertices.Add(new Vec3D(0, 1, 3));
            // Corner indices 0, 1, 2 into the vertices above, with material 7.
            mesh.Faces.Add(new VesperTriangleFace(0, 1, 2, 7));
            data.Elements.Add(mesh);

            var group = new VesperCivil3DPointGroup();
            // Read back as Point {1, 2, 3, 0.5}, Name "PT1", RawDescription "desc" and Number 42.
            group.Points.Add(new VesperCivil3DPoint(1, 2, 3, 0.5, "PT1", "desc", 42));
            var profile = new VesperTagCivil3DProfile("Prof", 1, 0, 100, 100, 0);
            // The arguments read back as Station 50, AlignmentRadius 200, AlignmentBearing 1.5,
            // AlignmentSubEntityType 1, IsAlignmentSubEntityStartOrEnd true, ProfileRadius 300,
            // ProfileGrade 0.02, ProfileEntityType 2 and IsProfileEntityStartOrEnd false.
            profile.Points.Add(new VesperProfilePointData(new Vec3D(1, 1, 1), 50, 200, 1.5, 1, true, 300, 0.02, 2, false));
            group.AddElement(profile);
            data.Elements.Add(group);

            return data;
        }

        /// <summary>
        /// The two cases cover both precisions; the scanned header must report the one that was
        /// written.
        /// </summary>
        [TestCase(true)]
        [TestCase(false)]
        public void Write_ScanAndReadSelected_GiveTheTreeBack(bool doublePrecision)
        {
            string file = Path.Combine(_dir, "tree.vsp");
            var written = BuildTree(doublePrecision);
            var writeEvents = new List<VesperElementType>();
            int indexEvents = 0;
            // OnWrite fires once per top-level element in list order, while OnWriteIndex also
            // fires for child elements.
            written.OnWrite += (s, e) => writeEvents.Add(e.Element.ElementType);
            written.OnWriteIndex += (s, e) => indexEvents++;
            written.Write(file);

            Assert.That(writeEvents, Is.EqualTo(written.Elements.Select(x => x.ElementType).ToList()));
            Assert.That(indexEvents, Is.EqualTo(9)); // 6 top-level elements and 3 children

            var read = new VesperData();
            var scanned = new List<string>();
            read.OnReadIndex += (s, e) => scanned.Add(e.ElementType);
            // Scan fills the element list from the index without loading content; that waits for
            // ReadSelected.
            read.Scan(file);

            Assert.That(read.DataVersion, Is.EqualTo(3));
            Assert.That(read.DoublePrecision, Is.EqualTo(doublePrecision));
            Assert.That(scanned, Is.EqualTo(new[] { "InfoXmlSource", "InfoSceneShift", "Shape", "TagXmlElementInfo", "Points3D", "TagMxElementInfo", "TriangleMesh", "Civil3DPointGroup", "TagCivil3DProfile" }));
            // With false only top-level elements are searched, and a miss gives null rather than
            // an empty list; true also searches children, where the MX tag lives.
            Assert.That(read.GetElements(VesperElementType.TagMxElementInfo, false), Is.Null);
            Assert.That(read.GetElements(VesperElementType.TagMxElementInfo, true), Has.Count.EqualTo(1));

            int readEvents = 0;
            read.OnRead += (s, e) => readEvents++;
            // ReadSelected loads only elements marked IsSelected, so every one is marked first.
            // OnRead then fires 6 times, once per top-level element.
            foreach (var element in read.Elements) element.IsSelected = true;
            read.ReadSelected();
            Assert.That(readEvents, Is.EqualTo(6));

            var source = (VesperInfoXmlSource)read.Elements[0];
            Assert.That(new[] { source.FileName, source.FilePath, source.ProjectName, source.AppName }, Is.EqualTo(new[] { "site.xml", "/data", "P", "App" }));
            Assert.That(source.LinearUnit, Is.EqualTo(2));

            var shift = (VesperInfoSceneShift)read.Elements[1];
            Assert.That(new[] { shift.ShiftX, shift.ShiftY, shift.ShiftZ }, Is.EqualTo(new[] { -1000.0, -2000.0, 5.0 }));

            var shape = (VesperShape)read.Elements[2];
            Assert.That(shape.Name, Is.EqualTo("Kerb"));
            Assert.That(shape.Splines[0].IsClosed, Is.True);
            // The single-point knot written in BuildTree holds that point three times.
            Assert.That(shape.Splines[0].Knots[0].Points, Is.EqualTo(new[] { new Vec3D(1, 2, 3), new Vec3D(1, 2, 3), new Vec3D(1, 2, 3) }));
            Assert.That(shape.Splines[0].Knots[1].KnotType, Is.EqualTo(2));
            Assert.That(shape.Splines[0].Knots[1].LineType, Is.EqualTo(1));
            Assert.That(shape.Splines[0].Knots[1].Points, Is.EqualTo(new[] { new Vec3D(4, 5, 6), new Vec3D(3.5, 5, 6), new Vec3D(4.5, 5, 6) }));
            var xmlTag = (VesperTagXmlElementInfo)shape.Elements[0];
            Assert.That(xmlTag.Name, Is.EqualTo("Kerb"));
            Assert.That(xmlTag.WireColorRed, Is.EqualTo(255));
            Assert.That(xmlTag.FeatureCodes, Is.EqualTo(new[] { "b" }));

            var points = (VesperPoints3D)read.Elements[3];
            Assert.That(points.Points, Is.EqualTo(new[] { new Vec3D(10, 20, 30), new Vec3D(11, 21, 31.5) }));
            var mxTag = (VesperTagMxElementInfo)points.Elements[0];
            Assert.That(mxTag.Name, Is.EqualTo("P1"));
            Assert.That(mxTag.ModelName, Is.EqualTo("M"));

            var mesh = (VesperTriangleMesh)read.Elements[4];
            Assert.That(mesh.Name, Is.EqualTo("Ground"));
            Assert.That(mesh.Vertices, Is.EqualTo(new[] { new Vec3D(0, 0, 1), new Vec3D(1, 0, 2), new Vec3D(0, 1, 3) }));
            Assert.That(new[] { mesh.Faces[0].IndexA, mesh.Faces[0].IndexB, mesh.Faces[0].IndexC, mesh.Faces[0].MaterialId }, Is.EqualTo(new[] { 0, 1, 2, 7 }));

            var group = (VesperCivil3DPointGroup)read.Elements[5];
            Assert.That(group.Points[0].Point, Is.EqualTo(new[] { 1.0, 2.0, 3.0, 0.5 }));
            Assert.That(new[] { group.Points[0].Name, group.Points[0].RawDescription }, Is.EqualTo(new[] { "PT1", "desc" }));
            Assert.That(group.Points[0].Number, Is.EqualTo(42));
            var profilePoint = ((VesperTagCivil3DProfile)group.Elements[0]).Points.Single();
            Assert.That(profilePoint.Coordinate, Is.EqualTo(new Vec3D(1, 1, 1)));
            Assert.That(new[] { profilePoint.Station, profilePoint.AlignmentRadius, profilePoint.AlignmentBearing, profilePoint.ProfileRadius, profilePoint.ProfileGrade },
                Is.EqualTo(new[] { 50, 200, 1.5, 300, 0.02 }).Within(1e-6));
            Assert.That(new[] { profilePoint.AlignmentSubEntityType, profilePoint.ProfileEntityType }, Is.EqualTo(new[] { 1, 2 }));
            Assert.That(profilePoint.IsAlignmentSubEntityStartOrEnd, Is.True);
            Assert.That(profilePoint.IsProfileEntityStartOrEnd, Is.False);
        }

        /// <summary>
        /// An element of an unknown type becomes a VesperUndefinedElement holding its payload
        /// bytes, while its children are still parsed as normal elements. The reader then continues
        /// with the next top-level chunk.
        /// </summary>
        [Test]
        public void UnknownElementType_IsKeptAsRawBytes_AndItsChildrenAreRead()
        {
            string file = Path.Combine(_dir, "foreign.vsp");
            var data = new VesperData();
            var foreign = new ForeignElement();
            var child = new VesperPoints3D();
            child.Points.Add(new Vec3D(7, 8, 9));
            foreign.AddElement(child);
            data.Elements.Add(foreign);
            // A sibling after the foreign chunk proves the reader moves past the unknown payload
            // correctly.
            data.Elements.Add(new VesperInfoSceneShift(1, 2));
            data.Write(file);

            var read = new VesperData();
            read.Scan(file);
            foreach (var element in read.Elements) element.IsSelected = true;
            read.ReadSelected();

            var undefined = read.Elements[0] as VesperUndefinedElement;
            Assert.That(undefined, Is.Not.Null);
            Assert.That(undefined.RawData, Is.EqualTo(new byte[] { 1, 2, 3, 4, 5 }));
            Assert.That(((VesperPoints3D)undefined.Elements[0]).Points, Is.EqualTo(new[] { new Vec3D(7, 8, 9) }));
            Assert.That(((VesperInfoSceneShift)read.Elements[1]).ShiftY, Is.EqualTo(2));

            // Written back unchanged, it reads again the same.
            string copy = Path.Combine(_dir, "copy.vsp");
            // Writing a VesperUndefinedElement puts its raw bytes back, so a second read yields
            // the same payload.
            read.Write(copy);
            var again = new VesperData();
            again.Scan(copy);
            // Only the first element is selected, so ReadSelected loads just the undefined
            // element.
            again.Elements[0].IsSelected = true;
            again.ReadSelected();
            Assert.That(((VesperUndefinedElement)again.Elements[0]).RawData, Is.EqualTo(new byte[] { 1, 2, 3, 4, 5 }));
        }

        /// <summary>
        /// A file without a Vesper header fails in Scan. The outer exception carries reason FileIO,
        /// and the header messages appear somewhere in its InnerException chain.
        /// </summary>
        [Test]
        public void Scan_NotAVesperFile_ThrowsWithTheHeaderText()
        {
            string file = Path.Combine(_dir, "bad.vsp");
            File.WriteAllText(file, "NOTVESPER and some more text to read");

            var ex = Assert.Throws<VesperException>(() => new VesperData().Scan(file));
            Assert.That(ex.Reason, Is.EqualTo(VesperExceptionReason.FileIO));
            Assert.That(ex.Message, Is.EqualTo("Error accessing file for reading."));
            var messages = new List<string>();
            // The whole chain is collected, so the test does not depend on how deeply each message
            // is nested.
            for (Exception e = ex; e != null; e = e.InnerException) messages.Add(e.Message);
            Assert.That(messages, Does.Contain("Error reading file header."));
            // The apostrophe in this message is the character U+02BC, not the ASCII one, so the
            // comparison must use it exactly.
            Assert.That(messages, Does.Contain("A file was not able to be loaded since it doesnʼt contain a valid Vesper header."));
        }

        /// <summary>
        /// Scan runs on the intact file, so the index still lists the mesh. The file is then cut 20
        /// bytes into the mesh chunk, and ReadSelected hits end of stream there. The result is an
        /// EndOfStreamException wrapped in "Error reading TriangleMesh.", which is wrapped in turn
        /// by the file error.
        /// </summary>
        [Test]
        public void ReadSelected_FileCutShort_ThrowsWithTheElementText()
        {
            string file = Path.Combine(_dir, "cut.vsp");
            var data = BuildTree(true);
            data.Write(file);
            var read = new VesperData();
            read.Scan(file);
            foreach (var element in read.Elements) element.IsSelected = true;

            var mesh = read.Elements[4];
            // Elements before the mesh stay whole, so the failure is raised inside the mesh read
            // and not earlier.
            File.WriteAllBytes(file, File.ReadAllBytes(file).Take((int)mesh.FilePosition + 20).ToArray());

            var ex = Assert.Throws<VesperException>(() => read.ReadSelected());
            Assert.That(ex.Message, Is.EqualTo("Error accessing file for reading."));
            Assert.That(ex.InnerException.Message, Is.EqualTo("Error reading TriangleMesh."));
            Assert.That(ex.InnerException.InnerException, Is.InstanceOf<EndOfStreamException>());
        }

        /// <summary>
        /// For each source element type and each precision, the first 8 bytes (double precision) or
        /// 4 bytes (single precision) hold the length of everything after them, the child element
        /// included.
        /// </summary>
        [Test]
        public void SourceElementsStoreTheirChunkLength()
        {
            foreach (var doublePrecision in new[] { true, false })
            {
                foreach (VesperElement source in new VesperElement[] { new VesperInfoXmlSource("site.xml", "/data"), new VesperInfoTwelveDSource("site.12da", "/data") })
                {
                    // The child is added so that the stored length must cover the nested elements
                    // as well as the element's own fields.
                    source.Elements.Add(new VesperInfoSceneShift(-1000, -2000));
                    var stream = new MemoryStream();
                    source.Write(new BinaryWriter(stream), doublePrecision);
                    var lengthSize = doublePrecision ? 8 : 4;
                    stream.Position = 0;
                    var reader = new BinaryReader(stream);
                    // The element type is given as the assertion message, so a failure names which
                    // source element broke.
                    Assert.That(doublePrecision ? reader.ReadInt64() : reader.ReadInt32(), Is.EqualTo(stream.Length - lengthSize), source.ElementType.ToString());
                }
            }
        }
    }
}
