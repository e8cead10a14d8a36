/*
 * Exposes 3D geometry, math, random and noise operations as static methods, grouped into nested
 * classes by the value they work on: vectors, quaternions, matrices, rays, planes, bounding
 * volumes, meshes, faces, splines, octrees and ray-trace scenes. Most methods forward one call to
 * XNA framework types or Autodesk.Geometry3D helpers. Setters return a new value built from the
 * old one. A few methods chain others: Random_Transforms_on_Mesh orients sampled faces through
 * FaceOps.Face_Orientation, which fills rows with MatrixOps.SetMatrixRow. Offset_Mesh and
 * Transform_Mesh go through SetMeshVertices, and the noise methods rescale through MathOps. The
 * static generator in RandomOps is the only field.
 */
using System;
using System.Linq;

using ViperEngine;
using Autodesk.Sequences;
using Microsoft.Xna.Framework;

using Plane = Microsoft.Xna.Framework.Plane;
using Rectangle = Autodesk.Geometry3D.Rectangle;
using Math = System.Math;
using Autodesk.Geometry3D;
using Autodesk.Geometry3D.Resources;

namespace Autodesk.ViperGeometry3D
{
    /// <summary>
    /// The outer class only groups the operation families; every member shown is static, so nothing
    /// here needs an instance.
    /// </summary>
    public class ViperGeometryOps
    {
        public class LineOps
        {
            /// <summary>
            /// Builds the line from a and b in that order; LineA and LineB read the A and B
            /// properties back from any line.
            /// </summary>
            public static Line Line(Vector3 a, Vector3 b)
            {
                return new Autodesk.Geometry3D.Line(a, b);
            }


            public static Vector3 LineA(Autodesk.Geometry3D.Line line)
            {
                return line.A;
            }


            public static Vector3 LineB(Autodesk.Geometry3D.Line line)
            {
                return line.B;
            }
        }

        /// <summary>
        /// Vector3 is a value type, so each operation here returns a new vector and leaves its
        /// arguments as the caller passed them.
        /// </summary>
        public class VectorOps
        {
            public static Vector3 Vector3(float x, float y, float z)
            {
                return new Vector3(x, y, z);
            }

            /// <summary>
            /// Missing components default to zero and extra elements are ignored: [5] gives
            /// (5,0,0), and [1,2,3,4] gives (1,2,3), so any array length is accepted, including an
            /// empty one, which gives the zero vector.
            /// </summary>
            public static Vector3 Vector_from_Array(IArray<float> array)
            {
                var a = array.Count > 0 ? array[0] : 0.0f;
                var b = array.Count > 1 ? array[1] : 0.0f;
                var c = array.Count > 2 ? array[2] : 0.0f;
                return new Vector3(a, b, c);
            }

            /// <summary>
            /// The inverse of Vector_from_Array for three-element input: (1,2,3) becomes [1,2,3],
            /// and feeding that back gives the same vector.
            /// </summary>
            public static IArray<float> Array_from_Vector(Vector3 vector)
            {
                return ImmutableArray.Create(
                    vector.X, vector.Y, vector.Z
                );
            }

            /// <summary>
            /// The unit axes and the all-ones vector come straight from the XNA Vector3 constants,
            /// so they match what the framework uses elsewhere.
            /// </summary>
            public static Vector3 XAxis()
            {
                return Microsoft.Xna.Framework.Vector3.UnitX;
            }

            public static Vector3 YAxis()
            {
                return Microsoft.Xna.Framework.Vector3.UnitY;
            }

            public static Vector3 ZAxis()
            {
                return Microsoft.Xna.Framework.Vector3.UnitZ;
            }

            public static Vector3 One_Vector()
            {
                return Microsoft.Xna.Framework.Vector3.One;
            }

            public static float X(Vector3 v)
            {
                return v.X;
            }

            public static float Y(Vector3 v)
            {
                return v.Y;
            }

            public static float Z(Vector3 v)
            {
                return v.Z;
            }

            /// <summary>
            /// The index first passes through Cycle_Index with a length of 3; a result of 0 selects
            /// X, 1 selects Y, and any other result falls to the default branch and selects Z.
            /// </summary>
            public static float Vector_Component(Vector3 vector, int index)
            {
                switch (ViperPrimitiveOps.ArrayOps.Cycle_Index(index, 3))
                {
                    case 0:
                        return vector.X;
                    case 1:
                        return vector.Y;
                    default:
                        return vector.Z;
                }
            }

            /// <summary>
            /// Uses the same index mapping as Vector_Component and rebuilds the vector with only
            /// the chosen component replaced, e.g. index 1 with value 9 turns (1,2,3) into (1,9,3).
            /// </summary>
            public static Vector3 Vector_Set_Component(Vector3 vector, int index, float value)
            {
                switch (ViperPrimitiveOps.ArrayOps.Cycle_Index(index, 3))
                {
                    case 0:
                        return new Vector3(value, vector.Y, vector.Z);
                    case 1:
                        return new Vector3(vector.X, value, vector.Z);
                    default:
                        return new Vector3(vector.X, vector.Y, value);
                }
            }

            /// <summary>
            /// XNA computes v1 + b1*(v2 - v1) + b2*(v3 - v1). For the triangle (0,0,0), (4,0,0),
            /// (0,4,0) with b1 = 0.25 and b2 = 0.5 this gives (1,2,0). The point lies inside the
            /// triangle when both weights are non-negative and their sum is at most 1.
            /// </summary>
            public static Vector3 Barycentric(Vector3 v1, Vector3 v2, Vector3 v3, float b1, float b2)
            {
                return Microsoft.Xna.Framework.Vector3.Barycentric(v1, v2, v3, b1, b2);
            }

            /// <summary>
            /// The curve passes through value2 at amount 0 and value3 at amount 1; value1 and
            /// value4 only shape the tangents at those two points.
            /// </summary>
            public static Vector3 CatmullRom(Vector3 value1, Vector3 value2, Vector3 value3, Vector3 value4, float amount)
            {
                return Microsoft.Xna.Framework.Vector3.CatmullRom(value1, value2, value3, value4, amount);
            }

            /// <summary>
            /// Returns value1 at amount 0 and value2 at amount 1, with tangent1 and tangent2
            /// setting the slope at each end.
            /// </summary>
            public static Vector3 Hermite(Vector3 value1, Vector3 tangent1, Vector3 value2, Vector3 tangent2, float amount)
            {
                return Microsoft.Xna.Framework.Vector3.Hermite(value1, tangent1, value2, tangent2, amount);
            }

            /// <summary>
            /// Clamps each component separately against the matching components of min and max.
            /// </summary>
            public static Vector3 Clamp(Vector3 v, Vector3 min, Vector3 max)
            {
                return Microsoft.Xna.Framework.Vector3.Clamp(v, min, max);
            }

            /// <summary>
            /// Order matters: Cross(X, Y) is Z while Cross(Y, X) is -Z; Face_Orientation and
            /// Matrix_from_Primary_and_Bias rely on this handedness.
            /// </summary>
            public static Vector3 Cross(Vector3 v1, Vector3 v2)
            {
                return Microsoft.Xna.Framework.Vector3.Cross(v1, v2);
            }

            public static float Distance(Vector3 v1, Vector3 v2)
            {
                return Microsoft.Xna.Framework.Vector3.Distance(v1, v2);
            }

            /// <summary>
            /// Skips the square root of Distance; for comparing or ranking distances it gives the
            /// same order, e.g. 3 and 4 become 9 and 16.
            /// </summary>
            public static float DistanceSquared(Vector3 v1, Vector3 v2)
            {
                return Microsoft.Xna.Framework.Vector3.DistanceSquared(v1, v2);
            }

            /// <summary>
            /// Divides each component by amount; a zero amount follows float rules and gives
            /// infinities, or NaN for zero components.
            /// </summary>
            public static Vector3 DivideByScalar(Vector3 v, float amount)
            {
                return Microsoft.Xna.Framework.Vector3.Divide(v, amount);
            }

            public static float Dot(Vector3 v1, Vector3 v2)
            {
                return Microsoft.Xna.Framework.Vector3.Dot(v1, v2);
            }

            public static Vector3 Lerp(Vector3 v1, Vector3 v2, float amount)
            {
                return Microsoft.Xna.Framework.Vector3.Lerp(v1, v2, amount);
            }

            public static float Length(Vector3 v)
            {
                return v.Length();
            }

            public static float LengthSquared(Vector3 v)
            {
                return v.LengthSquared();
            }

            /// <summary>
            /// Component-wise maximum: (1,5,2) and (3,0,2) give (3,5,2), which need not equal
            /// either input. VectorMinimum works the same way with the smaller value.
            /// </summary>
            public static Vector3 VectorMaximum(Vector3 v1, Vector3 v2)
            {
                return Microsoft.Xna.Framework.Vector3.Max(v1, v2);
            }

            public static Vector3 VectorMinimum(Vector3 v1, Vector3 v2)
            {
                return Microsoft.Xna.Framework.Vector3.Min(v1, v2);
            }

            public static Vector3 MultiplyByScalar(Vector3 v, float amount)
            {
                return Microsoft.Xna.Framework.Vector3.Multiply(v, amount);
            }

            public static Vector3 Negate(Vector3 v)
            {
                return Microsoft.Xna.Framework.Vector3.Negate(v);
            }

            /// <summary>
            /// Scales the vector to unit length while keeping its direction, e.g. (3,0,4) becomes
            /// (0.6,0,0.8).
            /// </summary>
            public static Vector3 Normalize(Vector3 v)
            {
                return Microsoft.Xna.Framework.Vector3.Normalize(v);
            }

            /// <summary>
            /// XNA computes v - 2*Dot(v, normal)*normal, so the normal should be unit length for a
            /// true mirror: (1,-1,0) reflected on (0,1,0) gives (1,1,0).
            /// </summary>
            public static Vector3 Reflect(Vector3 v, Vector3 normal)
            {
                return Microsoft.Xna.Framework.Vector3.Reflect(v, normal);
            }

            /// <summary>
            /// Treats v as a point, so the translation row of the matrix is added: with a
            /// translation of (5,0,0), (1,0,0) becomes (6,0,0).
            /// </summary>
            public static Vector3 Transform(Vector3 v, Matrix matrix)
            {
                return Microsoft.Xna.Framework.Vector3.Transform(v, matrix);
            }

            /// <summary>
            /// Uses only the upper 3x3 part of the matrix, so translation is ignored: with a
            /// translation of (5,0,0), (1,0,0) stays (1,0,0).
            /// </summary>
            public static Vector3 Transform_Normal_Vector(Vector3 vector, Matrix matrix)
            {
                return Microsoft.Xna.Framework.Vector3.TransformNormal(vector, matrix);
            }

            /// <summary>
            /// XNA clamps amount to 0..1 and reshapes it as a*a*(3 - 2a) before interpolating, so
            /// 0.25 becomes 0.15625 while 0.5 stays 0.5.
            /// </summary>
            public static Vector3 SmoothStep(Vector3 value1, Vector3 value2, float amount)
            {
                return Microsoft.Xna.Framework.Vector3.SmoothStep(value1, value2, amount);
            }
                        
            public static float AngleOfVectors(Vector3 v1, Vector3 v2)
            {
                return Autodesk.Geometry3D.Utilities.AngleOfVectors(v1, v2);
            }

            public static float AngleOfUnitVectors(Vector3 v1, Vector3 v2)
            {
                return Autodesk.Geometry3D.Utilities.AngleOfUnitVectors(v1, v2);
            }
        }

        /// <summary>
        /// Vector4 counterparts of the Vector3 operations, plus conversions that set W to 1 for
        /// points or 0 for directions.
        /// </summary>
        public static class Vector4Ops
        {
            public static Vector4 Vector4(float x, float y, float z, float w)
            {
                return new Vector4(x, y, z, w);
            }

            public static float Vector4X(Vector4 vector)
            {
                return vector.X;
            }

            public static float Vector4Y(Vector4 vector)
            {
                return vector.Y;
            }

            public static float Vector4Z(Vector4 vector)
            {
                return vector.Z;
            }

            public static float Vector4W(Vector4 vector)
            {
                return vector.W;
            }

            public static Vector4 Vector4_Unit_X()
            {
                return Microsoft.Xna.Framework.Vector4.UnitX;
            }

            public static Vector4 Vector4_Unit_Y()
            {
                return Microsoft.Xna.Framework.Vector4.UnitY;
            }

            public static Vector4 Vector4_Unit_Z()
            {
                return Microsoft.Xna.Framework.Vector4.UnitZ;
            }

            public static Vector4 Vector4_Unit_W()
            {
                return Microsoft.Xna.Framework.Vector4.UnitW;
            }

            public static Vector4 Zero_Vector4()
            {
                return Microsoft.Xna.Framework.Vector4.Zero;
            }

            public static Vector4 One_Vector4()
            {
                return Microsoft.Xna.Framework.Vector4.One;
            }

            /// <summary>
            /// Each of the four setters copies the other three components unchanged, so only the
            /// named component differs from the input.
            /// </summary>
            public static Vector4 Vector4_Set_X(Vector4 vector, float value)
            {
                return new Vector4(value, vector.Y, vector.Z, vector.W);
            }

            public static Vector4 Vector4_Set_Y(Vector4 vector, float value)
            {
                return new Vector4(vector.X, value, vector.Z, vector.W);
            }

