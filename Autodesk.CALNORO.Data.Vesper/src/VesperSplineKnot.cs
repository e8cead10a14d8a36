using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.Vesper
{
	/// <summary>
	/// Spline knot: a knot type, a line type and three points (the knot point, then its in and out
	/// handles), written by VesperFormat in that order.
	/// </summary>
	public class VesperSplineKnot
	{
		/// <summary>
		/// Gets or sets the knot type.
		/// </summary>
		public int KnotType { get; set; }

		/// <summary>
		/// Gets or sets the line type of the segment that follows the knot.
		/// </summary>
		public int LineType { get; set; }

		/// <summary>
		/// Gets the three knot points: point, in handle, out handle. The array is live, so callers
		/// set the components in place.
		/// </summary>
		public Vec3D[] Points
		{
			get
			{
				return _points;
			}
		}
		private readonly Vec3D[] _points = new Vec3D[3];

		/// <summary>
		/// Creates a new <see cref="VesperSplineKnot"/> at a point, with both handles on the point.
		/// </summary>
		/// <param name="point">The knot point.</param>
		public VesperSplineKnot(Vec3D point)
		{
			_points[0] = point;
			_points[1] = point;
			_points[2] = point;
		}

		/// <summary>
		/// Creates a new <see cref="VesperSplineKnot"/> with all three points at the origin.
		/// </summary>
		/// <param name="knotType">The knot type.</param>
		/// <param name="lineType">The line type.</param>
		public VesperSplineKnot(int knotType, int lineType)
		{
			KnotType = knotType;
			LineType = lineType;
		}
	}
}
