/*
 * Exercises the geometry operators one family per test: mesh building and counts, splitting quads
 * into triangles, welding and slicing, ray tracing against a scene, face, vertex and edge lookups
 * with octree queries, spline sampling, seeded randomness and noise, and argument errors. Each
 * test builds its own inputs. `Box()` returns a fresh triangulated cube built from the shared
 * read-only `UnitBox`, so tests that change a mesh do not affect each other. The expected numbers
 * follow from that cube's size and from small hand-built meshes.
 */
using System;
using System.Linq;

using Autodesk.Geometry3D;
using Autodesk.Sequences;
using Microsoft.Xna.Framework;
using NUnit.Framework;
using ViperEngine;
using static Autodesk.ViperGeometry3D.ViperGeometryOps;

namespace Autodesk.ViperGeometry3D.Tests
{
    /// <summary>One test per operator family of ViperGeometryOps, through the operators.</summary>
    [TestFixture]
    public class GeometryOperatorTests
    {
        /// <summary>
        /// The box spans -1 to 1 on every axis. Each side is 2 long, each face has area 4, the
        /// total surface is 24, and the centre is the origin.
        /// </summary>
        private static readonly BoundingBox UnitBox = new BoundingBox(new Vector3(-1), new Vector3(1));

        private static TriMesh Box()
        {
            // A box quad mesh triangulated this way gives the 8 corners and 12 triangles that the
            // first test asserts.
            return QuadMeshOps.Triangulate(QuadMeshOps.BoxQuadMesh(UnitBox));
        }

        [Test]
        public void BoxAndSphereMeshes()
        {
            var box = Box();
            Assert.AreEqual(8, TriMeshOps.Mesh_Vertex_Count(box));
            Assert.AreEqual(12, TriMeshOps.FaceCount(box));
            // Every face points away from the centre.
            Assert.That(TriMeshOps.MeshFaces(box).All(f => Vector3.Dot(FaceOps.FaceNormal(f), FaceOps.FaceMidpoint(f)) > 0));
            // Six square faces of 2 x 2 give 6 x 4 = 24.
            Assert.AreEqual(24f, TriMeshOps.MeshFaces(box).Sum(FaceOps.FaceArea), 1e-4f);

            // The sphere has radius 2, and the expected counts are products of the two division
            // arguments. Every vertex must lie at distance 2 from the origin.
            var sphere = TriMeshOps.SphereTriMesh(2f, 8, 4);
            Assert.AreEqual(8 * 5, TriMeshOps.Mesh_Vertex_Count(sphere));
            Assert.AreEqual(8 * 4 * 2, TriMeshOps.FaceCount(sphere));
            Assert.That(TriMeshOps.MeshVertices(sphere).All(v => Math.Abs(v.Length() - 2f) < 1e-4f));
        }

        [Test]
        public void QuadMeshToTriangles()
        {
            // A 3 x 4 grid of points gives 2 x 3 quads, each split into two triangles.
            var points = ImmutableArray.Range(12).Select(i => new Vector3(i % 4, i / 4, 0)).ToIArray();
            // The 12 points form 3 rows of 4, which gives (3 - 1) x (4 - 1) = 6 quads.
            var quads = QuadMeshOps.QuadMeshStrip(points, 3, false, false);
            Assert.AreEqual(6, QuadMeshOps.QuadMeshFaces(quads).Count);
            var mesh = QuadMeshOps.Triangulate(quads);
            Assert.AreEqual(12, TriMeshOps.FaceCount(mesh));
            // Each quad is a unit square, so the six of them sum to an area of 6.
            Assert.AreEqual(6f, TriMeshOps.MeshFaces(mesh).Sum(FaceOps.FaceArea), 1e-5f);
            // The first quad has corners 0, 1, 5 and 4, which are (0,0), (1,0), (1,1) and (0,1).
            // It is split along the 0-5 diagonal into triangles 0,1,5 and 0,5,4.
            CollectionAssert.AreEqual(new[] { 0, 1, 5, 0, 5, 4 }, TriMeshOps.MeshIndices(mesh).Take(6));
        }

