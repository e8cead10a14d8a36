// Stand-in for Ignytion.Math.Geometry2D.Boundary and Ignytion.Math.Geometry3D.Boundary
// (outside maths library, not served by any registry): axis-aligned extents grown by Apply.
using Ignytion.Math.Core;

namespace Ignytion.Math.Geometry2D
{
    public class Boundary
    {
        public Boundary()
        {
            MinX = MinY = double.MaxValue;
            MaxX = MaxY = double.MinValue;
        }

        public double MinX { get; set; }
        public double MinY { get; set; }
        public double MaxX { get; set; }
        public double MaxY { get; set; }

        /// <summary>True while nothing has been applied (the extents are still the initial min/max values).</summary>
        public bool IsMinMax => MinX == double.MaxValue && MinY == double.MaxValue && MaxX == double.MinValue && MaxY == double.MinValue;

        public void Apply(double x, double y)
        {
            if (x < MinX) MinX = x;
            if (y < MinY) MinY = y;
            if (x > MaxX) MaxX = x;
            if (y > MaxY) MaxY = y;
        }

        public void Apply(Vec2D v) => Apply(v.X, v.Y);

        public void Apply(Vec3D v) => Apply(v.X, v.Y);

        /// <summary>Grows to include another boundary; null or still-empty boundaries change nothing.</summary>
        public void Apply(Boundary other)
        {
            if (other == null || other.IsMinMax) return;
            Apply(other.MinX, other.MinY);
            Apply(other.MaxX, other.MaxY);
        }

        public override string ToString() => $"[{MinX}, {MinY}] - [{MaxX}, {MaxY}]";
    }
}

namespace Ignytion.Math.Geometry3D
{
    public class Boundary
    {
        public Boundary()
        {
            MinX = MinY = MinZ = double.MaxValue;
            MaxX = MaxY = MaxZ = double.MinValue;
        }

        public double MinX { get; set; }
        public double MinY { get; set; }
        public double MinZ { get; set; }
        public double MaxX { get; set; }
        public double MaxY { get; set; }
        public double MaxZ { get; set; }

        public bool IsMinMax => MinX == double.MaxValue && MinY == double.MaxValue && MinZ == double.MaxValue
                                && MaxX == double.MinValue && MaxY == double.MinValue && MaxZ == double.MinValue;

        public void Apply(Vec3D v)
        {
            if (v.X < MinX) MinX = v.X;
            if (v.Y < MinY) MinY = v.Y;
            if (v.Z < MinZ) MinZ = v.Z;
            if (v.X > MaxX) MaxX = v.X;
            if (v.Y > MaxY) MaxY = v.Y;
            if (v.Z > MaxZ) MaxZ = v.Z;
        }

        /// <summary>Grows the XY extents only.</summary>
        public void Apply(Vec2D v)
        {
            if (v.X < MinX) MinX = v.X;
            if (v.Y < MinY) MinY = v.Y;
            if (v.X > MaxX) MaxX = v.X;
            if (v.Y > MaxY) MaxY = v.Y;
        }

        public override string ToString() => $"[{MinX}, {MinY}, {MinZ}] - [{MaxX}, {MaxY}, {MaxZ}]";
    }
}