            public static Vector4 Vector4_Set_Z(Vector4 vector, float value)
            {
                return new Vector4(vector.X, vector.Y, value, vector.W);
            }

            public static Vector4 Vector4_Set_W(Vector4 vector, float value)
            {
                return new Vector4(vector.X, vector.Y, vector.Z, value);
            }

            /// <summary>
            /// Cycle_Index with a length of 4 picks the component; results 0, 1 and 2 select X, Y
            /// and Z, and any other result selects W.
            /// </summary>
            public static float Vector4_Component(Vector4 vector, int index)
            {
                switch (ViperPrimitiveOps.ArrayOps.Cycle_Index(index,4))
                {
                    case 0:
                        return vector.X;
                    case 1:
                        return vector.Y;
                    case 2:
                        return vector.Z;
                    default:
                        return vector.W;
                }
            }

            /// <summary>
            /// Applies the same index mapping as Vector4_Component, then delegates to the matching
            /// per-axis setter.
            /// </summary>
            public static Vector4 Vector4_Set_Component(Vector4 vector, int index, float value)
            {
                switch (ViperPrimitiveOps.ArrayOps.Cycle_Index(index,4))
                {
                    case 0:
                        return Vector4_Set_X(vector, value);
                    case 1:
                        return Vector4_Set_Y(vector, value);
                    case 2:
                        return Vector4_Set_Z(vector, value);
                    default:
                        return Vector4_Set_W(vector, value);
                }
            }

            /// <summary>
            /// Component-wise maximum and minimum, as in VectorMaximum and VectorMinimum.
            /// </summary>
            public static Vector4 Max_Vector4_Components(Vector4 vector1, Vector4 vector2)
            {
                return Microsoft.Xna.Framework.Vector4.Max(vector1, vector2);
            }

            public static Vector4 Min_Vector4_Components(Vector4 vector1, Vector4 vector2)
            {
                return Microsoft.Xna.Framework.Vector4.Min(vector1, vector2);
            }

            public static Vector4 Clamp_Vector4(Vector4 vector, Vector4 min, Vector4 max)
            {
                return Microsoft.Xna.Framework.Vector4.Clamp(vector, min, max);
            }

            /// <summary>
            /// Missing components, W included, default to zero, so a three-element array yields W =
            /// 0. Vector4_from_Vector instead sets W to 1.
            /// </summary>
            public static Vector4 Vector4_from_Array(IArray<float> array)
            {
                var a = array.Count > 0 ? array[0] : 0.0f;
                var b = array.Count > 1 ? array[1] : 0.0f;
                var c = array.Count > 2 ? array[2] : 0.0f;
                var d = array.Count > 3 ? array[3] : 0.0f;
                return new Vector4(a, b, c, d);
            }

            /// <summary>
            /// Returns [X, Y, Z, W], the order Vector4_from_Array reads back.
            /// </summary>
            public static IArray<float> Array_from_Vector4(Vector4 vector)
            {
                return ImmutableArray.Create(new [] {
                        vector.X, vector.Y, vector.Z, vector.W 
                    });
            }

            /// <summary>
            /// Sets W to 1 so that Transform_Vector4 applies the matrix translation, just as
            /// VectorOps.Transform does for a Vector3.
            /// </summary>
            public static Vector4 Vector4_from_Vector(Microsoft.Xna.Framework.Vector3 vector)
            {
                return new Vector4(vector.X, vector.Y, vector.Z, 1);
            }

            /// <summary>
            /// Drops W without dividing by it: (2,4,6,2) becomes (2,4,6), not (1,2,3).
            /// </summary>
            public static Microsoft.Xna.Framework.Vector3 Vector_from_Vector4(Vector4 vector)
            {
                return new Microsoft.Xna.Framework.Vector3(vector.X, vector.Y, vector.Z);
            }

            /// <summary>
            /// With W = 1 translation applies: under a translation of (5,0,0), (1,0,0,1) becomes
            /// (6,0,0,1).
            /// </summary>
            public static Vector4 Vector4_As_Point(Vector4 vector)
            {
                return new Vector4(vector.X, vector.Y, vector.Z, 1);
            }

            /// <summary>
            /// With W = 0 the translation row contributes nothing: under a translation of (5,0,0),
            /// (1,0,0,0) is unchanged.
            /// </summary>
            public static Vector4 Vector4_As_Direction(Vector4 vector)
            {
                return new Vector4(vector.X, vector.Y, vector.Z, 0);
            }

            /// <summary>
            /// Copies X, Y, Z and W straight across; Vector4ToQuaternion does the reverse, so a
            /// round trip returns the same values.
            /// </summary>
            public static Vector4 QuaternionToVector4(Quaternion quaternion)
            {
                return new Vector4(quaternion.X, quaternion.Y, quaternion.Z, quaternion.W);
            }

            public static Quaternion Vector4ToQuaternion(Vector4 vector)
            {
                return new Quaternion(vector.X, vector.Y, vector.Z, vector.W);
            }

            public static float Vector4_Length(Vector4 vector)
            {
                return vector.Length();
            }

            public static float Vector4_Length_Squared(Vector4 vector)
            {
                return vector.LengthSquared();
            }

            public static float Distance_Vector4(Vector4 vector1, Vector4 vector2)
            {
                return Microsoft.Xna.Framework.Vector4.Distance(vector1, vector2);
            }

            public static float Distance_Squared_Vector4(Vector4 vector1, Vector4 vector2)
            {
                return Microsoft.Xna.Framework.Vector4.DistanceSquared(vector1, vector2);
            }

            public static Vector4 Normalize_Vector4(Vector4 vector)
            {
                return Microsoft.Xna.Framework.Vector4.Normalize(vector);
            }

            public static Vector4 Negate_Vector4(Vector4 vector)
            {
                return Microsoft.Xna.Framework.Vector4.Negate(vector);
            }

            public static Vector4 Multiply_Vector4(Vector4 vector, float amount)
            {
                return Microsoft.Xna.Framework.Vector4.Multiply(vector, amount);
            }

            public static Vector4 Divide_Vector4(Vector4 vector, float amount)
            {
                return Microsoft.Xna.Framework.Vector4.Divide(vector, amount);
            }

            public static float Dot_Product_Vector4(Vector4 vector1, Vector4 vector2)
            {
                return Microsoft.Xna.Framework.Vector4.Dot(vector1, vector2);
            }

            /// <summary>
            /// The dot product equals the cosine of the angle only for unit-length inputs. A dot
            /// outside [-1, 1] makes Math.Acos return NaN, and the result is in radians.
            /// </summary>
            public static float Angle_Between_Vector4s(Vector4 vector1, Vector4 vector2)
            {
                return (float)Math.Acos(Microsoft.Xna.Framework.Vector4.Dot(vector1, vector2));
            }

            /// <summary>
            /// Uses all four components, so W decides whether the matrix translation is added (see
            /// Vector4_As_Point and Vector4_As_Direction).
            /// </summary>
            public static Vector4 Transform_Vector4(Vector4 vector, Matrix matrix)
            {
                return Microsoft.Xna.Framework.Vector4.Transform(vector, matrix);
            }

            /// <summary>
            /// XNA computes min + (max - min)*t without clamping t, so t = 1.5 extrapolates past
            /// max.
            /// </summary>
            public static Vector4 Lerp_Vector4(Vector4 min, Vector4 max, float t)
            {
                return Microsoft.Xna.Framework.Vector4.Lerp(min, max, t);
            }

            /// <summary>
            /// Same formula as the Vector3 Barycentric: weightAB moves toward pointB and weightAC
            /// toward pointC, both measured from pointA.
            /// </summary>
            public static Vector4 Barycentric_Vector4(Vector4 pointA, Vector4 pointB, Vector4 pointC, float weightAB, float weightAC)
            {
                return Microsoft.Xna.Framework.Vector4.Barycentric(pointA, pointB, pointC, weightAB, weightAC);
            }

            public static Vector4 Catmull_Rom_Vector4(Vector4 p0, Vector4 p1, Vector4 p2, Vector4 p3, float t)
            {
                return Microsoft.Xna.Framework.Vector4.CatmullRom(p0, p1, p2, p3, t);
            }

            public static Vector4 Hermite_Vector4(Vector4 p0, Vector4 m0, Vector4 p1, Vector4 m1, float t)
            {
                return Microsoft.Xna.Framework.Vector4.Hermite(p0, m0, p1, m1, t);
            }

            /// <summary>
            /// Like the Vector3 SmoothStep, t is clamped to 0..1 and eased before interpolating.
            /// </summary>
            public static Vector4 Smooth_Vector4(Vector4 p0, Vector4 p1, float t)
            {
                return Microsoft.Xna.Framework.Vector4.SmoothStep(p0, p1, t);
            }
        }

        /// <summary>
        /// Builds and reads quadrilateral meshes; Triangulate converts one to the TriMesh type used
        /// by the rest of the mesh operations.
        /// </summary>
        public class QuadMeshOps
        {
            public static QuadMesh QuadMesh(IArray<Vector3> vertices, IArray<int> indices)
            {
                return new QuadMesh(vertices, indices);
            }

            /// <summary>
            /// The column count is points.Count / nRows with integer division, so 12 points in 3
            /// rows give 4 columns and 13 points also give 4. An nRows of 0 throws
            /// DivideByZeroException.
            /// </summary>
            public static QuadMesh QuadMeshStrip(IArray<Vector3> points, int nRows, bool bWrapRows, bool bWrapCols)
            {
                return MeshBuilder.CreateMesh(points, nRows, points.Count / nRows, bWrapRows, bWrapCols);
            }

            public static TriMesh Triangulate(QuadMesh mesh)
            {
                return mesh.Triangulate();
            }

            public static QuadMesh BoxQuadMesh(BoundingBox box)
            {
                return MeshBuilder.CreateBox(box);
            }

            /// <summary>
            /// A full sphere uses the same builder as a section, with both ranges starting at 0 and
            /// spanning 1, and both trailing flags set.
            /// </summary>
            public static QuadMesh SphereQuadMesh(float radius, int uSegments, int vSegments)
            {
                return MeshBuilder.CreateSphereSection(uSegments, vSegments, radius, 0f, 1f, 0f, 1f, true, true);
            }

            /// <summary>
            /// The caller's order is umin, vmin, urange, vrange, but the builder takes umin,
            /// urange, vmin, vrange, so the arguments are reordered. The same segment count is used
            /// in both directions and both flags are false.
            /// </summary>
            public static QuadMesh SphereSectionQuadMesh(float radius, int segments, 
                float umin, float vmin, float urange, float vrange)
            {
                return MeshBuilder.CreateSphereSection(segments, segments, radius, umin, urange, vmin, vrange, false, false);
            }

            public static Face4 Face4(Vector3 a, Vector3 b, Vector3 c, Vector3 d)
            {
                return new Face4(a, b, c, d);
            }

            /// <summary>
            /// The face is returned as is, since Face4 can be used directly as the IArray of its
            /// four corner points.
            /// </summary>
            public static IArray<Vector3> Face4Points(Face4 face)
            {
                return face;
            }

            public static IArray<Face4> QuadMeshFaces(Autodesk.Geometry3D.QuadMesh mesh)
            {
                return mesh.Faces;
            }

            public static IArray<Vector3> QuadMeshVertices(QuadMesh mesh)
            {
                return mesh.Points;
            }

            public static IArray<int> QuadMeshIndices(QuadMesh mesh)
            {
                return mesh.Indices;
            }
        }

        /// <summary>
        /// TriMesh values are not changed in place here; every setter builds a new TriMesh from the
        /// old one's parts.
        /// </summary>
        public class TriMeshOps
        {
            /// <summary>
            /// No index buffer is supplied; it is derived from the vertex array by
            /// ImmutableArray.Indices.
            /// </summary>
            public static TriMesh CreateMeshFromVertices(IArray<Vector3> vertices)
            {
                return new TriMesh(vertices, ImmutableArray.Indices(vertices));
            }

            public static TriMesh CreateMesh(IArray<Vector3> vertices, IArray<int> indices)
            {
                return new TriMesh(vertices, indices);
            }

            public static TriMesh CreateMeshWithMeshData(IArray<Vector3> vertices, IArray<int> indices, MeshData meshData)
            {
                return new TriMesh(vertices, indices, meshData);
            }

            public static TriMesh Tetrahedron(float radius)
            {
                return MeshBuilder.Tetrahedron(radius);
            }

            public static TriMesh Icosahedron(float radius)
            {
                return MeshBuilder.Icosahedron(radius);
            }

            public static TriMesh SphereTriMesh(float radius, int uSegments, int vSegments)
            {
                return MeshBuilder.CreateTriSphere(uSegments, vSegments, radius);
            }

            /// <summary>
            /// Replaces only positions, keeping the index buffer and MeshData. The count must equal
            /// NumVertices so that existing indices still refer to valid vertices; otherwise it
            /// throws with the formatted resource message.
            /// </summary>
            public static TriMesh SetMeshVertices(TriMesh mesh, IArray<Vector3> vertices)
            {
                // Offset_Mesh and Transform_Mesh pass one output vertex per input vertex, so they
                // pass this check.
                if (vertices.Count != mesh.NumVertices)
                {
                    throw new Exception(string.Format(
                            Resource.WrongNumberOfVerticesInArray, vertices.Count, mesh.NumVertices
                        ));
                }

                return new TriMesh(vertices, mesh.Indices, mesh.MeshData);
            }

