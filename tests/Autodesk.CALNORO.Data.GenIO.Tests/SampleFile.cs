/*
 * Builds a GENIO text file in memory and writes it as ASCII. Each element object renders its own
 * records through GetOutputChunk, and Write joins these chunks with literal MODEL, GENIO, 999,
 * HALGN and FINISH lines in a fixed order. Every element is fully populated before its chunk is
 * taken. The horizontal alignment's profile is never appended on its own; it reaches the file only
 * through the alignment it is attached to. SamplePath points at the copy next to the test
 * assembly, while Write accepts any target path.
 */
using System.IO;
using System.Text;
using Autodesk.CALNORO.Data.GenIO;
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO.Tests
{
    /// <summary>
    /// Writes the sample GENIO file (Data/sample.gen) with 016's own writers: model SURVEY with a
    /// point string, a closed feature string and a two-triangle triangulation; model ROAD with a
    /// horizontal alignment and its profile (outside any GENIO section).
    /// </summary>
    public static class SampleFile
    {
        /// <summary>
        /// Resolves Data/sample.gen beside the built test assembly rather than in the source tree,
        /// so readers use the copy in the output folder.
        /// </summary>
        public static string SamplePath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(SampleFile).Assembly.Location), "Data", "sample.gen"); }
        }

        public static void Write(string path)
        {
            // The third record's -999 height is the case the converter test expects to be replaced
            // by its DefaultZ of 7.5.
            var points = new GenioPointString(new OptionString("080,P001,MXP,7=7703", 0, 0)) { OutputUpperCase = true };
            points.AddRecord(new Vec3D(1000.5, 2000.25, 10));
            points.AddRecord(new Vec3D(1001.5, 2001.25, 11));
            points.AddRecord(new Vec3D(1002, 2003, -999));

            // The fifth record repeats the first, so the string ends where it starts; the
            // converter test expects one closed spline of four knots.
            var kerb = new GenioFeatureString(new OptionString("080,F001,,7=7703", 0, 0)) { OutputUpperCase = true };
            kerb.AddRecord(new Vec3D(1000, 2000, 5));
            kerb.AddRecord(new Vec3D(1010, 2000, 5));
            kerb.AddRecord(new Vec3D(1010, 2010, 6));
            kerb.AddRecord(new Vec3D(1000, 2010, 6));
            kerb.AddRecord(new Vec3D(1000, 2000, 5));

            // Faces added below refer to these four points by zero-based index in the order they
            // are added.
            var tin = new GenioTriangulation(new OptionTriangulation("090,T001,TRIN,7709,2,", 0, 0));
            tin.AddPoint(new Vec3D(1000, 2000, 1));
            tin.AddPoint(new Vec3D(1010, 2000, 2));
            tin.AddPoint(new Vec3D(1010, 2010, 3));
            tin.AddPoint(new Vec3D(1000, 2010, 4));
            // The group codes matter downstream: the converter test maps "^RD" to material 5, so
            // RD01 gets 5 and GR01 falls back to the default material 1.
            tin.AddFace(new GenioTriangulationFace("GR01", 0, 1, 2));
            // Clockwise in the file; readers turn it counter-clockwise.
            tin.AddFace(new GenioTriangulationFace("RD01", 0, 3, 2));

            // The label MC00 is shared with the profile below.
            var road = new GenioHorizontalAlignment { Label = "MC00", StationInterval = 10, StationIntervalSpirals = 5, IsMetric = true, OutputUpperCase = true };
            road.AddRecord(new GenioHorizontalAlignmentEntityTangent
            {
                ConstraintType = GenioHorizontalAlignmentEntityConstraintType.Fixed,
                TangentConstraintType = GenioHorizontalAlignmentEntityTangentConstraintType.TwoPoints,
                PassThroughPoint1 = new Vec3D(1000, 2000, 0),
                PassThroughPoint2 = new Vec3D(1100, 2000, 0),
            });
            // Chainage 0..100 matches the station range of the single tangent added to the
            // profile.
            var profile = new GenioVerticalAlignment { Label = "MC00", ModelName = "ROAD", Chainage = new Vec2D(0, 100) };
            profile.AddRecord(new GenioVerticalAlignmentEntityTangent
            {
                Station = new Vec2D(0, 100),
                Elevation = new Vec2D(10, 12),
            });
            // The profile gets no chunk of its own below, so it can only reach the file through
            // road.GetOutputChunk.
            road.Profiles.Add(profile);

            var text = new StringBuilder();
            // Lines end in CRLF throughout, matching the element chunks that follow.
            text.Append("MODEL,SURVEY\r\nGENIO\r\n");
            // Only the first chunk is requested with true; every later chunk passes false.
            text.Append(points.GetOutputChunk(true));
            text.Append(kerb.GetOutputChunk(false));
            text.Append(tin.GetOutputChunk(false));
            // The 999 line ends the SURVEY GENIO section before the ROAD model and its HALGN
            // section begin.
            text.Append("999\r\nMODEL,ROAD\r\nHALGN\r\n");
            text.Append(road.GetOutputChunk(false));
            text.Append("FINISH\r\n");
            // Encoding.ASCII turns any non-ASCII character into '?', so every text written here
            // must stay within ASCII.
            File.WriteAllText(path, text.ToString(), Encoding.ASCII);
        }
    }
}
