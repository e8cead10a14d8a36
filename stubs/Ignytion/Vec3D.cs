// Stand-in for Ignytion.Math.Core.Vec3D (outside maths library, not served by any registry).
// Written from the civil parts' calls: a mutable 3D vector struct with plain arithmetic.
using System;
using System.Globalization;

namespace Ignytion.Math.Core
{
    public struct Vec3D : IEquatable<Vec3D>
    {
        public double X;
        public double Y;
        public double Z;

        public Vec3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>Component by index: 0 = X, 1 = Y, 2 = Z.</summary>
        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: X = value; break;
                    case 1: Y = value; break;
                    case 2: Z = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        /// <summary>Absolute X and Y, Z unchanged.</summary>
        public Vec3D AbsXAbsYRegularZ => new Vec3D(System.Math.Abs(X), System.Math.Abs(Y), Z);

        /// <summary>Absolute X and Y as a 2D vector.</summary>
        public Vec2D AbsXAbsY => new Vec2D(System.Math.Abs(X), System.Math.Abs(Y));

        public double GetLength() => System.Math.Sqrt(X * X + Y * Y + Z * Z);

        /// <summary>Scales this vector to length 1 in place (a zero vector stays zero) and returns it.</summary>
        public Vec3D Normalize()
        {
            double length = GetLength();
            if (length > 0.0)
            {
                X /= length;
                Y /= length;
                Z /= length;
            }
            return this;
        }

        public static Vec3D operator +(Vec3D a, Vec3D b) => new Vec3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vec3D operator -(Vec3D a, Vec3D b) => new Vec3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vec3D operator -(Vec3D a) => new Vec3D(-a.X, -a.Y, -a.Z);
        public static Vec3D operator *(Vec3D a, double s) => new Vec3D(a.X * s, a.Y * s, a.Z * s);
        public static Vec3D operator *(double s, Vec3D a) => new Vec3D(a.X * s, a.Y * s, a.Z * s);
        public static Vec3D operator /(Vec3D a, double s) => new Vec3D(a.X / s, a.Y / s, a.Z / s);
        public static bool operator ==(Vec3D a, Vec3D b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Vec3D a, Vec3D b) => !(a == b);

        public bool Equals(Vec3D other) => this == other;
        public override bool Equals(object obj) => obj is Vec3D v && this == v;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);

        /// <summary>Exact, culture-independent text (round-trip format).</summary>
        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:R}, {1:R}, {2:R})", X, Y, Z);
    }
}