        [Test]
        public void WeldAndSliceMesh()
        {
            // Two triangles given as six separate vertices, two pairs of them nearly equal.
            var vertices = ImmutableArray.Create(
                new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0),
                new Vector3(1.001f, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1.001f, 0));
            var loose = TriMeshOps.CreateMeshFromVertices(vertices);
            // No vertex is shared, so the two triangles are separate elements.
            Assert.AreEqual(2, TriMeshOps.MeshElements(loose).Count);
            // A tolerance of 0.01 exceeds the 0.001 gaps, so vertex 3 merges with 1 and vertex 5
            // with 2. That leaves 6 - 2 = 4 vertices, and the two faces now share an edge, so they
            // form one element.
            var welded = TriMeshOps.WeldMesh(0.01f, loose);
            Assert.AreEqual(4, TriMeshOps.Mesh_Vertex_Count(welded));
            Assert.AreEqual(2, TriMeshOps.FaceCount(welded));
            Assert.AreEqual(1, TriMeshOps.MeshElements(welded).Count);
            // A tolerance of 0.0001 is below the 0.001 gaps, so nothing merges.
            Assert.AreEqual(6, TriMeshOps.Mesh_Vertex_Count(TriMeshOps.WeldMesh(0.0001f, loose)));

            // An XNA plane holds the points where dot(normal, p) + d = 0. Here that is z = 0.5, a
            // quarter of the way down from the top face at z = 1.
            var halves = TriMeshOps.SliceMesh(Box(), new Plane(Vector3.UnitZ, -0.5f));
            Assert.AreEqual(2, halves.Count);
            Assert.That(TriMeshOps.MeshVertices(halves[0]).All(v => v.Z >= 0.5f - 1e-5f));
            Assert.That(TriMeshOps.MeshVertices(halves[1]).All(v => v.Z <= 0.5f + 1e-5f));
            // The side walls are cut at a quarter of their height: areas 2 x 4 x 0.5 + 4 and 2 x 4 x 1.5 + 4.
            Assert.AreEqual(8f, TriMeshOps.MeshFaces(halves[0]).Sum(FaceOps.FaceArea), 1e-4f);
            // The two areas, 8 and 16, add up to the box's 24, so the slice adds no cap faces at
            // the cut.
            Assert.AreEqual(16f, TriMeshOps.MeshFaces(halves[1]).Sum(FaceOps.FaceArea), 1e-4f);
            // A plane that misses the mesh gives no pieces.
            Assert.AreEqual(0, TriMeshOps.SliceMesh(Box(), new Plane(Vector3.UnitZ, -5f)).Count);
        }

