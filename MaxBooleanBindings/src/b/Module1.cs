/*
 * Exception types for a module that fails to load, plus a process-wide list of cleanup handlers.
 * ModuleLoadExceptionHandlerException carries a nested exception alongside the inner one,
 * serializes it and prints both in ToString. ModuleUninitializer is a Stack created once by its
 * static constructor. Handlers pushed by AddHandler run on DomainUnload or ProcessExit.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;

namespace e
{
	[Serializable]
	internal class ModuleLoadException : Exception
	{
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
		{
		}

		public ModuleLoadException(string message) : base(message)
		{
		}
	}

	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Reads back the value GetObjectData stores under NestedException, so both methods
			// must use the same key.
			NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
		}

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			NestedException = nestedException;
		}

		public Exception NestedException { get; set; }

		public override string ToString()
		{
			string innerEx;
			if (InnerException != null)
			{
				innerEx = InnerException.ToString();
			}
			else
			{
				innerEx = string.Empty;
			}

			string nestedEx;
			if (NestedException != null)
			{
				nestedEx = NestedException.ToString();
			}
			else
			{
				nestedEx = string.Empty;
			}

			// Empty strings replace a missing message or exception, so all four placeholders are
			// filled.
			return string.Format(formatString, GetType(), Message ?? string.Empty, innerEx ?? string.Empty, nestedEx ?? string.Empty);
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("NestedException", NestedException, typeof(Exception));
		}
	}

	internal class ModuleUninitializer : Stack
	{
		private static object _lock;

		internal static ModuleUninitializer _ModuleUninitializer;

		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			lock (_lock)
			{
				// PrepareDelegate readies the handler for a constrained execution region before it
				// is stored, so it is prepared by the time unload calls it.
				RuntimeHelpers.PrepareDelegate(handler);
				Push(handler);
			}
		}

		[SecurityCritical]
		static ModuleUninitializer()
		{
			// The lock object is created before the instance, because the instance's unload
			// handler takes this lock.
			_lock = new object();
			_ModuleUninitializer = new ModuleUninitializer();
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			EventHandler handler = new EventHandler(SingletonDomainUnload);
			AppDomain.CurrentDomain.DomainUnload += handler;
			AppDomain.CurrentDomain.ProcessExit += handler;
		}

		[PrePrepareMethod]
		[SecurityCritical]
		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			lock (_lock)
			{
				// A Stack enumerates newest first, so handlers run in reverse order of AddHandler.
				// For example, registering A then B runs B, then A.
				foreach (EventHandler entry in this)
				{
					entry(source, arguments);
				}
			}
		}
	}
}
