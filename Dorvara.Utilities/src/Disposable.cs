using System;
using System.Diagnostics;

namespace Dorvara.Utilities
{
	/// <summary>
	/// Base of the disposable classes: Dispose and the finalizer both end in Dispose(bool), and a
	/// class that sets WarnOnFinalize reports when it was finalized instead of disposed.
	/// </summary>
	public abstract class Disposable : IDisposable
	{
		~Disposable()
		{
			Dispose(false);
		}

		/// <summary>
		/// When true, SignalUnexpectedFinalization writes a warning to the trace listeners.
		/// </summary>
		protected bool WarnOnFinalize { get; set; }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected abstract void Dispose(bool disposing);

		protected void SignalUnexpectedFinalization()
		{
			if (WarnOnFinalize)
				Trace.TraceWarning("{0} was finalized without being disposed.", GetType().FullName);
		}
	}
}
