/*
 * Tests VesperTriangleMesh.FromSurfacePoints on a flat array of triangle corners, nine numbers per
 * triangle. It merges duplicate corners into shared vertices, shifts them by an x, y offset and
 * reverses clockwise triangles. The longer overload also builds texture vertices and faces, and a
 * negative material id reverses every face.
 */
using System.Collections.Generic;
using Autodesk.CALNORO.Data.Vesper;
using Ignytion.Math.Core;
using NUnit.Framework;

namespace Autodesk.CALNORO.Data.Vesper.Tests
{
    [TestFixture]
    public class VesperTriangleMeshTests
    {
        // Two triangles sharing the edge (10,0)-(0,10): the first counter-clockwise, the second clockwise.
        private static readonly double[] Soup =
        {
            0, 0, 1,   10, 0, 2,   0, 10, 3,
            10, 0, 2,  0, 10, 3,   10, 10, 4,
        };

        [Test]
        public void FromSurfacePoints_MergesVerticesShiftsAndMakesFacesCounterClockwise()
        {
            var mesh = new VesperTriangleMesh();
            // Material 3 with a shift of (100, 200); the six corners collapse to four vertices.
            int vertexCount = mesh.FromSurfacePoints(Soup, 3, 100, 200);

            Assert.That(vertexCount, Is.EqualTo(4));
            Assert.That(mesh.Vertices, Is.EqualTo(new[] { new Vec3D(100, 200, 1), new Vec3D(110, 200, 2), new Vec3D(100, 210, 3), new Vec3D(110, 210, 4) }));
            // The second triangle (10,0), (0,10), (10,10) has corners 1, 2, 3 and is clockwise, so
            // it is stored as 3, 2, 1.
            Assert.That(Corners(mesh.Faces), Is.EqualTo(new[] { new[] { 0, 1, 2, 3 }, new[] { 3, 2, 1, 3 } }));
            Assert.That(mesh.TextureVertices, Is.Empty);
        }

        [Test]
        public void FromSurfacePoints_WithRepeat_MakesTextureFacesAndNegativeMaterialFlips()
        {
            var mesh = new VesperTriangleMesh();
            // Material 2, u repeat -1, v repeat 5, no shift. A corner at y = 10 gets v = 10 / 5 =
            // 2, and x from 0 to 10 maps to u from 0 to 1.
            mesh.FromSurfacePoints(Soup, 2, -1, 5, 0, 0);

            // Negative u repeat: 0..1 across the extent; positive v repeat: world units / 5.
            Assert.That(mesh.TextureVertices, Is.EqualTo(new[] { new Vec3D(0, 0, 0), new Vec3D(1, 0, 0), new Vec3D(0, 2, 0), new Vec3D(1, 2, 0) }));
            Assert.That(Corners(mesh.Faces), Is.EqualTo(new[] { new[] { 0, 1, 2, 2 }, new[] { 3, 2, 1, 2 } }));
            // Texture faces follow the same corner reordering as the geometry faces.
            Assert.That(mesh.TextureFaces[1].IndexA, Is.EqualTo(3));

            var flipped = new VesperTriangleMesh();
            flipped.FromSurfacePoints(Soup, -2, -1, 5, 0, 0);
            // Material -2 reverses both faces relative to the positive case and stores the
            // material as 2.
            Assert.That(Corners(flipped.Faces), Is.EqualTo(new[] { new[] { 2, 1, 0, 2 }, new[] { 1, 2, 3, 2 } }));
        }

        [Test]
        public void FromSurfacePoints_KeepsPointsWhoseDigitsJoinAlike()
        {
            // (1, 23, 4) and (12, 3, 4) give the same digits when joined, as do u,v (1, 23) and (12, 3).
            var soup = new double[] { 1, 23, 4,   12, 3, 4,   5, 50, 4 };
            var mesh = new VesperTriangleMesh();
            // All three points are kept, so the merge key tells (1, 23) apart from (12, 3).
            Assert.That(mesh.FromSurfacePoints(soup, 1, 0, 0), Is.EqualTo(3));

            var textured = new VesperTriangleMesh();
            textured.FromSurfacePoints(soup, 1, 1, 1, 0, 0);
            Assert.That(textured.Vertices.Count, Is.EqualTo(3));
            Assert.That(textured.TextureVertices.Count, Is.EqualTo(3));
        }

        private static List<int[]> Corners(IList<VesperTriangleFace> faces)
        {
            var list = new List<int[]>();
            foreach (var f in faces) list.Add(new[] { f.IndexA, f.IndexB, f.IndexC, f.MaterialId });
            return list;
        }
    }
}
