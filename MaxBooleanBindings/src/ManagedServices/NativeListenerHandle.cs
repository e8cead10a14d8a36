using System.Runtime.InteropServices;
using MaxBooleanBindings;

namespace ManagedServices
{
	internal sealed partial class NativeListenerHandle
	{
		/// <summary>
		/// Frees the listener held (native memory) and keeps the one given.
		/// </summary>
		public unsafe void Reset(NativeSceneBooleanNotificationListener* pointer)
		{
			if (mPointer != null && mPointer != pointer)
			{
				Marshal.FreeHGlobal((System.IntPtr)mPointer);
			}
			mPointer = pointer;
		}
	}
}

namespace MaxBooleanBindings
{
	/// <summary>
	/// Opaque native types, only handled through pointers.
	/// </summary>
	public struct NativeSceneBooleanNotificationListener
	{
		private long mData;
	}

	public struct BooleanObjectInterface
	{
		private long mData;
	}
}