        [Test]
        public void RayTraceMesh()
        {
            var scene = FaceRayIntersectionOps.RayTraceScene(true);
            // The tuple's first item is used as an intersection target and its second as the
            // geometry id that later calls take.
            var added = FaceRayIntersectionOps.RayTraceAddGeometry(scene, Box());
            // The ray starts at z = 5 and points down inside the box's x and y range. It meets the
            // top face at z = 1 after 4 units and the bottom face at z = -1 after 6 units.
            var ray = new Ray(new Vector3(0.5f, 0.25f, 5f), -Vector3.UnitZ);

            var hit = FaceRayIntersectionOps.RayTraceFaceIntersection(added.Item1, ray);
            Assert.IsTrue(FaceRayIntersectionOps.RayTraceHit(hit));
            Assert.AreEqual(4f, FaceRayIntersectionOps.RayTraceDistance(hit), 1e-5f);
            Assert.AreEqual(added.Item2, FaceRayIntersectionOps.RayTraceGeometryId(hit));
            Assert.AreEqual(Vector3.UnitZ, FaceRayIntersectionOps.RayTraceNormal(hit));
            Assert.That(Vector3.Distance(new Vector3(0.5f, 0.25f, 1f), FaceRayIntersectionOps.RayTraceCoordinates(hit)) < 1e-5f);
            // The hit point lies on the top face, which is made of two triangles, and the test
            // accepts either of the first two face ids.
            Assert.That(new[] { 0, 1 }.Contains(FaceRayIntersectionOps.RayTraceFaceId(hit)));

            var all = FaceRayIntersectionOps.RayTraceAllIntersectingFaces(scene, ray);
            // Both crossings come back in order of distance: top face at 4, bottom face at 6.
            CollectionAssert.AreEqual(new[] { 4f, 6f }, all.Select(FaceRayIntersectionOps.RayTraceDistance).ToArray());

            // x = 3 lies outside the box's -1 to 1 range, so the ray misses.
            var miss = FaceRayIntersectionOps.RayTraceFaceIntersection(scene, new Ray(new Vector3(3, 0, 5), -Vector3.UnitZ));
            Assert.IsFalse(FaceRayIntersectionOps.RayTraceHit(miss));
            // This ray starts at z = 2, above the box, and moves away from it, so nothing blocks
            // it.
            Assert.IsFalse(FaceRayIntersectionOps.RayTraceGeometryOccluded(scene, new Ray(Vector3.Zero + new Vector3(0, 0, 2), Vector3.UnitZ)));

            FaceRayIntersectionOps.RayTraceDisableGeometry(scene, added.Item2);
            // A disabled geometry is ignored by occlusion tests until it is enabled again.
            Assert.IsFalse(FaceRayIntersectionOps.RayTraceGeometryOccluded(scene, ray));
            FaceRayIntersectionOps.RayTraceEnableGeometry(scene, added.Item2);
            Assert.IsTrue(FaceRayIntersectionOps.RayTraceGeometryOccluded(scene, ray));
            // The replacement box is shifted down by 2, so its top face is at z = -1, and the
            // distance from z = 5 becomes 6.
            FaceRayIntersectionOps.RayTraceUpdateGeometry(scene, added.Item2, TriMeshOps.Offset_Mesh(Box(), new Vector3(0, 0, -2)));
            Assert.AreEqual(6f, FaceRayIntersectionOps.RayTraceDistance(FaceRayIntersectionOps.RayTraceFaceIntersection(scene, ray)), 1e-5f);
            FaceRayIntersectionOps.RayTraceDeleteGeometry(scene, added.Item2);
            Assert.IsFalse(FaceRayIntersectionOps.RayTraceGeometryOccluded(scene, ray));
        }