            /// <summary>
            /// No count or range check is made on the new indices; vertices and MeshData are kept
            /// as they were.
            /// </summary>
            public static TriMesh Mesh_Set_Index_Buffer(TriMesh mesh, IArray<int> indexBuffer)
            {
                return new TriMesh(mesh.Vertices, indexBuffer, mesh.MeshData);
            }

            public static MeshData MeshData(TriMesh mesh)
            {
                return mesh.MeshData;
            }

            public static TriMesh SetMeshData(TriMesh mesh, MeshData data)
            {
                return new TriMesh(mesh, data);
            }

            /// <summary>
            /// Returns the shared TriMesh.EmptyMesh value, not a fresh instance.
            /// </summary>
            public static TriMesh EmptyMesh()
            {
                return TriMesh.EmptyMesh;
            }

            public static IArray<Vector3> MeshVertices(TriMesh mesh)
            {
                // A null mesh yields an empty array instead of throwing.
                return mesh != null ? mesh.Vertices : ImmutableArray.Nil<Vector3>();
            }

            /// <summary>
            /// Follows the same null rule as MeshVertices, returning an empty index array for a
            /// null mesh.
            /// </summary>
            public static IArray<int> MeshIndices(TriMesh mesh)
            {
                return mesh != null ? mesh.Indices : ImmutableArray.Nil<int>();
            }

            /// <summary>
            /// Reads ReverseVertexFaceLookup, while VertexFaceLookup below asks
            /// GetFacesFromVertexIndex; the two draw on different sources.
            /// </summary>
            public static IArray<int> VertexIndexLookup(TriMesh mesh, int index)
            {
                return mesh.ReverseVertexFaceLookup[index];
            }

            public static IArray<int> VertexFaceLookup(TriMesh mesh, int index)
            {
                return mesh.GetFacesFromVertexIndex(index);
            }

            public static IArray<Vector3> VertexNormals(TriMesh mesh)
            {
                return mesh.VertexNormals;
            }

            /// <summary>
            /// Counts Vertices.Count, while SetMeshVertices compares against NumVertices.
            /// </summary>
            public static int Mesh_Vertex_Count(TriMesh mesh)
            {
                return mesh.Vertices.Count;
            }

            /// <summary>
            /// Rejects indices outside 0..Count-1 before indexing, throwing an
            /// ArgumentOutOfRangeException with no parameter name.
            /// </summary>
            public static Vector3 Mesh_Vertex(TriMesh mesh, int vertexIndex)
            {
                if (vertexIndex < 0 || vertexIndex >= mesh.Vertices.Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                return mesh.Vertices[vertexIndex];
            }

            public static IArray<Face3> MeshFaces(TriMesh mesh)
            {
                return mesh.Faces;
            }

            public static Face3 MeshFace(TriMesh mesh, int index)
            {
                return mesh.GetFace(index);
            }

            public static int FaceCount(TriMesh mesh)
            {
                return mesh.NumFaces;
            }

            /// <summary>
            /// SliceMesh fills two output meshes. Both must be non-null to get a two-element array,
            /// [mesh1, mesh2] in that order; if either is null the result is empty.
            /// </summary>
            public static IArray<TriMesh> SliceMesh(TriMesh inputMesh, Plane plane)
            {
                TriMesh mesh1;
                TriMesh mesh2;

                TriMeshSliceData.SliceMesh(inputMesh, plane, out mesh1, out mesh2);

                if (mesh1 != null && mesh2 != null)
                {
                    return new System.Collections.Generic.List<TriMesh>() { mesh1, mesh2 }.ToIArray();
                }

                return ImmutableArray.Nil<TriMesh>();
            }

            /// <summary>
            /// Builds the result only from the welded points and face indices. If the weld reports
            /// failure or either output is null, it returns a TriMesh from the parameterless
            /// constructor.
            /// </summary>
            public static TriMesh WeldMesh(float threshold, TriMesh mesh)
            {
                IArray<int> faceIndices;
                IArray<Vector3> points;

                var successCode = TriMeshWeldData.WeldMesh(threshold, mesh, out faceIndices, out points);

                if (successCode && faceIndices != null && points != null)
                {
                    return new TriMesh(points, faceIndices);
                }

                return new TriMesh();
            }



            public static TriMesh RemapFaces(TriMesh mesh, IArray<int> newFaceIds)
            {
                return mesh.RemapFaces(newFaceIds);
            }

            public static MeshData ClearVertexData(MeshData mesh)
            {
                return mesh.ClearVertexData();
            }

            /// <summary>
            /// The filter receives vertex indices, not positions; which vertices are kept is
            /// decided by TriMesh.FilterVertices.
            /// </summary>
            public static TriMesh FilterVertices(TriMesh mesh, Func<int, bool> filter)
            {
                return mesh.FilterVertices(filter);
            }

            /// <summary>
            /// Uses the same SubObjectFaces mapping that FaceToElementsMapping returns, so this
            /// equals SplitMeshByFace(mesh, FaceToElementsMapping(mesh)).
            /// </summary>
            public static IArray<TriMesh> MeshElements(TriMesh mesh)
            {
                return mesh.MeshElements(mesh.SubObjectFaces());
            }

            public static IArray<int> FaceToElementsMapping(TriMesh mesh)
            {
                return mesh.SubObjectFaces();
            }

            /// <summary>
            /// The map needs exactly one entry per face; any other length throws
            /// IndexOutOfRangeException before splitting.
            /// </summary>
            public static IArray<TriMesh> SplitMeshByFace(TriMesh mesh, IArray<int> faceToSubObjectMap)
            {
                if (faceToSubObjectMap.Count != mesh.NumFaces)
                {
                    throw new IndexOutOfRangeException();
                }

                return mesh.MeshElements(faceToSubObjectMap);
            }

            public static bool Mesh_Is_Empty(TriMesh mesh)
            {
                return mesh.IsEmpty;
            }

            /// <summary>
            /// Adds the same vector to every vertex; going through SetMeshVertices keeps indices
            /// and MeshData.
            /// </summary>
            public static TriMesh Offset_Mesh(TriMesh mesh, Vector3 vector)
            {
                return SetMeshVertices(mesh, mesh.Vertices.Select(v => v + vector));
            }

            /// <summary>
            /// Uses the point form of Transform, so translation moves the mesh; indices and
            /// MeshData are carried over by SetMeshVertices.
            /// </summary>
            public static TriMesh Transform_Mesh(TriMesh mesh, Matrix matrix)
            {
                return SetMeshVertices(mesh, 
                    mesh.Vertices
                        .Select(v => ViperGeometryOps.VectorOps.Transform(v, matrix))
                        );
            }

            /// <summary>
            /// Passing iterations as max means the cap cannot cut the loop short, since at most one
            /// transform is added per iteration.
            /// </summary>
            public static IArray<Matrix> Random_Transforms_on_Mesh(int seed, int iterations, TriMesh mesh, float radius)
            {
                return Random_Transforms_on_Mesh_with_Max(seed, iterations, mesh, radius, iterations);
            }

            /// <summary>
            /// Places up to max non-overlapping frames on the mesh surface. Faces are picked with
            /// probability proportional to area, a point is chosen inside the face, and the face's
            /// orientation is translated there. Candidates whose sphere of the given radius touches
            /// an already accepted sphere are discarded.
            /// </summary>
            public static IArray<Matrix> Random_Transforms_on_Mesh_with_Max(int seed, int iterations, TriMesh mesh, float radius, int max)
            {
                // An empty mesh, or a non-positive iterations or max, returns an empty array
                // before any sampling, so Last() below is never called on an empty list.
                if (Mesh_Is_Empty(mesh) || iterations <= 0||max <= 0)
                {
                    return new System.Collections.Generic.List<Matrix>().ToIArray();
                }

                // Seeding System.Random makes the result repeatable for the same seed, mesh,
                // radius and counts.
                var r = new Random(seed);

                var facecount = FaceCount(mesh);
                var spheresAndMatrices = new System.Collections.Generic.List<Tuple<Matrix,BoundingSphere>>();

                // The running sums of face areas form a cumulative distribution: areas [2, 1, 3]
                // give [2, 3, 6].
                var cumulativeFaceWeights =
                    ViperPrimitiveOps.ArrayOps.Partial_Sums(
                        ViperPrimitiveOps.ArrayOps.ParallelMap(
                            ViperPrimitiveOps.ArrayOps.Range(facecount),
                            i => MeshFace(mesh, i).Area));
                var totalCumulativeFaceWeight = cumulativeFaceWeights.Last();
                for (var i = 0; i < iterations; i++)
                {
                    // A uniform draw scaled to the total weight; with [2, 3, 6], a draw of 0.7
                    // gives 4.2.
                    var weightInterval = (float)r.NextDouble() * totalCumulativeFaceWeight;
                    // The first running sum at or above the draw gives the face: 4.2 first fits
                    // under 6, so face 2 is used. Larger faces cover wider intervals and are
                    // picked more often.
                    var index = cumulativeFaceWeights.IndexOf(value => (value >= weightInterval));

                    var face = MeshFace(mesh, index);
                    // The orientation comes from the face's normal and binormal and is computed
                    // before the translation is set.
                    var matrix = ViperGeometryOps.FaceOps.Face_Orientation(face);

                    // b1 lies in [0, 1) and b2 in [0, 1 - b1), so b1 + b2 stays below 1 and the
                    // Barycentric point lies on the triangle.
                    float b1 = (float)r.NextDouble();
                    float b2 = (float)(r.NextDouble() * (1.0 - b1));
                    Vector3 offset = ViperGeometryOps.VectorOps.Barycentric(face.A, face.B, face.C, b1, b2);
                    // Setting Translation on the local matrix copy moves the frame to the sampled
                    // point without touching its rotation rows.
                    matrix.Translation = offset;
                    var sphere = ViperGeometryOps.BoundingSphereOps.Sphere(offset, radius);

                    // A candidate is kept only if its sphere meets none of the accepted spheres,
                    // so the result stays spread out, and fewer than max transforms may be
                    // returned.
                    if (!spheresAndMatrices.Any(mb => sphere.Intersects(mb.Item2)))
                    {
                        spheresAndMatrices.Add(new Tuple<Matrix, BoundingSphere>(matrix, sphere));
                        // Stops as soon as max transforms have been accepted, even with iterations
                        // left.
                        if (spheresAndMatrices.Count >= max)
                        {
                            break;
                        }
                    }
                }
                // Only the matrices are returned, in the order they were accepted; the spheres
                // served only for the overlap test.
                return spheresAndMatrices.Select(mb => mb.Item1).ToIArray();
            }
        }

        public class FaceOps
        {
            public static Vector3 FaceVertexA(Face3 face)
            {
                return face.A;
            }

            public static Vector3 FaceVertexB(Face3 face)
            {
                return face.B;
            }

            public static Vector3 FaceVertexC(Face3 face)
            {
                return face.C;
            }

            public static IArray<Vector3> FaceVertices(Face3 face)
            {
                return face.Points;
            }

            public static Vector3 FaceBinormal(Face3 face)
            {
                return face.Binormal;
            }

            public static Vector3 FaceMidpoint(Face3 face)
            {
                return face.Midpoint;
            }

            public static Vector3 FaceNormal(Face3 face)
            {
                return face.Normal;
            }

            public static Vector3 FaceTangent(Face3 face)
            {
                return face.Tangent;
            }

            public static float FaceArea(Face3 face)
            {
                return face.Area;
            }

            /// <summary>
            /// A miss gives (false, 0), because GetValueOrDefault yields 0 for an empty float?;
            /// check the flag, since a real hit can also be at distance 0.
            /// </summary>
            public static Tuple<bool, float> FaceRayIntersection(Face3 face, Ray ray)
            {
                var result = face.Intersects(ray);
                return Tuple.Create(result.HasValue, result.GetValueOrDefault());
            }

            public static BoundingBox FaceBoundingBox(Face3 face)
            {
                return face.Box;
            }

            public static Tuple<Vector3, Vector3> FaceCornerVectors(Face3 face, int corner)
            {
                return face.VectorsFromCorner(corner);
            }

            public static float FaceCornerAngle(Face3 face, int corner)
            {
                return face.AngleOfCorner(corner);
            }

            /// <summary>
            /// ClosestPointOnTriangle returns a pair; Item2 is the point. ClosestPointOnSurface
            /// ranks candidates by Item1, which is discarded here.
            /// </summary>
            public static Vector3 ClosestPointOnFace(Face3 face, Vector3 point)
            {
                return Utilities.ClosestPointOnTriangle(face, point).Item2;
            }

