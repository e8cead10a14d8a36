// Stand-in for the BulletSharp convex hull shape used by the bridge's physics operators: a point
// list with Bullet's box-approximated inertia and an axis-aligned bounding box. It hands a
// point-cloud shape to the Jitter2 body for collisions.
using System;
using System.Collections.Generic;
using System.Linq;
using Jitter2.Collision.Shapes;
using Jitter2.LinearMath;
using N = System.Numerics;

namespace BulletSharp
{
    public class AlignedVector3Array : List<Vector3>
    {
    }

    public abstract class CollisionShape : IDisposable
    {
        public float Margin { get; set; } = 0.04f;

        public abstract void GetAabb(Matrix t, out Vector3 aabbMin, out Vector3 aabbMax);

        /// <summary>Inertia of the shape's bounding box (margin included), as Bullet approximates convex shapes.</summary>
        public Vector3 CalculateLocalInertia(float mass)
        {
            Vector3 min, max;
            GetAabb(Matrix.Identity, out min, out max);
            float lx = max.X - min.X, ly = max.Y - min.Y, lz = max.Z - min.Z;
            return new Vector3(mass / 12f * (ly * ly + lz * lz), mass / 12f * (lx * lx + lz * lz), mass / 12f * (lx * lx + ly * ly));
        }

        public virtual void Dispose() { }
    }

    public class ConvexHullShape : CollisionShape
    {
        public ConvexHullShape(IEnumerable<Vector3> points)
        {
            UnscaledPoints = new AlignedVector3Array();
            UnscaledPoints.AddRange(points);
        }

        public AlignedVector3Array UnscaledPoints { get; }

        public int NumPoints => UnscaledPoints.Count;

        public void GetNonvirtualAabb(Matrix t, out Vector3 aabbMin, out Vector3 aabbMax, float margin)
        {
            var min = new N.Vector3(float.MaxValue);
            var max = new N.Vector3(float.MinValue);
            foreach (var p in UnscaledPoints)
            {
                var w = t.TransformPoint(p.ToNumerics());
                min = N.Vector3.Min(min, w);
                max = N.Vector3.Max(max, w);
            }
            if (UnscaledPoints.Count == 0)
                min = max = new N.Vector3(t.M41, t.M42, t.M43);
            aabbMin = Vector3.FromNumerics(min - new N.Vector3(margin));
            aabbMax = Vector3.FromNumerics(max + new N.Vector3(margin));
        }

        public override void GetAabb(Matrix t, out Vector3 aabbMin, out Vector3 aabbMax)
        {
            GetNonvirtualAabb(t, out aabbMin, out aabbMax, Margin);
        }

        internal RigidBodyShape CreateJitterShape()
        {
            var shape = new PointCloudShape(UnscaledPoints.Select(p => new JVector(p.X, p.Y, p.Z)).ToList());
            // Bullet keeps the points where they are in the body frame; undo the centring.
            shape.Shift = JVector.Zero;
            return shape;
        }
    }
}