        [Test]
        public void FaceVertexAndEdgeQueries()
        {
            // Two triangles sharing the edge 1-2 and a separate third one.
            var mesh = TriMeshOps.CreateMesh(
                ImmutableArray.Create(new Vector3(0, 0, 0), new Vector3(2, 0, 0), new Vector3(0, 2, 0), new Vector3(2, 2, 0),
                    new Vector3(5, 5, 5), new Vector3(6, 5, 5), new Vector3(5, 6, 5)),
                ImmutableArray.Create(0, 1, 2, 1, 3, 2, 4, 5, 6));

            // Face 0 is the right triangle (0,0,0), (2,0,0), (0,2,0). Its area is 2 x 2 / 2 = 2,
            // its corners wind counter-clockwise seen from +Z, and corner 0 is the right angle.
            var face = TriMeshOps.MeshFace(mesh, 0);
            Assert.AreEqual(2f, FaceOps.FaceArea(face), 1e-6f);
            Assert.AreEqual(Vector3.UnitZ, FaceOps.FaceNormal(face));
            Assert.AreEqual(MathHelper.PiOver2, FaceOps.FaceCornerAngle(face, 0), 1e-6f);
            // A point straight above the inside of the face projects down onto it.
            Assert.AreEqual(new Vector3(0.5f, 0.5f, 0), FaceOps.ClosestPointOnFace(face, new Vector3(0.5f, 0.5f, 3)));
            // (3,3,0) lies beyond the edge x + y = 2, and the nearest point on that edge is
            // (1,1,0).
            Assert.AreEqual(new Vector3(1, 1, 0), FaceOps.ClosestPointOnFace(face, new Vector3(3, 3, 0)));

            // Vertex 2 is used by face 0 (0,1,2) and face 1 (1,3,2), at index positions 2 and 5.
            CollectionAssert.AreEqual(new[] { 0, 1 }, TriMeshOps.VertexFaceLookup(mesh, 2));
            CollectionAssert.AreEqual(new[] { 2, 5 }, TriMeshOps.VertexIndexLookup(mesh, 2));
            // Vertex 2 starts edges 2 (face 0) and 5 (face 1) and ends edges 1 and 4.
            CollectionAssert.AreEqual(new[] { 1, 2, 4, 5 }, EdgeOps.VertexEdgeLookup(mesh, 2));
            // Fetching edge 4 and asking for its index gives back 4.
            Assert.AreEqual(4, EdgeOps.EdgeIndex(EdgeOps.GetEdge(mesh, 4)));

            // Faces 0 and 1 share vertices 1 and 2, so they form element 0. Face 2 shares nothing,
            // so it forms element 1.
            CollectionAssert.AreEqual(new[] { 0, 0, 1 }, TriMeshOps.FaceToElementsMapping(mesh));
            var elements = TriMeshOps.MeshElements(mesh);
            Assert.AreEqual(new[] { 4, 3 }, elements.Select(TriMeshOps.Mesh_Vertex_Count).ToArray());
            // An extracted element renumbers its indices from 0.
            CollectionAssert.AreEqual(new[] { 0, 1, 2 }, TriMeshOps.MeshIndices(elements[1]));

            // Removing vertex 3 drops face 1, which uses it. Vertices 4, 5 and 6 become 3, 4 and
            // 5, so the two remaining faces read 0 to 5.
            var filtered = TriMeshOps.FilterVertices(mesh, v => v != 3);
            Assert.AreEqual(2, TriMeshOps.FaceCount(filtered));
            CollectionAssert.AreEqual(new[] { 0, 1, 2, 3, 4, 5 }, TriMeshOps.MeshIndices(filtered));

            // The nearest surface point is the projection onto face 0 at z = 0.
            Assert.AreEqual(new Vector3(0.5f, 0.25f, 0), OctreeOps.ClosestPointOnSurface(mesh, new Vector3(0.5f, 0.25f, 1)));
            var octree = OctreeOps.PointOctree(TriMeshOps.MeshVertices(mesh));
            // From (4,4,4), vertex 4 at (5,5,5) is at squared distance 3, while the next nearest,
            // vertex 3, is at 24.
            Assert.AreEqual(4, OctreeOps.ClosestVertex(octree, new Vector3(4, 4, 4)));
            // From (-1,-1,0), the squared distances are 2, 10 and 10 for vertices 0, 1 and 2,
            // against 18 for vertex 3. The result is sorted because its order is not part of the
            // check.
            CollectionAssert.AreEqual(new[] { 0, 1, 2 }, OctreeOps.ClosestVertices(octree, new Vector3(-1, -1, 0), 3).OrderBy(i => i));
        }

        [Test]
        public void SplineSampledAlongItsLength()
        {
            // An L of two straight segments, 3 and 1 long.
            var spline = SplineShapeOps.CreateSplineFromKnots(
                ImmutableArray.Create(new Vector3(0, 0, 0), new Vector3(3, 0, 0), new Vector3(3, 1, 0)), false);
            // Three knots on an open spline give two segments, 3 and 1 long, for a total of 4.
            Assert.AreEqual(2, SplineShapeOps.SplineSegmentCount(spline));
            Assert.AreEqual(4f, SplineShapeOps.Spline_Length(spline), 1e-5f);
            Assert.IsFalse(SplineShapeOps.Spline_Is_Closed(spline));

            // With `true`, the parameters act as fractions of the total length 4. For example, 0.5
            // maps to 2 along the first segment, and 0.875 maps to 3.5, which is half a unit up
            // the second segment. The expected (2,0,0) for 1.5 matches 0.5, so values past 1 wrap
            // around.
            var points = SplineShapeOps.Points_on_Spline(spline, ImmutableArray.Create(0f, 0.5f, 0.875f, 1f, 1.5f), true);
            var expected = new[] { new Vector3(0, 0, 0), new Vector3(2, 0, 0), new Vector3(3, 0.5f, 0), new Vector3(3, 1, 0), new Vector3(2, 0, 0) };
            for (var i = 0; i < expected.Length; ++i)
                Assert.That(Vector3.Distance(expected[i], points[i]) < 1e-4f, "sample " + i + ": " + points[i]);

            var tangents = SplineShapeOps.Points_and_Tangents_on_Spline(spline, ImmutableArray.Create(0.25f), false, 0.01f, 1, 1);
            // At 0.25, one unit along the first segment, the tangent points along +X.
            Assert.That(Vector3.Distance(Vector3.UnitX, tangents[0].Item2) < 1e-4f);

            // A closed curve: the two elements of an attached pair come apart again.
            var square = SplineShapeOps.CreateSplineFromKnots(
                ImmutableArray.Create(new Vector3(10, 0, 0), new Vector3(11, 0, 0), new Vector3(11, 1, 0), new Vector3(10, 1, 0)), true);
            Assert.IsTrue(SplineShapeOps.Spline_Is_Closed(square));
            // The attached shape keeps the L's 2 segments followed by the closed square's 4, and
            // the mapping records which element each segment belongs to.
            var both = SplineShapeOps.Attach_Splines(spline, square);
            Assert.AreEqual(6, SplineShapeOps.SplineSegmentCount(both));
            CollectionAssert.AreEqual(new[] { 0, 0, 1, 1, 1, 1 }, SplineShapeOps.SplineSegmentsToElementsMapping(both));
            var parts = SplineShapeOps.SplineElements(both);
            // Splitting by element gives back the L, 3 + 1 long, and the square, with a perimeter
            // of 4.
            Assert.AreEqual(new[] { 4f, 4f }, parts.Select(SplineShapeOps.Spline_Length).ToArray());
        }