            /// <summary>
            /// Builds an orthonormal frame from the face: row 3 holds the unit normal, row 2 holds
            /// normal × binormal, and row 1 holds that result crossed with the normal. The
            /// remaining entries come from the identity, so there is no translation until a caller
            /// sets one.
            /// </summary>
            public static Matrix Face_Orientation(Face3 face)
            {

                var normal = face.Normal;
                // Normalize acts on the local copy because Vector3 is a value type; the face
                // itself is not changed.
                normal.Normalize();
                var binormal = face.Binormal;
                var cross = ViperGeometryOps.VectorOps.Cross(normal, binormal);
                cross.Normalize();

                // up is recomputed from cross and normal, so it is perpendicular to both even if
                // the face binormal is not exactly perpendicular to the normal.
                var up = ViperGeometryOps.VectorOps.Cross(cross, normal);
                up.Normalize();

                // The innermost call runs first: the identity gets row 1 = up, then row 2 = cross,
                // then row 3 = normal.
                return ViperGeometryOps.MatrixOps.SetMatrixRow(
                            ViperGeometryOps.MatrixOps.SetMatrixRow(
                                ViperGeometryOps.MatrixOps.SetMatrixRow(
                                    ViperGeometryOps.MatrixOps.MatrixIdentity(),
                                    1, up), 2, cross), 3, normal);
            }
        }

        public class EdgeOps
        {
            public static Edge GetEdge(TriMesh mesh, int index)
            {
                return mesh.GetEdge(index);
            }

            public static TriMesh EdgeMesh(Edge edge)
            {
                return edge.Mesh;
            }

            public static int EdgeIndex(Edge e)
            {
                return e.Index;
            }

            /// <summary>
            /// Returns edge indices for a vertex; GetEdge turns each into an Edge, and EdgeMesh and
            /// EdgeIndex read back its mesh and index.
            /// </summary>
            public static IArray<int> VertexEdgeLookup(TriMesh mesh, int index)
            {
                return mesh.GetEdgesFromVertexIndex(index);
            }
        }

        public class QuaternionOps
        {
            /// <summary>
            /// XNA scales the axis by sin(angle/2) without normalizing it, so a non-unit axis gives
            /// a non-unit quaternion. The angle is in radians.
            /// </summary>
            public static Quaternion QuaternionFromDirectionAngle(Vector3 axis, float angle)
            {
                return Quaternion.CreateFromAxisAngle(axis, angle);
            }

            /// <summary>
            /// Follows the XNA convention: yaw turns about Y, pitch about X and roll about Z, all
            /// in radians.
            /// </summary>
            public static Quaternion QuaternionFromYawPitchRoll(float yaw, float pitch, float roll)
            {
                return Quaternion.CreateFromYawPitchRoll(yaw, pitch, roll);
            }

            public static Quaternion QuaternionFromRotationMatrix(Matrix matrix)
            {
                return Quaternion.CreateFromRotationMatrix(matrix);
            }

            public static Quaternion QuaternionIdentity()
            {
                return Quaternion.Identity;
            }

            /// <summary>
            /// Sets X, Y and Z from v and W from w directly; unlike QuaternionFromDirectionAngle,
            /// no sine or cosine is applied.
            /// </summary>
            public static Quaternion QuaternionFromVectorAndTheta(Vector3 v, float w)
            {
                return new Quaternion(v, w);
            }

            /// <summary>
            /// Negates X, Y and Z and keeps W; for a unit quaternion this equals QuaternionInverse.
            /// </summary>
            public static Quaternion ConjugateQuaternion(Quaternion quaternion)
            {
                return Quaternion.Conjugate(quaternion);
            }

            public static float QuaternionLength(Quaternion quaternion)
            {
                return quaternion.Length();
            }

            public static float QuaternionLengthSquared(Quaternion quaternion)
            {
                return quaternion.LengthSquared();
            }

            public static Quaternion QuaternionInverse(Quaternion quaternion)
            {
                return Quaternion.Inverse(quaternion);
            }

            public static Quaternion QuaternionNormalize(Quaternion quaternion)
            {
                return Quaternion.Normalize(quaternion);
            }

            /// <summary>
            /// XNA's Concatenate yields the rotation of quaternion1 followed by that of
            /// quaternion2, so swapping the arguments changes the result.
            /// </summary>
            public static Quaternion ConcatenateQuaternions(Quaternion quaternion1, Quaternion quaternion2)
            {
                return Quaternion.Concatenate(quaternion1, quaternion2);
            }

            public static Quaternion QuaternionLerp(Quaternion quaternion1, Quaternion quaternion2, float amount)
            {
                return Quaternion.Lerp(quaternion1, quaternion2, amount);
            }

            /// <summary>
            /// Unlike QuaternionLerp, which blends components, Slerp follows the arc between the
            /// two rotations, so intermediate rotations turn at a steady rate.
            /// </summary>
            public static Quaternion SphericalLerp(Quaternion quaternion1, Quaternion quaternion2, float amount)
            {
                return Quaternion.Slerp(quaternion1, quaternion2, amount);
            }

            public static float DotQuaternions(Quaternion quaternion1, Quaternion quaternion2)
            {
                return Quaternion.Dot(quaternion1, quaternion2);
            }

            /// <summary>
            /// Returns the X, Y, Z part. For a rotation built from a unit axis this is the axis
            /// scaled by sin(angle/2), so it is unit length only for a half-turn.
            /// </summary>
            public static Vector3 QuaternionVector(Quaternion q)
            {
                return new Vector3(q.X, q.Y, q.Z);
            }

            /// <summary>
            /// For a unit quaternion made by CreateFromAxisAngle with angle θ, W is cos(θ/2), so
            /// this returns θ/2 in radians: a 90° rotation gives about 0.785. A W outside [-1, 1]
            /// gives NaN.
            /// </summary>
            public static float QuaternionAngle(Quaternion q)
            {
                return (float)Math.Acos(q.W);
            }

            public static float QuaternionX(Quaternion q)
            {
                return q.X;
            }

            public static float QuaternionY(Quaternion q)
            {
                return q.Y;
            }

            public static float QuaternionZ(Quaternion q)
            {
                return q.Z;
            }

            public static float QuaternionW(Quaternion q)
            {
                return q.W;
            }

            /// <summary>
            /// Applies the quaternion's rotation to v through XNA Vector3.Transform.
            /// </summary>
            public static Vector3 Rotate(Vector3 v, Quaternion q)
            {
                return Vector3.Transform(v, q);
            }

            public static Quaternion RotationBetweenVectors(Vector3 v1, Vector3 v2)
            {
                return Utilities.ShortestArcQuaternion(v1, v2);
            }
        }

        public class RayOps
        {
            /// <summary>
            /// The direction is stored as given, not normalized; the intersection tests below
            /// report distances in units of this direction's length.
            /// </summary>
            public static Ray Ray(Vector3 position, Vector3 direction)
            {
                return new Ray(position, direction);
            }

            public static Vector3 RayPosition(Ray ray)
            {
                return ray.Position;
            }

            public static Vector3 RayDirection(Ray ray)
            {
                return ray.Direction;
            }

            public static Ray SetRayPosition(Ray ray, Vector3 position)
            {
                return new Ray(position, ray.Direction);
            }

            public static Ray SetRayDirection(Ray ray, Vector3 direction)
            {
                return new Ray(ray.Position, direction);
            }

            /// <summary>
            /// Returns (true, t) on a hit and (false, 0) on a miss. With a unit direction, t is the
            /// distance from the ray position to the entry point, and a ray starting inside the box
            /// reports 0.
            /// </summary>
            public static Tuple<bool, float> RayIntersectsBox(Ray ray, BoundingBox box)
            {
                var result = ray.Intersects(box);
                return result.HasValue
                       ? Tuple.Create(true, (float)result.Value)
                       : Tuple.Create(false, 0.0f);
            }

            /// <summary>
            /// Same (hit, t) convention as the box test, using XNA Ray.Intersects(Plane), which
            /// returns no hit for a ray parallel to the plane or pointing away from it.
            /// </summary>
            public static Tuple<bool, float> RayIntersectsPlane(Ray ray, Plane plane)
            {
                var result = ray.Intersects(plane);
                return result.HasValue
                       ? Tuple.Create(true, (float)result.Value)
                       : Tuple.Create(false, 0.0f);
            }

            /// <summary>
            /// Same (hit, t) convention, using XNA Ray.Intersects(BoundingSphere).
            /// </summary>
            public static Tuple<bool, float> RayIntersectsSphere(Ray ray, BoundingSphere sphere)
            {
                var result = ray.Intersects(sphere);
                return result.HasValue
                       ? Tuple.Create(true, (float)result.Value)
                       : Tuple.Create(false, 0.0f);
            }
        }

        public class PlaneOps
        {
            /// <summary>
            /// Uses the unit direction as the plane normal and, for D, the distance travelled
            /// backwards along it from the ray position to the plane through the origin. If that
            /// backward ray misses, the normal is flipped and the test repeated. Position (0,0,5)
            /// with direction (0,0,2) gives normal (0,0,1) and D 5; position (0,0,-5) misses first,
            /// then gives normal (0,0,-1) and D 5.
            /// </summary>
            public static Plane Plane(Ray ray)
            {
                var direction = Vector3.Normalize(ray.Direction);

                var intersection = new Ray(ray.Position, direction * -1).Intersects(new Plane(direction, 0.0f));
                if (!intersection.HasValue)
                {
                    // After flipping, the second ray travels along the original direction and the
                    // plane normal equals the original direction, so it reaches the origin plane
                    // from the other side.
                    direction = direction * -1;
                    intersection = new Ray(ray.Position, direction * -1).Intersects(new Plane(direction * -1, 0.0f));
                    if (!intersection.HasValue)
                    {
                        // Reached only when neither orientation hits, e.g. a direction whose
                        // normalized form is not a usable normal; the ray is formatted into the
                        // message.
                        throw new ViperInvalidArgumentException(string.Format(
                                Resource.UnableToConstructPlane, ray
                            ));
                    }
                }

                // The returned normal is the possibly flipped direction, and D is the distance
                // from the test that succeeded.
                return new Plane(direction, (float)intersection.Value);

            }

            /// <summary>
            /// Wraps the arguments in a Ray so the same construction and failure rules as
            /// Plane(Ray) apply.
            /// </summary>
            public static Plane PlaneFromPositionDirection(Vector3 position, Vector3 direction)
            {
                return Plane(new Ray(position, direction));
            }

            public static Vector3 PlaneNormal(Plane plane)
            {
                return plane.Normal;
            }

            public static float PlaneD(Plane plane)
            {
                return plane.D;
            }

            /// <summary>
            /// Returns Dot(Normal, vector) + D: zero on the plane, with the sign telling which side
            /// the point is on. It is a true distance only when the normal is unit length.
            /// </summary>
            public static float DotCoordinate(Plane plane, Vector3 vector)
            {
                return plane.DotCoordinate(vector);
            }

            /// <summary>
            /// Scales both the normal and D by the reciprocal of the normal's length, so the plane
            /// stays in place while DotCoordinate becomes a true signed distance.
            /// </summary>
            public static Plane NormalizePlane(Plane plane)
            {
                return Microsoft.Xna.Framework.Plane.Normalize(plane);
            }

            /// <summary>
            /// Plane.Intersects(BoundingBox) reports Front, Back or Intersecting; each of the three
            /// box methods tests for one of these outcomes.
            /// </summary>
            public static bool PlaneIntersectsBox(Plane plane, BoundingBox box)
            {
                return plane.Intersects(box) == PlaneIntersectionType.Intersecting;
            }

            public static bool PlaneInFrontOfBox(Plane plane, BoundingBox box)
            {
                return plane.Intersects(box) == PlaneIntersectionType.Front;
            }

            public static bool PlaneBehindBox(Plane plane, BoundingBox box)
            {
                return plane.Intersects(box) == PlaneIntersectionType.Back;
            }

            /// <summary>
            /// Same three-way classification as for boxes: a sphere crossing the plane is
            /// Intersecting, and one wholly on the normal side is Front.
            /// </summary>
            public static bool PlaneIntersectsSphere(Plane plane, BoundingSphere sphere)
            {
                return plane.Intersects(sphere) == PlaneIntersectionType.Intersecting;
            }

            public static bool PlaneInFrontOfSphere(Plane plane, BoundingSphere sphere)
            {
                return plane.Intersects(sphere) == PlaneIntersectionType.Front;
            }

            public static bool PlaneBehindSphere(Plane plane, BoundingSphere sphere)
            {
                return plane.Intersects(sphere) == PlaneIntersectionType.Back;
            }

            /// <summary>
            /// The arguments are copied into this method's parameters, so passing them by ref to
            /// the helper cannot change the caller's plane or point.
            /// </summary>
            public static Vector3 PlaneClosestPoint(Plane plane, Vector3 point)
            {
                return Utilities.ClosestPointOnPlane(ref plane, ref point);
            }

            public static float PointPlaneDistance(Plane plane, Vector3 point)
            {
                return Utilities.DistanceFromPointToPlane(ref plane, ref point);
            }

        }

        /// <summary>
        /// Holds a rectangle defined by two corner points in 3D; TopLeft and BottomRight read back
        /// the constructor arguments.
        /// </summary>
        public class RectangleOps
        {
            public static Rectangle Rectangle(Vector3 topLeft, Vector3 bottomRight)
            {
                return new Rectangle(topLeft, bottomRight);
            }

            public static Vector3 TopLeft(Rectangle rect)
            {
                return rect.TopLeft;
            }

            public static Vector3 BottomRight(Rectangle rect)
            {
                return rect.BottomRight;
            }
        }

        /// <summary>
        /// Contains returns Disjoint, Contains or Intersects: the Contains methods require full
        /// containment, the ContainsOrIntersects methods accept anything but Disjoint, and the
        /// Intersects methods call the framework's Intersects.
        /// </summary>
        public class BoundingBoxOps
        {
            /// <summary>
            /// The box is built from min and max as given; no reordering is done if a min component
            /// exceeds max.
            /// </summary>
            public static BoundingBox Box(Vector3 min, Vector3 max)
            {
                return new BoundingBox(min, max);
            }

