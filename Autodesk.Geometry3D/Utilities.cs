using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    public static class Utilities
    {
        /// <summary>The angle between two vectors in radians (0 to pi).</summary>
        public static float AngleOfVectors(Vector3 v1, Vector3 v2)
        {
            return AngleOfUnitVectors(Vector3.Normalize(v1), Vector3.Normalize(v2));
        }

        public static float AngleOfUnitVectors(Vector3 v1, Vector3 v2)
        {
            return (float)Math.Acos(MathHelper.Clamp(Vector3.Dot(v1, v2), -1f, 1f));
        }

        /// <summary>The rotation by the smallest angle that turns the direction of v1 into the direction of v2.</summary>
        public static Quaternion ShortestArcQuaternion(Vector3 v1, Vector3 v2)
        {
            v1.Normalize();
            v2.Normalize();
            var dot = Vector3.Dot(v1, v2);
            if (dot < -0.999999f)
            {
                // Opposite directions: half a turn about any axis perpendicular to v1.
                var axis = Vector3.Cross(Vector3.UnitX, v1);
                if (axis.LengthSquared() < 1e-6f) axis = Vector3.Cross(Vector3.UnitY, v1);
                axis.Normalize();
                return Quaternion.CreateFromAxisAngle(axis, MathHelper.Pi);
            }
            var cross = Vector3.Cross(v1, v2);
            return Quaternion.Normalize(new Quaternion(cross, 1f + dot));
        }

        /// <summary>The closest point of the triangle to the point, with its squared distance first.</summary>
        public static Tuple<float, Vector3> ClosestPointOnTriangle(Face3 face, Vector3 p)
        {
            Vector3 a = face.A, b = face.B, c = face.C;
            var ab = b - a;
            var ac = c - a;
            var ap = p - a;
            float d1 = Vector3.Dot(ab, ap), d2 = Vector3.Dot(ac, ap);
            Vector3 result;
            if (d1 <= 0 && d2 <= 0) result = a;
            else
            {
                var bp = p - b;
                float d3 = Vector3.Dot(ab, bp), d4 = Vector3.Dot(ac, bp);
                var cp = p - c;
                float d5 = Vector3.Dot(ab, cp), d6 = Vector3.Dot(ac, cp);
                float vc = d1 * d4 - d3 * d2, vb = d5 * d2 - d1 * d6, va = d3 * d6 - d5 * d4;
                if (d3 >= 0 && d4 <= d3) result = b;
                else if (vc <= 0 && d1 >= 0 && d3 <= 0) result = a + ab * (d1 / (d1 - d3));
                else if (d6 >= 0 && d5 <= d6) result = c;
                else if (vb <= 0 && d2 >= 0 && d6 <= 0) result = a + ac * (d2 / (d2 - d6));
                else if (va <= 0 && (d4 - d3) >= 0 && (d5 - d6) >= 0) result = b + (c - b) * ((d4 - d3) / ((d4 - d3) + (d5 - d6)));
                else
                {
                    var denom = 1f / (va + vb + vc);
                    result = a + ab * (vb * denom) + ac * (vc * denom);
                }
            }
            return Tuple.Create(Vector3.DistanceSquared(result, p), result);
        }

        /// <summary>The signed distance of the point from the plane, in units of the plane normal's length.</summary>
        public static float DistanceFromPointToPlane(ref Plane plane, ref Vector3 point)
        {
            return (Vector3.Dot(plane.Normal, point) + plane.D) / plane.Normal.Length();
        }

        public static Vector3 ClosestPointOnPlane(ref Plane plane, ref Vector3 point)
        {
            var n = Vector3.Normalize(plane.Normal);
            return point - n * DistanceFromPointToPlane(ref plane, ref point);
        }

        /// <summary>The point at t of the cubic Bezier curve a, b, c, d.</summary>
        public static Vector3 CalculateBezierPoint(float t, Vector3 a, Vector3 b, Vector3 c, Vector3 d)
        {
            var u = 1f - t;
            return u * u * u * a + 3f * u * u * t * b + 3f * u * t * t * c + t * t * t * d;
        }

        /// <summary>
        /// Bezier segments through the anchor points (Catmull-Rom tangents): four points per
        /// segment, anchor, two control points, next anchor.
        /// </summary>
        public static IArray<Vector3> ComputeBezierSegmentsFromCurve(IArray<Vector3> points)
        {
            var result = new List<Vector3>();
            for (var i = 0; i + 1 < points.Count; ++i)
            {
                var p0 = points[Math.Max(i - 1, 0)];
                var p1 = points[i];
                var p2 = points[i + 1];
                var p3 = points[Math.Min(i + 2, points.Count - 1)];
                result.Add(p1);
                result.Add(p1 + (p2 - p0) / 6f);
                result.Add(p2 - (p3 - p1) / 6f);
                result.Add(p2);
            }
            return result.ToIArray();
        }

        /// <summary>The closest hit of each ray in the scene.</summary>
        public static IArray<RayTraceIntersection> FaceRayIntersectionsHelper(RayTraceScene scene, IArray<Ray> rays)
        {
            return rays.Select(r => scene.Intersect(r)).ToIArray();
        }

        /// <summary>For each ray, whether it hits anything in the scene.</summary>
        public static IArray<bool> RayFacesOccludedHelper(RayTraceScene scene, IArray<Ray> rays)
        {
            return rays.Select(r => scene.Occluded(r)).ToIArray();
        }

        /// <summary>Every hit along the ray, nearest first.</summary>
        public static IArray<RayTraceIntersection> RayAllIntersectingFacesHelper(RayTraceScene scene, Ray ray)
        {
            return scene.IntersectAll(ray);
        }
    }
}
