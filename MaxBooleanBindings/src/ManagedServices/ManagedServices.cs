/*
 * Wraps native pointers in disposable handles that own them. NativeComparerHandle holds a
 * NativeBooleanNodeComparer and frees it through
 * MaxSpecialPurpose.SPFunctions.DeleteBooleanNodeComparer. NativeListenerHandle holds a
 * NativeSceneBooleanNotificationListener and calls Reset(null) from its Destroy. In both classes,
 * Dispose() and the finalizer go through Dispose(bool) to the same Destroy path.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using MaxBooleanBindings;

namespace ManagedServices
{
	internal sealed class NativeComparerHandle : IDisposable
	{
		public unsafe NativeComparerHandle()
		{
			mPointer = null;
		}

		private unsafe void Destroy()
		{
			MaxSpecialPurpose.SPFunctions.DeleteBooleanNodeComparer(mPointer);
			// Clears the field after the delete, so the handle no longer points at the freed
			// comparer.
			mPointer = null;
			GC.SuppressFinalize(this);
		}

		public unsafe NativeBooleanNodeComparer* Get()
		{
			return mPointer;
		}

		/// <summary>
		/// Deletes the comparer currently held before storing the new pointer, so the handle owns
		/// at most one native comparer at a time. The caller hands over ownership of the pointer it
		/// passes.
		/// </summary>
		public unsafe void Reset(NativeBooleanNodeComparer* pointer)
		{
			MaxSpecialPurpose.SPFunctions.DeleteBooleanNodeComparer(mPointer);
			mPointer = pointer;
		}

		[HandleProcessCorruptedStateExceptions]
		private void Dispose(bool isDisposing)
		{
			Destroy();
		}

		~NativeComparerHandle()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeBooleanNodeComparer* mPointer;
	}

	internal sealed partial class NativeListenerHandle : IDisposable
	{
		public unsafe NativeListenerHandle()
		{
			mPointer = null;
		}

		private unsafe void Destroy()
		{
			Reset(null);
			GC.SuppressFinalize(this);
		}

		[HandleProcessCorruptedStateExceptions]
		private void Dispose(bool isDisposing)
		{
			Destroy();
		}

		~NativeListenerHandle()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeSceneBooleanNotificationListener* mPointer;
	}
}