        [Test]
        public void RandomAndNoiseRepeatForTheSameSeed()
        {
            CollectionAssert.AreEqual(RandomOps.Array_of_Random_Floats(7, 50), RandomOps.Array_of_Random_Floats(7, 50));
            CollectionAssert.AreNotEqual(RandomOps.Array_of_Random_Floats(7, 50), RandomOps.Array_of_Random_Floats(8, 50));
            // With the same seed and range, the single value asked for at 4 equals element 4 of
            // the array, so both draw from the same sequence.
            Assert.AreEqual(RandomOps.Array_of_Random_Integers_in_Range(3, 10, 0, 100)[4], RandomOps.Random_Integer_in_Range(3, 4, 0, 100));
            CollectionAssert.AreEqual(RandomOps.Shuffle_Array(5, ImmutableArray.Range(20)), RandomOps.Shuffle_Array(5, ImmutableArray.Range(20)));
            // A shuffle with a fixed seed repeats exactly and keeps every input value once.
            CollectionAssert.AreEquivalent(Enumerable.Range(0, 20), RandomOps.Shuffle_Array(5, ImmutableArray.Range(20)));

            var p = new Vector3(1.3f, 2.7f, -0.4f);
            Assert.AreEqual(NoiseOps.Noise3(p, -1, 1), NoiseOps.Noise3(p, -1, 1));
            Assert.AreNotEqual(NoiseOps.Noise3(p, -1, 1), NoiseOps.Noise3(p + new Vector3(0.37f), -1, 1));
            var points = RandomOps.Array_of_Random_Vectors_in_Range(1, 20, new Vector3(-10), new Vector3(10));
            CollectionAssert.AreEqual(NoiseOps.Fractional_Brownian_Motion(points, 0.5f, 2f, 4), NoiseOps.Fractional_Brownian_Motion(points, 0.5f, 2f, 4));
            Assert.AreEqual(NoiseOps.Fractal_Cell_Noise(p, 3, 2f), NoiseOps.Fractal_Cell_Noise(p, 3, 2f));
        }

        [Test]
        public void InvalidArgumentRaisesViperInvalidArgumentException()
        {
            // A direction whose squared length overflows single precision normalises to zero, and
            // a ray along it meets the plane neither way round.
            var ex = Assert.Throws<ViperInvalidArgumentException>(() => PlaneOps.Plane(new Ray(Vector3.One, new Vector3(1e20f, 0, 0))));
            // The ray along (1e20, 0, 0) gives a squared length of 1e40, which is above the
            // single-precision maximum, so the construction fails with this message.
            StringAssert.StartsWith("Unable to construct a plane", ex.Message);
            // A direction of (0,0,2) normalises to UnitZ, which becomes the plane normal.
            Assert.AreEqual(Vector3.UnitZ, PlaneOps.PlaneNormal(PlaneOps.Plane(new Ray(new Vector3(0, 0, 3), new Vector3(0, 0, 2)))));
        }
    }
}
