/*
 * Declares three opaque value types that managed code passes around without reading: each has one
 * private long at its start, while StructLayout Size asks for 40, 16 and 120 bytes.
 */
namespace BooleanExplorerView
{
    /// <summary>
    /// UnsafeValueType is applied to this 40-byte type only.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct BooleanExplorerExtendedViewport
    {
        private long mData;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct BooleanExplorerFactory
    {
        private long mData;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 120)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct FPBooleanExplorerManager
    {
        private long mData;
    }
}