            public static Vector3 BoxMin(BoundingBox box)
            {
                return box.Min;
            }

            public static Vector3 BoxMax(BoundingBox box)
            {
                return box.Max;
            }

            /// <summary>
            /// XNA GetCorners returns the eight corners of the box, converted here to an IArray.
            /// </summary>
            public static IArray<Vector3> BoxCorners(BoundingBox box)
            {
                return box.GetCorners().ToIArray();
            }

            /// <summary>
            /// Returns the smallest axis-aligned box enclosing both inputs, including any gap
            /// between them.
            /// </summary>
            public static BoundingBox MergeBoxes(BoundingBox box1, BoundingBox box2)
            {
                return BoundingBox.CreateMerged(box1, box2);
            }

            /// <summary>
            /// Returns the cube that circumscribes the sphere: center ± radius on each axis.
            /// </summary>
            public static BoundingBox BoxFromSphere(BoundingSphere sphere)
            {
                return BoundingBox.CreateFromSphere(sphere);
            }

            /// <summary>
            /// The points are enumerated into XNA CreateFromPoints, which takes the per-axis
            /// minimum and maximum.
            /// </summary>
            public static BoundingBox BoxFromPoints(IArray<Vector3> points)
            {
                return BoundingBox.CreateFromPoints(points.ToEnumerable());
            }


            public static bool BoxContainsBox(BoundingBox box1, BoundingBox box2)
            {
                return box1.Contains(box2) == ContainmentType.Contains;
            }

            public static bool BoxContainsSphere(BoundingBox box, BoundingSphere sphere)
            {
                return box.Contains(sphere) == ContainmentType.Contains;
            }

            public static bool BoxContainsFrustum(BoundingBox box, BoundingFrustum frustum)
            {
                return box.Contains(frustum) == ContainmentType.Contains;
            }

            public static bool BoxContainsPoint(BoundingBox box, Vector3 point)
            {
                return box.Contains(point) == ContainmentType.Contains;
            }


            /// <summary>
            /// Partial overlap and full containment both count: one box sticking halfway out of
            /// another yields Intersects, which passes this test but fails BoxContainsBox.
            /// </summary>
            public static bool BoxContainsOrIntersectsBox(BoundingBox box1, BoundingBox box2)
            {
                return box1.Contains(box2) != ContainmentType.Disjoint;
            }

            public static bool BoxContainsOrIntersectsSphere(BoundingBox box, BoundingSphere sphere)
            {
                return box.Contains(sphere) != ContainmentType.Disjoint;
            }

            public static bool BoxContainsOrIntersectsFrustum(BoundingBox box, BoundingFrustum frustum)
            {
                return box.Contains(frustum) != ContainmentType.Disjoint;
            }

            public static bool BoxContainsOrIntersectsPoint(BoundingBox box, Vector3 point)
            {
                return box.Contains(point) != ContainmentType.Disjoint;
            }


            /// <summary>
            /// Intersects is also true when one box lies wholly inside the other, so it matches
            /// BoxContainsOrIntersectsBox rather than meaning a strict crossing.
            /// </summary>
            public static bool BoxIntersectsBox(BoundingBox box1, BoundingBox box2)
            {
                return box1.Intersects(box2);
            }

            public static bool BoxIntersectsSphere(BoundingBox box, BoundingSphere sphere)
            {
                return box.Intersects(sphere);
            }

            public static bool BoxIntersectsFrustum(BoundingBox box, BoundingFrustum frustum)
            {
                return box.Intersects(frustum);
            }

        }

        /// <summary>
        /// Same Contains, ContainsOrIntersects and Intersects pattern as BoundingBoxOps, applied to
        /// spheres.
        /// </summary>
        public class BoundingSphereOps
        {
            /// <summary>
            /// Random_Transforms_on_Mesh uses this to build the spheres it tests for overlap.
            /// </summary>
            public static BoundingSphere Sphere(Vector3 center, float radius)
            {
                return new BoundingSphere(center, radius);
            }



            public static Vector3 SphereCenter(BoundingSphere sphere)
            {
                return sphere.Center;
            }

            public static float SphereRadius(BoundingSphere sphere)
            {
                return sphere.Radius;
            }

            /// <summary>
            /// The points are enumerated into XNA CreateFromPoints; the sphere encloses them but is
            /// not necessarily the smallest one that does.
            /// </summary>
            public static BoundingSphere SphereFromPoints(IArray<Vector3> points)
            {
                return BoundingSphere.CreateFromPoints(points.ToEnumerable());
            }

            public static BoundingSphere SphereFromBox(BoundingBox box)
            {
                return BoundingSphere.CreateFromBoundingBox(box);
            }

            public static BoundingSphere SphereFromFrustum(BoundingFrustum frustum)
            {
                return BoundingSphere.CreateFromFrustum(frustum);
            }

            public static BoundingSphere MergeSpheres(BoundingSphere sphere1, BoundingSphere sphere2)
            {
                // Returns a sphere enclosing both inputs; if one already contains the other, the
                // larger is enough.
                return BoundingSphere.CreateMerged(sphere1, sphere2);
            }


            public static bool SphereIntersectsBox(BoundingSphere sphere, BoundingBox box)
            {
                return sphere.Intersects(box);
            }

            public static bool SphereIntersectsSphere(BoundingSphere sphere, BoundingSphere sphere2)
            {
                return sphere.Intersects(sphere2);
            }



            /// <summary>
            /// Full containment only; a sphere touching or crossing the boundary of sphere1 makes
            /// this false.
            /// </summary>
            public static bool SphereContainsSphere(BoundingSphere sphere1, BoundingSphere sphere2)
            {
                return sphere1.Contains(sphere2) == ContainmentType.Contains;
            }

            public static bool SphereContainsBox(BoundingSphere sphere, BoundingBox box)
            {
                return sphere.Contains(box) == ContainmentType.Contains;
            }

            public static bool SphereContainsFrustum(BoundingSphere sphere, BoundingFrustum frustum)
            {
                return sphere.Contains(frustum) == ContainmentType.Contains;
            }

            public static bool SphereContainsPoint(BoundingSphere sphere, Vector3 point)
            {
                return sphere.Contains(point) == ContainmentType.Contains;
            }


            public static bool SphereContainsOrIntersectsSphere(BoundingSphere sphere1, BoundingSphere sphere2)
            {
                return sphere1.Contains(sphere2) != ContainmentType.Disjoint;
            }

            public static bool SphereContainsOrIntersectsBox(BoundingSphere sphere, BoundingBox box)
            {
                return sphere.Contains(box) != ContainmentType.Disjoint;
            }

            public static bool SphereContainsOrIntersectsFrustum(BoundingSphere sphere, BoundingFrustum frustum)
            {
                return sphere.Contains(frustum) != ContainmentType.Disjoint;
            }

            public static bool SphereContainsOrIntersectsPoint(BoundingSphere sphere, Vector3 point)
            {
                return sphere.Contains(point) != ContainmentType.Disjoint;
            }
        }

        /// <summary>
        /// Wraps an XNA BoundingFrustum built from a combined matrix, usually a view matrix times a
        /// projection matrix, and exposes its six planes, its corners and the usual containment
        /// tests.
        /// </summary>
        public class FrustumOps
        {
            /// <summary>
            /// The six planes are derived from the matrix, so changing any part of the view or
            /// projection yields a different frustum.
            /// </summary>
            public static BoundingFrustum Frustum(Matrix matrix)
            {
                return new BoundingFrustum(matrix);
            }

            public static Plane FrustumBottomPlane(BoundingFrustum frustum)
            {
                return frustum.Bottom;
            }

            public static Plane FrustumLeftPlane(BoundingFrustum frustum)
            {
                return frustum.Left;
            }

            public static Plane FrustumNearPlane(BoundingFrustum frustum)
            {
                return frustum.Near;
            }

            public static Plane FrustumRightPlane(BoundingFrustum frustum)
            {
                return frustum.Right;
            }

            public static Plane FrustumTopPlane(BoundingFrustum frustum)
            {
                return frustum.Top;
            }

            public static Plane FrustumFarPlane(BoundingFrustum frustum)
            {
                return frustum.Far;
            }

            public static Matrix FrustumMatrix(BoundingFrustum frustum)
            {
                return frustum.Matrix;
            }

            /// <summary>
            /// Contains, ContainsOrIntersects and Intersects follow the same meanings as in
            /// BoundingBoxOps.
            /// </summary>
            public static bool FrustumContainsBox(BoundingFrustum frustum, BoundingBox box)
            {
                return frustum.Contains(box) == ContainmentType.Contains;
            }

            public static bool FrustumContainsSphere(BoundingFrustum frustum, BoundingSphere sphere)
            {
                return frustum.Contains(sphere) == ContainmentType.Contains;
            }

            public static bool FrustumContainsPoint(BoundingFrustum frustum, Vector3 point)
            {
                return frustum.Contains(point) == ContainmentType.Contains;
            }


            public static bool FrustumContainsOrIntersectsBox(BoundingFrustum frustum, BoundingBox box)
            {
                return frustum.Contains(box) != ContainmentType.Disjoint;
            }

            public static bool FrustumContainsOrIntersectsSphere(BoundingFrustum frustum, BoundingSphere sphere)
            {
                return frustum.Contains(sphere) != ContainmentType.Disjoint;
            }

            public static bool FrustumContainsOrIntersectsPoint(BoundingFrustum frustum, Vector3 point)
            {
                return frustum.Contains(point) != ContainmentType.Disjoint;
            }


            public static bool FrustumIntersectsBox(BoundingFrustum frustum, BoundingBox box)
            {
                return frustum.Intersects(box);
            }
            public static bool FrustumIntersectsSphere(BoundingFrustum frustum, BoundingSphere sphere)
            {
                return frustum.Intersects(sphere);
            }


            /// <summary>
            /// XNA GetCorners returns the eight corners of the frustum, converted here to an
            /// IArray.
            /// </summary>
            public static IArray<Vector3> FrustumCorners(BoundingFrustum frustum)
            {
                return frustum.GetCorners().ToIArray();
            }
        }

        public class MatrixOps
        {
            /// <summary>
            /// Arguments are in row-major order, m11 to m44. In the XNA row-vector convention, m41,
            /// m42 and m43 hold the translation.
            /// </summary>
            public static Matrix Matrix(float m11, float m12, float m13, float m14,
                      float m21, float m22, float m23, float m24,
                      float m31, float m32, float m33, float m34,
                      float m41, float m42, float m43, float m44)
            {
                return new Matrix(m11, m12, m13, m14,
                    m21, m22, m23, m24,
                    m31, m32, m33, m34,
                    m41, m42, m43, m44
                    );
            }

            /// <summary>
            /// Fills a row-major matrix from the array, taking identity values for any missing
            /// entries: 12 values give the first three rows with a last row of 0,0,0,1, and an
            /// empty array gives the identity. Entries after the sixteenth are ignored.
            /// </summary>
            public static Matrix Matrix_from_Array(IArray<float> array)
            {
                var identityValues = new float[]
                {
                    1f,0f,0f,0f,
                    0f,1f,0f,0f,
                    0f,0f,1f,0f,
                    0f,0f,0f,1f,
                };
                // Element i comes from the array when i < array.Count and from identityValues
                // otherwise, so the result always has 16 entries.
                var totalAry = ImmutableArray.Range(16).Select(i => (i >= array.Count) ? 
                    identityValues[i] : array[i]);
                return new Matrix(
                    totalAry[0], totalAry[1], totalAry[2], totalAry[3],
                    totalAry[4], totalAry[5], totalAry[6], totalAry[7],
                    totalAry[8], totalAry[9], totalAry[10], totalAry[11],
                    totalAry[12], totalAry[13], totalAry[14], totalAry[15]
                    );
            }

            public static IArray<float> Array_from_Matrix(Matrix matrix)
            {
                return Math3D.Array_from_Matrix(matrix);
            }

            /// <summary>
            /// Builds a rotation with primaryAxis in row primaryAxisIndex and biasAxis, made
            /// perpendicular to it, in row biasAxisIndex. The third row is their cross product. The
            /// indices are drawn from 1, 2 and 3, and the remaining index becomes the secondary
            /// row.
            /// </summary>
            public static Matrix Matrix_from_Primary_and_Bias(
                int primaryAxisIndex, Vector3 primaryAxis,
                int biasAxisIndex, Vector3 biasAxis)
            {
                // The secondary row is the first of 1, 2, 3 matching neither index: primary 3 with
                // bias 1 gives 2. If both indices are equal, two rows remain and the lower one is
                // taken.
                int secondaryAxisIndex =
                    ( from i in new int[] { 1, 2, 3 } where i != primaryAxisIndex && i != biasAxisIndex select i).First();
                var matrix = ViperGeometryOps.MatrixOps.MatrixIdentity();

                // Normalizing the local copies lets the cross products below produce unit vectors
                // for perpendicular inputs. A bias parallel to the primary axis gives a zero cross
                // product that cannot be made unit length.
                primaryAxis.Normalize();
                biasAxis.Normalize();

                matrix = ViperGeometryOps.MatrixOps.SetMatrixRow(matrix, primaryAxisIndex, primaryAxis);
                // primary × bias is perpendicular to both: Z × X gives Y.
                var bitangent = Vector3.Cross(primaryAxis, biasAxis);
                bitangent.Normalize();

                matrix = ViperGeometryOps.MatrixOps.SetMatrixRow(matrix, secondaryAxisIndex, bitangent);
                // bitangent × primary returns to the bias direction with any part along the
                // primary axis removed: Y × Z gives X.
                var tangent = Vector3.Cross(bitangent, primaryAxis);
                tangent.Normalize();

                matrix = ViperGeometryOps.MatrixOps.SetMatrixRow(matrix, biasAxisIndex, tangent);

                // A negative determinant means the rows form a mirrored basis; negating the
                // secondary row turns it back into a rotation without touching the primary or bias
                // rows.
                if (Determinant(matrix) < 0.0)
                {
                    matrix = SetMatrixRow(matrix, secondaryAxisIndex, -bitangent);
                }

                return matrix;
            }

