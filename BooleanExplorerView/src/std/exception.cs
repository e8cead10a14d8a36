/*
 * Declares std.exception as an opaque 24-byte native value with a long field.
 */
namespace std
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct exception
    {
        private long mData;
    }
}
