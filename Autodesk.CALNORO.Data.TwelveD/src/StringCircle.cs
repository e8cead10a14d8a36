using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.TwelveD
{
	public partial class StringCircle : StringElement
	{
		#region Constructor(s) / Destructor

		// --------------------------------------------------------------------
		/// <summary>
		/// StringCircle default constructor.
		/// </summary>
		// --------------------------------------------------------------------
		public StringCircle() : base()
		{
			// Both constructors funnel through Initialize so that any per-instance setup added
			// later applies whichever constructor is used.
			Initialize();
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// StringCircle convenience constructor.
		/// </summary>
		/// <param name="name">The name of the StringCircle</param>
		/// <param name="start">The start token</param>
		/// <param name="end">The end token</param>
		/// <param name="nullValue">The string null value</param>
		/// <param name="breaklineType">The StringCircle's breakline type</param>
		/// <param name="colorName">The StringCircle color</param>
		/// <param name="styleName">The StringCircle style</param>
		// --------------------------------------------------------------------
		public StringCircle(string name, FormatToken start, FormatToken end, double nullValue,
							BreaklineType breaklineType, string colorName, string styleName)
		:	base(name, start, end, nullValue, breaklineType, colorName, styleName)
		{
			// Shared fields such as name, tokens, null value, breakline, colour and style are
			// stored by the base constructor before Initialize runs.
			Initialize();
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the StringCircle class.
		/// </summary>
		/// --------------------------------------------------------------------
		private void Initialize()
		{
			// nothing to do here!
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Releases the unmanaged resources used by the StringCircle and 
		/// optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// true to release both managed and unmanaged resources; false 
		/// to release only unmanaged resources.
		/// </param>
		/// --------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// The Disposed guard makes repeated Dispose calls harmless; only the first call
			// reaches the base class.
			if (Disposed == false)
			{
				// The base class releases its resources first, then the flag is set, so a second
				// call does nothing.
				base.Dispose(disposing);

				Disposed = true;
			}
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Cleans up the StringCircle.
		/// </summary>
		// --------------------------------------------------------------------
		public override void Cleanup()
		{		
			// There is no circle-specific state to clean up; everything lives in the base element.
			base.Cleanup();
		}

		#endregion
	}
}