            /// <summary>
            /// Negates the six off-diagonal entries of the upper 3x3 and keeps the diagonal, the
            /// fourth column and the translation row. For a rotation about Z, where the only
            /// off-diagonal terms are M12 = sinθ and M21 = -sinθ, this gives the rotation by -θ.
            /// </summary>
            public static Matrix FlipMatrixBasis(Matrix matrix)
            {
                return new Matrix(
                     matrix.M11, -matrix.M12, -matrix.M13, matrix.M14,
                    -matrix.M21, matrix.M22, -matrix.M23, matrix.M24,
                    -matrix.M31, -matrix.M32, matrix.M33, matrix.M34,
                    matrix.M41, matrix.M42, matrix.M43, matrix.M44);
            }

            public static Matrix MatrixIdentity()
            {
                return Microsoft.Xna.Framework.Matrix.Identity;
            }

            /// <summary>
            /// The XNA indexer counts rows and columns from 0 to 3, unlike MatrixRow, which counts
            /// rows from 1 to 4.
            /// </summary>
            public static float MatrixElement(Matrix matrix, int row, int column)
            {
                return matrix[row, column];
            }

            /// <summary>
            /// ToFloatArray lists the 16 entries row by row, M11 to M44.
            /// </summary>
            public static IArray<float> MatrixElements(Matrix matrix)
            {
                return ImmutableArray.Create(Microsoft.Xna.Framework.Matrix.ToFloatArray(matrix));
            }

            /// <summary>
            /// Builds a world matrix that turns an object at objectPosition to face cameraPosition;
            /// cameraForwardVector is used when the two positions coincide.
            /// </summary>
            public static Matrix BillboardMatrix(Vector3 objectPosition, Vector3 cameraPosition, Vector3 cameraUpVector, Vector3 cameraForwardVector)
            {
                return Microsoft.Xna.Framework.Matrix.CreateBillboard(objectPosition, cameraPosition, cameraUpVector, cameraForwardVector);
            }

            /// <summary>
            /// Like BillboardMatrix, but the rotation is limited to turning about rotateAxis.
            /// </summary>
            public static Matrix ConstrainedBillboardMatrix(Vector3 objectPosition, Vector3 cameraPosition, Vector3 rotateAxis, Vector3 cameraForwardVector, Vector3 objectForwardVector)
            {
                return Microsoft.Xna.Framework.Matrix.CreateConstrainedBillboard(objectPosition, cameraPosition, rotateAxis, cameraForwardVector, objectForwardVector);
            }

            public static Matrix MatrixFromAxisAngle(Vector3 axis, float angle)
            {
                return Microsoft.Xna.Framework.Matrix.CreateFromAxisAngle(axis, angle);
            }

            public static Matrix MatrixFromQuaternion(Quaternion quaternion)
            {
                return Microsoft.Xna.Framework.Matrix.CreateFromQuaternion(quaternion);
            }

            public static Matrix MatrixFromYawPitchRoll(float yaw, float pitch, float roll)
            {
                return Microsoft.Xna.Framework.Matrix.CreateFromYawPitchRoll(yaw, pitch, roll);
            }

            /// <summary>
            /// Builds a view matrix, not a world matrix: it moves the world so the camera at
            /// position looks toward target, with up fixing the roll.
            /// </summary>
            public static Matrix LookAtMatrix(Vector3 position, Vector3 target, Vector3 up)
            {
                return Microsoft.Xna.Framework.Matrix.CreateLookAt(position, target, up);
            }

            public static Matrix OrthographicMatrix(float width, float height, float nearPlane, float farPlane)
            {
                return Microsoft.Xna.Framework.Matrix.CreateOrthographic(width, height, nearPlane, farPlane);
            }

            public static Matrix OrthographicOffCenterMatrix(float left, float right, float bottom, float top, float nearPlane, float farPlane)
            {
                return Microsoft.Xna.Framework.Matrix.CreateOrthographicOffCenter(left, right, bottom, top, nearPlane, farPlane);
            }

            public static Matrix PerspectiveMatrix(float width, float height, float nearPlane, float farPlane)
            {
                return Microsoft.Xna.Framework.Matrix.CreatePerspective(width, height, nearPlane, farPlane);
            }

            /// <summary>
            /// XNA requires a field of view between 0 and π, and near and far distances that are
            /// positive with near less than far; otherwise it throws ArgumentOutOfRangeException.
            /// </summary>
            public static Matrix PerspectiveFieldOfViewMatrix(float fieldOfView, float aspectRatio, float nearPlane, float farPlane)
            {
                return Microsoft.Xna.Framework.Matrix.CreatePerspectiveFieldOfView(fieldOfView, aspectRatio, nearPlane, farPlane);
            }


            public static Matrix PerspectiveOffCenter(float left, float right, float bottom, float top, float nearPlane, float farPlane)
            {
                return Microsoft.Xna.Framework.Matrix.CreatePerspectiveOffCenter(left, right, bottom, top, nearPlane, farPlane);
            }

            public static Matrix ReflectionMatrix(Plane plane)
            {
                return Microsoft.Xna.Framework.Matrix.CreateReflection(plane);
            }

            public static Matrix RotationXMatrix(float radians)
            {
                return Microsoft.Xna.Framework.Matrix.CreateRotationX(radians);
            }

            public static Matrix RotationYMatrix(float radians)
            {
                return Microsoft.Xna.Framework.Matrix.CreateRotationY(radians);
            }

            public static Matrix RotationZMatrix(float radians)
            {
                return Microsoft.Xna.Framework.Matrix.CreateRotationZ(radians);
            }

            public static Matrix ScaleMatrix(float scale)
            {
                return Microsoft.Xna.Framework.Matrix.CreateScale(scale);
            }

            public static Matrix VectorScaleMatrix(Vector3 scales)
            {
                return Microsoft.Xna.Framework.Matrix.CreateScale(scales);
            }

            /// <summary>
            /// Flattens geometry onto the plane along lightDirection; the result goes in a world
            /// transform chain like any other matrix.
            /// </summary>
            public static Matrix ShadowMatrix(Vector3 lightDirection, Plane plane)
            {
                return Microsoft.Xna.Framework.Matrix.CreateShadow(lightDirection, plane);
            }

            public static Matrix TranslationMatrix(Vector3 position)
            {
                return Microsoft.Xna.Framework.Matrix.CreateTranslation(position);
            }

            /// <summary>
            /// forward and up set the orientation and position sets the translation row, giving the
            /// inverse of the LookAtMatrix view for the same frame.
            /// </summary>
            public static Matrix WorldMatrix(Vector3 position, Vector3 forward, Vector3 up)
            {
                return Microsoft.Xna.Framework.Matrix.CreateWorld(position, forward, up);
            }

            /// <summary>
            /// The scale, rotation and translation outputs are discarded; only Decompose's success
            /// flag is returned.
            /// </summary>
            public static bool CanDecompose(Matrix matrix)
            {
                Vector3 scale;
                Vector3 position;
                Quaternion rotation;

                return matrix.Decompose(out scale, out rotation, out position);
            }

            public static Vector3 GetMatrixTranslation(Matrix matrix)
            {

                return matrix.Translation;
            }


            /// <summary>
            /// Matrix is a value type, so setting Translation changes this method's copy, which is
            /// then returned; the caller's matrix is untouched.
            /// </summary>
            public static Matrix SetMatrixTranslation(Matrix matrix, Vector3 v)
            {
                matrix.Translation = v; 
                return matrix;
            }

            /// <summary>
            /// Throws with the resource message when the matrix cannot be split into scale,
            /// rotation and translation; see CanDecompose for a non-throwing check.
            /// </summary>
            public static Vector3 GetMatrixScaling(Matrix matrix)
            {

                Vector3 scale;
                Vector3 position;
                Quaternion rotation;
                if (!matrix.Decompose(out scale, out rotation, out position))
                {
                    throw new Exception(Resource.UnabletoDecomposeMatrix);
                }

                return scale;
            }


            /// <summary>
            /// Two failure paths differ: an ArithmeticException from Decompose yields an all-NaN
            /// quaternion, while a false result throws with the resource message.
            /// </summary>
            public static Quaternion GetMatrixRotation(Matrix matrix)
            {

                Vector3 scale;
                Vector3 position;
                Quaternion rotation;
                bool success = false;
                try
                {
                    success = matrix.Decompose(out scale, out rotation, out position);
                }
                catch ( ArithmeticException)
                {
                    //This can happen with a non-uniformly scaled matrix. 
                    return new Quaternion(float.NaN, float.NaN, float.NaN, float.NaN);
                }

                if (!success)
                {
                    throw new Exception(Resource.UnabletoDecomposeMatrix);
                }

                return rotation;
            }

            public static float Determinant(Matrix matrix)
            {
                return matrix.Determinant();
            }

            /// <summary>
            /// XNA Invert computes the inverse directly; a singular matrix, with determinant 0, has
            /// no inverse.
            /// </summary>
            public static Matrix InvertMatrix(Matrix matrix)
            {
                return Microsoft.Xna.Framework.Matrix.Invert(matrix);
            }


            public static Matrix Transpose(Matrix matrix)
            {
                return Microsoft.Xna.Framework.Matrix.Transpose(matrix);
            }


            /// <summary>
            /// Rows count from 1 to 4 and return only the first three entries of the row, so row 4
            /// is the translation. Any other row number gives the zero vector instead of throwing.
            /// </summary>
            public static Vector3 MatrixRow(int row, Matrix matrix)
            {
                switch (row)
                {
                    case 1:
                        return new Vector3(matrix.M11, matrix.M12, matrix.M13);
                    case 2:
                        return new Vector3(matrix.M21, matrix.M22, matrix.M23);
                    case 3:
                        return new Vector3(matrix.M31, matrix.M32, matrix.M33);
                    case 4:
                        return new Vector3(matrix.M41, matrix.M42, matrix.M43);
                    default:
                        return new Vector3();
                }
            }

            public static Matrix SetMatrixRow(Matrix matrix, int row, Vector3 v)
            {
                return Math3D.SetMatrixRow(matrix, row, v);
            }

            /// <summary>
            /// XNA multiplies row vectors on the left, so S * R * T scales first, then rotates,
            /// then translates; the three methods below keep the same order with one step omitted.
            /// </summary>
            public static Matrix ScalingRotationTranslationMatrix(
                    Vector3 scales, Quaternion rotation, Vector3 translation)
            {

                return MatrixOps.VectorScaleMatrix(scales) *
                    MatrixOps.MatrixFromQuaternion(rotation) *
                    MatrixOps.TranslationMatrix(translation);
            }

            public static Matrix ScalingRotationMatrix(
                   Vector3 scales, Quaternion rotation)
            {
                return MatrixOps.VectorScaleMatrix(scales) *
                    MatrixOps.MatrixFromQuaternion(rotation);
            }

            public static Matrix ScalingTranslationMatrix(
                      Vector3 scales, Vector3 translation)
            {
                return MatrixOps.VectorScaleMatrix(scales) *
                     MatrixOps.TranslationMatrix(translation);
            }


            public static Matrix RotationTranslationMatrix(
                          Quaternion rotation, Vector3 translation)
            {
                return MatrixOps.MatrixFromQuaternion(rotation) *
                    MatrixOps.TranslationMatrix(translation);
            }
        }

        public class MathOps
        {
            /// <summary>
            /// Computes a + (b - a)*u + (c - a)*v, the scalar form of VectorOps.Barycentric.
            /// </summary>
            public static float BarycentricFloat(float a, float b, float c, float u, float v)
            {
                return MathHelper.Barycentric(a, b, c, u, v);
            }

            public static float CatmullRomFloat(float value1, float value2, float value3, float value4, float weight)
            {
                return MathHelper.CatmullRom(value1, value2, value3, value4, weight);
            }

            public static float HermiteFloat(float value1, float tangent1, float value2, float tangent2, float amount)
            {
                return MathHelper.Hermite(value1, tangent1, value2, tangent2, amount);
            }

            /// <summary>
            /// MathHelper.Clamp returns min below the range and max above it; ClampInt uses the int
            /// overload for the same rule.
            /// </summary>
            public static float ClampFloat(float value, float min, float max)
            {
                return MathHelper.Clamp(value, min, max);
            }

            public static int ClampInt(int value, int min, int max)
            {
                return MathHelper.Clamp(value, min, max);
            }

