/// <summary>
/// Declares an opaque 8-byte native string value whose copy and release are delegated to
/// Module1.CopyWStr and Module1.ReleaseWStr, both taking pointers to the values.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct WStr
{
    private long mData;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(WStr* target, WStr* source)
    {
        global::Module1.CopyWStr(target, source);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Release(WStr* target)
    {
        global::Module1.ReleaseWStr(target);
    }
}
