/*
 * Managed owner of a native scene Boolean notification listener held in a NativeListenerHandle.
 * Dispose() disposes that handle and suppresses finalization. The finalizer path only calls
 * Reset(null) on the handle.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using ManagedServices;

namespace MaxBooleanBindings
{
	public class SceneBooleanNotificationListener : IDisposable
	{
		public SceneBooleanNotificationListener()
		{
			mListener = new NativeListenerHandle();
		}

		private unsafe void mListener_DestroyManagedServicesOwner()
		{
			mListener.Reset(null);
		}

		public void Initialize()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose(bool isDisposing)
		{
			if (!isDisposing)
			{
				mListener.Reset(null);
			}
			else
			{
				mListener.Dispose();
			}
		}

		~SceneBooleanNotificationListener()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Readonly: the handle is created once in the constructor and lives as long as this
		/// object.
		/// </summary>
		private readonly NativeListenerHandle mListener;
	}
}