            /// <summary>
            /// Returns the absolute difference, so FloatDistance(3, -2) is 5.
            /// </summary>
            public static float FloatDistance(float value1, float value2)
            {
                return MathHelper.Distance(value1, value2);
            }

            public static bool IsPowerOfTwo(int value)
            {
                return MathHelper.IsPowerOfTwo(value);
            }

            public static float FloatLerp(float value1, float value2, float amount)
            {
                return MathHelper.Lerp(value1, value2, amount);
            }

            /// <summary>
            /// Maps min to 0 and max to 1 without clamping: 5 in [0, 10] gives 0.5 and 15 gives
            /// 1.5. Equal min and max divide by zero, giving ±infinity or NaN under float rules.
            /// </summary>
            public static float Rescale_Float(float value, float min, float max)
            {
                return (value - min) / (max - min);
            }

            public static float GreaterFloat(float value1, float value2)
            {
                return MathHelper.Max(value1, value2);
            }

            public static float LesserFloat(float value1, float value2)
            {
                return MathHelper.Min(value1, value2);
            }

            /// <summary>
            /// GreaterInt and LesserInt compare directly rather than through MathHelper, which is
            /// used for the float versions.
            /// </summary>
            public static int GreaterInt(int value1, int value2)
            {
                return value1 < value2 ? value2 : value1;
            }

            public static int LesserInt(int value1, int value2)
            {
                return value1 > value2 ? value2 : value1;
            }

            /// <summary>
            /// MathHelper.SmoothStep clamps amount to 0..1 and eases it with a cubic, as in the
            /// vector versions.
            /// </summary>
            public static float SmoothStepFloat(float value1, float value2, float amount)
            {
                return MathHelper.SmoothStep(value1, value2, amount);
            }

            public static float ToDegrees(float radians)
            {
                return MathHelper.ToDegrees(radians);
            }

            public static float ToRadians(float degrees)
            {
                return MathHelper.ToRadians(degrees);
            }

            /// <summary>
            /// Brings any angle in radians into the range -π to π: 3π/2 becomes -π/2.
            /// </summary>
            public static float WrapAngle(float angle)
            {
                return MathHelper.WrapAngle(angle);
            }

            /// <summary>
            /// float.Epsilon is the smallest positive float, so this holds only when x and y are
            /// equal or differ by that smallest step; 0.1f + 0.2f compared with 0.3f needs no more
            /// than that.
            /// </summary>
            public static bool FloatEquals(float x, float y)
            {
                return Math.Abs(x - y) <= float.Epsilon;
            }
        }

        /// <summary>
        /// Wraps VertexOctree spatial queries over a point set. The queries return indices into the
        /// point array the octree was built from, not positions.
        /// </summary>
        public class OctreeOps
        {
            [Impure]
            public static VertexOctree PointOctree(IArray<Vector3> points)
            {
                return new VertexOctree(points);
            }

            /// <summary>
            /// ClosestPoint and ClosestVertex make the same call and return the index of the
            /// nearest point.
            /// </summary>
            public static int ClosestPoint(VertexOctree octree, Vector3 point)
            {
                return octree.FindClosestPoint(point);
            }

            public static int ClosestVertex(VertexOctree octree, Vector3 point)
            {
                return octree.FindClosestPoint(point);
            }

            /// <summary>
            /// Takes a squared radius and square-roots it before the query, so 25 searches within
            /// 5. Octree_Closest_Points_by_Distance passes its radius unchanged.
            /// </summary>
            public static IArray<int> OctreeNearPoints(VertexOctree octree, Vector3 point, float distanceSquared)
            {
                return octree.FindPointsNear(point, (float)Math.Sqrt(distanceSquared));
            }

            public static IArray<int> Octree_Closest_Points_by_Distance(VertexOctree octree, Vector3 point, float distance)
            {
                return octree.FindPointsNear(point, distance);
            }

            public static IArray<int> OctreePointsInBox(VertexOctree octree, BoundingBox box)
            {
                return octree.PointsInBox(box);
            }

            public static IArray<int> OctreePointsInSphere(VertexOctree octree, BoundingSphere sphere)
            {
                return octree.PointsInSphere(sphere);
            }

            /// <summary>
            /// Builds a fresh octree over the mesh vertices on each call, finds the nearest vertex,
            /// then projects the point onto each face that uses that vertex and returns the
            /// projection with the smallest Item1. Faces not touching the nearest vertex are not
            /// examined.
            /// </summary>
            public static Vector3 ClosestPointOnSurface(TriMesh mesh, Vector3 point)
            {
                var vertexIndex = new VertexOctree(mesh.Vertices).FindClosestPoint(point);
                // A negative index means the octree found no vertex, and the result is a vector of
                // positive infinities rather than an exception.
                if (vertexIndex < 0)
                {
                    return new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity); 
                }

                var facePoints = mesh.GetFacesFromVertexIndex(vertexIndex).ToEnumerable().Select(faceId => 
                    Utilities.ClosestPointOnTriangle(mesh.GetFace(faceId), point)
                    ).ToList();

                var dtsq = float.PositiveInfinity;
                var ti = -1;
                for (int i = 0; i < facePoints.Count; ++i)
                {
                    // Uses <= so that, among equal Item1 values, the later face in the list wins.
                    if (facePoints[i].Item1 <= dtsq)
                    {
                        dtsq = facePoints[i].Item1;
                        ti = i;
                    }
                }

                return facePoints[ti].Item2;
            }

            public static IArray<int> ClosestVertices(VertexOctree octree, Vector3 point, int n)
            {
                return octree.FindNClosestPoints(point, n).ToIArray();
            }
        }

        /// <summary>
        /// Builds and queries ray-trace scenes through the object returned by
        /// EmbreeApiWrapper.Instance; the RayTraceIntersection accessors read the fields of a hit
        /// result.
        /// </summary>
        public class FaceRayIntersectionOps // used for ray-tracing
        {
            [Impure]
            public static RayTraceScene RayTraceScene(bool staticOrDynamic)
            {
                // staticOrDynamic is passed through unchanged to the wrapper when the scene is
                // created.
                return EmbreeApiWrapper.Instance.CreateRayTraceScene(staticOrDynamic);
            }

            [Impure]
            public static Tuple<RayTraceScene,int> RayTraceAddGeometry(RayTraceScene scene, TriMesh mesh)
            {
                // Returns the scene together with an int geometry id; the enable, disable, update
                // and delete calls identify the same geometry by that id.
                return EmbreeApiWrapper.Instance.AddGeometry(scene, mesh);
            }

            [Impure]
            public static Tuple<RayTraceScene,int> RayTraceEnableGeometry(RayTraceScene scene, int geometryId)
            {
                return EmbreeApiWrapper.Instance.EnableGeometry(scene, geometryId);
            }

            [Impure]
            public static Tuple<RayTraceScene,int> RayTraceDisableGeometry(RayTraceScene scene, int geometryId)
            {
                return EmbreeApiWrapper.Instance.DisableGeometry(scene, geometryId);
            }

            [Impure]
            public static Tuple<RayTraceScene, int> RayTraceUpdateGeometry(RayTraceScene scene, int geometryId, TriMesh mesh)
            {
                return EmbreeApiWrapper.Instance.UpdateGeometry(scene, geometryId, mesh);
            }

            [Impure]
            public static RayTraceScene RayTraceDeleteGeometry(RayTraceScene scene, int geometryId)
            {
                return EmbreeApiWrapper.Instance.DeleteGeometry(scene, geometryId);
            }

            /// <summary>
            /// Check RayTraceHit before relying on the other fields; they describe a surface hit
            /// only when IsValidHit is true.
            /// </summary>
            public static float RayTraceDistance(RayTraceIntersection data)
            {
                return data.Distance;
            }

            public static Vector3 RayTraceUV(RayTraceIntersection data)
            {
                return data.UV;
            }

            public static bool RayTraceHit(RayTraceIntersection data)
            {
                return data.IsValidHit;
            }

            public static Vector3 RayTraceNormal(RayTraceIntersection data)
            {
                return data.Normal;
            }

            public static int RayTraceFaceId(RayTraceIntersection data)
            {
                return data.FaceId;
            }

            public static int RayTraceGeometryId(RayTraceIntersection data)
            {
                return data.GeometryId;
            }

            public static Vector3 RayTraceCoordinates(RayTraceIntersection data)
            {
                return data.HitCoordinates;
            }

            [Impure]
            public static RayTraceIntersection RayTraceFaceIntersection(RayTraceScene scene, Ray ray)
            {
                // A single ray is wrapped in a one-element array for the batch helper, and the
                // first result is returned.
                var rays = ImmutableArray.Create(ray);
                return Utilities.FaceRayIntersectionsHelper(scene, rays)[0];
            }

            [Impure]
            public static IArray<RayTraceIntersection> RayTraceFaceIntersections(RayTraceScene scene, IArray<Ray> rays)
            {
                return Utilities.FaceRayIntersectionsHelper(scene, rays);
            }

            [Impure]
            public static bool RayTraceGeometryOccluded(RayTraceScene scene, Ray ray)
            {
                // Same single-ray wrapping as RayTraceFaceIntersection, but the occlusion helper
                // yields only a boolean per ray.
                var rays = ImmutableArray.Create(ray);
                return Utilities.RayFacesOccludedHelper(scene, rays)[0];
            }

            [Impure]
            public static IArray<RayTraceIntersection> RayTraceAllIntersectingFaces(RayTraceScene scene, Ray ray)
            {
                // Unlike RayTraceFaceIntersection, which returns one result, this returns every
                // face the ray passes through.
                return Utilities.RayAllIntersectingFacesHelper(scene, ray);
            }
        }

        /// <summary>
        /// Builds splines from knots or raw buffers, reads their buffers, splits and combines them,
        /// and samples points and frames along them; most work is done by Spline and
        /// ShapeOperations.
        /// </summary>
        public class SplineShapeOps
        {
            public static Spline CreateEmptySpline()
            {
                return new Spline();
            }

            /// <summary>
            /// Rejects fewer than two knots before construction with a plain Exception; closed is
            /// passed to the Spline constructor as is.
            /// </summary>
            public static Spline CreateSplineFromKnots(IArray<Vector3> vertices, bool closed)
            {
                if (vertices.Count < 2)
                {
                    throw new Exception("Invalid spline construction: must have at least 2 vertices.");
                }
                return new Spline(vertices, closed);
            }

            public static Spline CreateSplineFromBuffers(IArray<Vector3> verticesBuffer, IArray<int> segmentVertexIndices,
                IArray<Vector3> tangentBuffer, IArray<int> segmentTangentIndices, IArray<int> segmentTypes)
            {
                // Vertex indices must pair up, and so must tangent indices. When tangent indices
                // are given, there must be exactly as many as vertex indices: 6 vertex indices
                // accept 0 or 6 tangent indices but not 4. An empty tangent array skips the size
                // match.
                if (segmentVertexIndices.Count % 2 != 0 || segmentTangentIndices.Count % 2 != 0 || 
                    (!segmentTangentIndices.IsEmpty() && (segmentVertexIndices.Count != segmentTangentIndices.Count)))
                {
                    throw new Exception("Invalid spline construction: the segmentVertexIndices must have an " +
                                                         "even number of elements. If we are using tangents " +
                                                         "then segmentTangentIndices arrays must be an even " +
                                                         "number and the segmentVertexIndices and " +
                                                         "segmentTangentIndices arrays must also be the same size.");
                }
                return new Spline(verticesBuffer, segmentVertexIndices, tangentBuffer, segmentTangentIndices,segmentTypes);
            }

            public static int SplineSegmentCount(Spline s)
            {
                return s.SegmentCount;
            }

            public static IArray<Vector3> SplineVerticesBuffer(Spline s)
            {
                return s.VerticesBuffer;
            }

            public static IArray<int> SplineSegmentIndices(Spline s)
            {
                return s.SegmentVertexIndices;
            }

            public static IArray<Vector3> SplineTangentsBuffer(Spline s)
            {
                return s.TangentsBuffer;
            }

            public static IArray<int> SplineSegmentTypes(Spline s)
            {
                return s.SegmentTypes;
            }

            public static Spline SetSplineSegmentTypes(Spline s, IArray<int> segmentTypes)
            {
                return s.SetSegmentTypes(segmentTypes);
            }

            public static IArray<int> SplineTangentIndices(Spline s)
            {
                return s.SegmentTangentIndices;
            }

            public static IArray<int> SplineMaterialIDs(Spline s)
            {
                return s.MaterialIDs;
            }

            public static Spline SetSplineMaterialIDs(Spline s, IArray<int> materialids)
            {
                return s.SetMaterialIDs(materialids);
            }

            public static IArray<int> SplineSegmentsToElementsMapping(Spline s)
            {
                return ShapeOperations.SubObjectSegments(s);
            }

            public static IArray<Spline> SplineElements(Spline s)
            {
                return ShapeOperations.SplineElements(s);
            }

            /// <summary>
            /// The map needs exactly one entry per segment; any other length throws
            /// IndexOutOfRangeException before splitting.
            /// </summary>
            public static IArray<Spline> SplitSplineBySegment(Spline s, IArray<int> segmentToSubObjectMap)
            {
                if (segmentToSubObjectMap.Count != s.SegmentCount)
                {
                    throw new IndexOutOfRangeException();
                }

                return s.SplitIntoElements(segmentToSubObjectMap);
            }

