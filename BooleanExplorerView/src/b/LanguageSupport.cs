/*
 * Declares LanguageSupport as an opaque 8-byte native value in namespace e.
 */
namespace e
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct LanguageSupport
    {
        private long mData;
    }
}
