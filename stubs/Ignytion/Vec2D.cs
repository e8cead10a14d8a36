// Stand-in for Ignytion.Math.Core.Vec2D (outside maths library, not served by any registry).
// Written from the civil parts' calls: a mutable 2D vector struct.
using System;
using System.Globalization;

namespace Ignytion.Math.Core
{
    public struct Vec2D : IEquatable<Vec2D>
    {
        public double X;
        public double Y;

        public Vec2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>Component by index: 0 = X, 1 = Y.</summary>
        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return X;
                    case 1: return Y;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: X = value; break;
                    case 1: Y = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        /// <summary>Absolute X and Y.</summary>
        public Vec2D AbsXAbsY => new Vec2D(System.Math.Abs(X), System.Math.Abs(Y));

        public double GetLength() => System.Math.Sqrt(X * X + Y * Y);

        public static Vec2D operator +(Vec2D a, Vec2D b) => new Vec2D(a.X + b.X, a.Y + b.Y);
        public static Vec2D operator -(Vec2D a, Vec2D b) => new Vec2D(a.X - b.X, a.Y - b.Y);
        public static bool operator ==(Vec2D a, Vec2D b) => a.X == b.X && a.Y == b.Y;
        public static bool operator !=(Vec2D a, Vec2D b) => !(a == b);

        public bool Equals(Vec2D other) => this == other;
        public override bool Equals(object obj) => obj is Vec2D v && this == v;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:R}, {1:R})", X, Y);
    }
}