            public static Spline CombineSplines(IArray<Spline> splines)
            {
                return Spline.CombineSplines(splines);
            }

            /// <summary>
            /// Wraps the two splines in an array, spline1 first, and combines them as
            /// CombineSplines does.
            /// </summary>
            public static Spline Attach_Splines(Spline spline1, Spline spline2)
            {
                return Spline.CombineSplines(ImmutableArray.Create(spline1, spline2));
            }

            /// <summary>
            /// Spline_Is_Empty, Spline_Is_Closed and Spline_Length read the spline's own properties
            /// without computing anything here.
            /// </summary>
            public static bool Spline_Is_Empty(Spline spline)
            {
                return spline.IsEmpty;
            }

            public static bool Spline_Is_Closed(Spline spline)
            {
                return spline.IsClosed;
            }

            public static float Spline_Length(Spline spline)
            {
                return spline.Length;
            }

            public static IArray<IArray<Vector3>> Spline_Knots_and_Controls(Spline spline)
            {
                return ShapeOperations.KnotsAndControls(spline);
            }

            public static IArray<Vector3> Points_on_Spline(Spline spline, IArray<float> samples, bool loop)
            {
                return ShapeOperations.Points_on_Spline(spline, samples, loop);
            }

            public static IArray<Tuple<Vector3, Vector3>> Points_and_Tangents_on_Spline(
                Spline spline, IArray<float> samples, bool loop, float stepSize, int forwardSteps, int backwardSteps)
            {
                return ShapeOperations.Points_and_Tangents_on_Spline(spline, samples, loop, stepSize, forwardSteps, backwardSteps);
            }

            /// <summary>
            /// Besides the sampling arguments of Points_and_Tangents_on_Spline, this takes an up
            /// vector that ShapeOperations uses when building each frame.
            /// </summary>
            public static IArray<Matrix> Transforms_on_Spline(Spline spline, IArray<float> samples, bool loop,
                float stepSize, int forwardSteps, int backwardSteps, Vector3 up)
            {
                return ShapeOperations.Transforms_on_Spline(
                    spline,
                    samples,
                    loop,
                    stepSize,
                    forwardSteps,
                    backwardSteps,
                    up);
            }

            /// <summary>
            /// Instead of a fixed up vector, a second guide spline is sampled together with the
            /// base spline.
            /// </summary>
            public static IArray<Matrix> Transforms_on_Spline_with_Guide(Spline baseSpline, Spline guideSpline, IArray<float> samples,
                bool loop, float stepSize, int forwardSteps, int backwardSteps)
            {
                return ShapeOperations.Transforms_on_Spline_with_Guide(
                    baseSpline,
                    guideSpline,
                    samples,
                    loop,
                    stepSize,
                    forwardSteps,
                    backwardSteps);
            }

            public static float Loop_Float(float value, bool loop)
            {
                return Math3D.Loop_Float(value, loop);
            }

            public static Spline Offset_Spline(Spline spline, Vector3 vector)
            {
                return ShapeOperations.Offset_Spline(spline, vector);
            }

            public static Spline Transform_Spline(Spline spline, Matrix matrix)
            {
                return ShapeOperations.Transform_Spline(spline, matrix);
            }
        }

        public class BezierOps
        {
            public static IArray<Vector3> BezierSegmentsFromAnchors(IArray<Vector3> points)
            {
                return Utilities.ComputeBezierSegmentsFromCurve(points);
            }

            /// <summary>
            /// Interpolates the curve defined by a, b, c and d at parameter t using
            /// Utilities.CalculateBezierPoint.
            /// </summary>
            public static Vector3 BezierInterpolate(float t, Vector3 a, Vector3 b, Vector3 c, Vector3 d)
            {
                return Utilities.CalculateBezierPoint(t, a, b, c, d);
            }
        }

        /// <summary>
        /// Offers three styles of randomness: methods keyed by seed and index through
        /// RandomOperations, methods that advance a caller-supplied System.Random, and methods that
        /// draw from the shared static generator.
        /// </summary>
        public static class RandomOps
        {
            public static float RandFloat(int seed, int index)
            {
                return RandomOperations.RandFloat(seed, index);
            }
            
            public static int RandInt(int seed, int index)
            {
                return RandomOperations.RandInt(seed, index);
            }

            public static float Random_Float_in_Range(int seed, int index, float min, float max)
            {
                return RandomOperations.Random_Float_in_Range(seed, index, min, max);
            }

            public static int Random_Integer_in_Range(int seed, int index, int min, int max)
            {
                return RandomOperations.Random_Integer_in_Range(seed, index, min, max);
            }

            public static bool Random_Boolean_with_Bias(int seed, int index, float bias)
            {
                return RandomOperations.Random_Boolean_with_Bias(seed, index, bias);
            }

            public static bool Random_Boolean(int seed, int index)
            {
                return RandomOperations.Random_Boolean(seed, index);
            }

            public static IArray<float> Array_of_Random_Floats(int seed, int n)
            {
                return RandomOperations.Array_of_Random_Floats(seed, n);
            }

            public static IArray<float> Array_of_Random_Floats_in_Range(int seed, int n, float min, float max)
            {
                return RandomOperations.Array_of_Random_Floats_in_Range(seed, n, min, max);
            }

            public static IArray<Vector3> Array_of_Random_Vectors(int seed, int n)
            {
                return RandomOperations.Array_of_Random_Vectors(seed, n);
            }

            public static IArray<Vector3> Array_of_Random_Vectors_in_Range(int seed, int n, Vector3 min, Vector3 max)
            {
                return RandomOperations.Array_of_Random_Vectors_in_Range(seed, n, min, max);
            }

            public static IArray<int> Array_of_Random_Integers(int seed, int n)
            {
                return RandomOperations.Array_of_Random_Integers(seed, n);
            }

            public static IArray<int> Array_of_Random_Integers_in_Range(int seed, int n, int min, int max)
            {
                return RandomOperations.Array_of_Random_Integers_in_Range(seed, n, min, max);
            }

            public static IArray<bool> Array_of_Random_Booleans_with_Bias(int seed, int n, float bias)
            {
                return RandomOperations.Array_of_Random_Booleans_with_Bias(seed, n, bias);
            }

            public static IArray<bool> Array_of_Random_Booleans(int seed, int n)
            {
                return RandomOperations.Array_of_Random_Booleans(seed, n);
            }

            public static IArray<T> Shuffle_Array<T>(int seed, IArray<T> array)
            {
                return RandomOperations.Shuffle_Array(seed, array);
            }

            /// <summary>
            /// A System.Random seeded with the same value yields the same sequence on the same
            /// runtime, so callers can replay results.
            /// </summary>
            public static System.Random RandomNumberGenerator(int seed)
            {
                return new System.Random(seed);
            }

            public static System.Random RandomNumberGeneratorWithoutSeed()
            {
                return new System.Random();
            }

            [Impure]
            public static float PseudoRandomFloat(System.Random r)
            {
                return (float)r.NextDouble();
            }

            /// <summary>
            /// Returns a value in [0, max); a negative max makes System.Random throw
            /// ArgumentOutOfRangeException.
            /// </summary>
            [Impure]
            public static int PseudoRandomInt(System.Random r, int max)
            {
                return r.Next(max);
            }

            /// <summary>
            /// The upper bound is exclusive: (3, 6) returns 3, 4 or 5. Equal bounds return min, and
            /// min greater than max throws ArgumentOutOfRangeException.
            /// </summary>
            [Impure]
            public static int PseudoRandomIntRange(System.Random r, int min, int max)
            {
                return r.Next(min, max);
            }

            /// <summary>
            /// Created once with no seed and shared by RandomFloat, RandomInt and RandomIntInRange;
            /// each call advances the same sequence, so results are not repeatable between runs.
            /// </summary>
            static System.Random rng = new System.Random();

            [Impure]
            public static float RandomFloat()
            {
                return (float)rng.NextDouble();
            }

            [Impure]
            public static int RandomInt(int max)
            {
                return rng.Next(max);
            }

            [Impure]
            public static int RandomIntInRange(int min, int max)
            {
                return rng.Next(min, max);
            }
        }


        public static class NoiseOps
        {
            /// <summary>
            /// Samples one-dimensional noise at value and maps it onto the range between min and
            /// max. A noise of -1 maps to the smaller bound, 1 to the larger and 0 to the midpoint,
            /// so min 10 and max 20 give 15 at noise 0.
            /// </summary>
            public static float Noise1(float value, float min, float max)
            {
                // A range narrower than 1e-06 returns min without sampling noise.
                if (Math.Abs(min - max) < 1e-06)
                {
                    return min;
                }

                var noise = Autodesk.Geometry3D.Noise.Noise1(
                    Autodesk.Geometry3D.Noise.GetNoiseSetup(),
                    value);
                // Sorting the bounds makes swapped arguments equivalent: min 20 and max 10 behave
                // like min 10 and max 20.
                var start = Math.Min(min, max);
                var end = Math.Max(min, max);

                // Rescale_Float over [-1, 1] maps the noise to 0..1 (0 becomes 0.5), which is then
                // clamped to [-1, 1] and used as the Lerp weight.
                var scaledNoise = ViperGeometryOps.MathOps
                                .ClampFloat(
                                    ViperGeometryOps.MathOps.Rescale_Float(noise, -1, 1), -1, 1);
                var lerpedValue = ViperGeometryOps.MathOps.FloatLerp(start, end, scaledNoise);
                // A result within 1e-06 of zero, or infinite, is replaced: end if end is negative,
                // otherwise start. With min -4, max 4 and noise 0 the Lerp gives 0, so -4 is
                // returned.
                if (Math.Abs(lerpedValue) < 1e-06 ||
                    float.IsPositiveInfinity(lerpedValue) ||
                    float.IsNegativeInfinity(lerpedValue))
                {
                    return (end < 0) ? end : start;
                }
                return lerpedValue;
            }

            /// <summary>
            /// Same mapping and special cases as Noise1, with the noise sampled at a 3D point.
            /// </summary>
            public static float Noise3(Vector3 point, float min, float max)
            {
                if (Math.Abs(min - max) < 1e-06)
                {
                    return min;
                }

                var noise = Autodesk.Geometry3D.Noise.Noise3(
                    Autodesk.Geometry3D.Noise.GetNoiseSetup(),
                    point);
                var start = Math.Min(min, max);
                var end = Math.Max(min, max);


                var scaledNoise = ViperGeometryOps.MathOps
                                .ClampFloat(
                                    ViperGeometryOps.MathOps.Rescale_Float(noise, -1, 1), -1, 1);
                var lerpedValue = ViperGeometryOps.MathOps.FloatLerp(start, end, scaledNoise);
                if (Math.Abs(lerpedValue) < 1e-06 ||
                    float.IsPositiveInfinity(lerpedValue) ||
                    float.IsNegativeInfinity(lerpedValue))
                {
                    return (end < 0) ? end : start;
                }
                return lerpedValue;
            }

            /// <summary>
            /// The setup is built once from H, lacunarity and the clamped octave count and then
            /// shared by every point, so each output value matches the input point at the same
            /// position.
            /// </summary>
            public static IArray<float> Fractional_Brownian_Motion(IArray<Vector3> points, float H, float lacunarity, int octaves)
            {
                var setupData = new Autodesk.Geometry3D.Noise.fBm1Setup();
                // The octave count is clamped to 1..50 before use: 0 becomes 1 and 80 becomes 50.
                var octavesDouble = (double)MathHelper.Clamp(octaves, 1, 50);
                setupData.Setup(H, lacunarity, octavesDouble);

                return points.Select(p =>
                    (float)Autodesk.Geometry3D.Noise.fBm1(setupData, p, lacunarity, octavesDouble));
            }

            public static float Fractal_Cell_Noise(Vector3 point, int iterations, float lacunarity)
            {
                // sz is both the initial list capacity and the divisor, so the result is the sum
                // of the collected values divided by 2 however many FractalCellFunction adds.
                var sz = 2;
                var kmil = new System.Collections.Generic.List<float>(sz);
                Autodesk.Geometry3D.Noise.FractalCellFunction(
                    Autodesk.Geometry3D.Noise.GetNoiseSetup(),
                    Autodesk.Geometry3D.Noise.GetCellSetup(), point, iterations,
                    lacunarity, sz, 0.0f, kmil, null, null);

                return kmil.Sum() / sz;
            }

            /// <summary>
            /// Sums the absolute noise at frequencies f, f/2, f/4 and so on while the frequency is
            /// at least 1, weighting each by 1/frequency. A frequency of 5 samples at 5, 2.5 and
            /// 1.25, and any frequency below 1 returns 0.
            /// </summary>
            public static float Turbulence(Vector3 point, float frequency)
            {
                float fval = 0;
                while (frequency >= 1.0f)
                {
                    // All three fields of the local struct are assigned before it is used, which
                    // the compiler accepts as initialization.
                    Microsoft.Xna.Framework.Vector3 pt;
                    pt.X = frequency * point.X;
                    pt.Y = frequency * point.Y;
                    pt.Z = frequency * point.Z;
                    fval += Math.Abs(Autodesk.Geometry3D.Noise.Noise3(Autodesk.Geometry3D.Noise.GetNoiseSetup(), pt)) / frequency;
                    frequency = frequency / 2;
                }
                return fval;
            }
        }
    }
}
