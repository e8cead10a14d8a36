using System.Collections.Generic;

namespace Autodesk.CALNORO.Data.Vesper
{
	/// <summary>
	/// Spline.
	/// </summary>
	public class VesperSpline
	{
		/// <summary>
		/// Gets or sets the state of the closed flag.
		/// </summary>
		public bool IsClosed { get; set; }

		/// <summary>
		/// Gets the spline knot collection.
		/// </summary>
		public IList<VesperSplineKnot> Knots
		{
			get
			{
				return _knots;
			}
		}
		/// <summary>
		/// The list is read-only as a field but its contents can change; callers edit knots through
		/// Knots.
		/// </summary>
		private readonly List<VesperSplineKnot> _knots = new List<VesperSplineKnot>();


		/// <summary>
		/// Creates a new <see cref="VesperSpline"/>.
		/// </summary>
		public VesperSpline()
		{
			Initialize();
		}

		/// <summary>
		/// Creates a new <see cref="VesperSpline"/>.
		/// </summary>
		/// <param name="isClosed">The inital closed flag state.</param>
		public VesperSpline(bool isClosed)
		{
			Initialize();
			IsClosed = isClosed;
		}

		/// <summary>
		/// Initializes all the element data.
		/// </summary>
		private void Initialize()
		{
			IsClosed = false;
		}

		/// <summary>
		/// Clears a VesperSpline.
		/// </summary>
		/// <param name="initialize">Sets to initialized state if true.</param>
		public void Clear(bool initialize)
		{
			// Knots are always cleared, but the closed flag is reset only when initialize is true.
			_knots.Clear();

			if (initialize)
				Initialize();
		}
	}
}
