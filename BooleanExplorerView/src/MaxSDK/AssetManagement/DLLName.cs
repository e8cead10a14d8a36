/*
 * Declares opaque native-layout value types: AssetId, and OutOfRangeException and Path under
 * MaxSDK.Util. BooleanExplorerManager's save and load methods receive Path by pointer and hand it
 * to Module1 without reading it.
 */
namespace MaxSDK.AssetManagement
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct AssetId
    {
        private int mData;
    }
}
namespace MaxSDK.Util
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct OutOfRangeException
    {
        private long mData;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Path
    {
        private long mData;
    }
}
