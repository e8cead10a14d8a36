/// <summary>
/// Declares opaque fixed-size value types so managed code can hold pointers to native objects
/// without reading their contents. Each StructLayout Size requests the type's total byte count, and
/// the single private field covers only its start, leaving the rest with no managed member.
/// UnsafeValueType marks the types the runtime is to treat as holding an unmanaged buffer, and
/// NativeCppClass marks each as standing for a native C++ type. Of these, HWND__ and DADMgr appear
/// as pointer types in BooleanExplorerManager.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 33)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock33
{
    /// <summary>
    /// Requests 33 bytes, of which the long covers the first 8, leaving 25.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 34)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock34
{
    /// <summary>
    /// Requests 34 bytes; the long covers 8, leaving 26.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock36A
{
    /// <summary>
    /// 36 bytes over a long; compare NativeBlock36B, which has the same size but an int field and
    /// no UnsafeValueType.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 38)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock38
{
    /// <summary>
    /// Requests 38 bytes, 30 of them past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 39)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock39
{
    /// <summary>
    /// Requests 39 bytes, 31 of them past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock40
{
    /// <summary>
    /// Requests 40 bytes, 32 of them past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 44)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock44A
{
    /// <summary>
    /// 44 bytes over a long; NativeBlock44B has the same size with an int field.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 46)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock46
{
    /// <summary>
    /// Requests 46 bytes, 38 past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 54)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock54
{
    /// <summary>
    /// Requests 54 bytes, 46 past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock56
{
    /// <summary>
    /// Requests 56 bytes, 48 past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 65)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock65
{
    /// <summary>
    /// Requests 65 bytes, 57 past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 66)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock66
{
    /// <summary>
    /// Requests 66 bytes, 58 past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 67)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock67
{
    /// <summary>
    /// Requests 67 bytes, 59 past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 74)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock74
{
    /// <summary>
    /// Requests 74 bytes, 66 past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock28A
{
    /// <summary>
    /// Requests 28 bytes over a 4-byte int, leaving 24.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock20
{
    /// <summary>
    /// Requests 20 bytes over an int, leaving 16.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock28B
{
    /// <summary>
    /// Same size and field as NativeBlock28A, yet a separate type, so a pointer to one does not
    /// convert implicitly to a pointer to the other.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock36B
{
    /// <summary>
    /// Requests 36 bytes over an int, without the UnsafeValueType mark NativeBlock36A carries.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 44)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock44B
{
    /// <summary>
    /// Requests 44 bytes over an int, without the UnsafeValueType mark NativeBlock44A carries.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 52)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock52
{
    /// <summary>
    /// Requests 52 bytes over an int, leaving 48.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 60)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock60
{
    /// <summary>
    /// Requests 60 bytes over an int, leaving 56.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 68)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock68
{
    /// <summary>
    /// Requests 68 bytes over an int, leaving 64.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock12
{
    /// <summary>
    /// Requests 12 bytes over an int, leaving 8.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct Class_ID
{
    /// <summary>
    /// Requests 8 bytes, the int covering the first 4.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct DADMgr
{
    /// <summary>
    /// The long fills all 8 bytes; GetBooleanExplorerDADMgr returns a pointer of this type, and it
    /// returns null.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct HWND__
{
    /// <summary>
    /// The int fills all 4 bytes; GetBooleanExplorerHWND produces this pointer type by casting a
    /// window handle, so the struct's own contents are not read.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ICLRRuntimeHost
{
    /// <summary>
    /// The long fills all 8 bytes.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ICorRuntimeHost
{
    /// <summary>
    /// The long fills all 8 bytes, the same layout as ICLRRuntimeHost.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ILoad
{
    /// <summary>
    /// The long fills all 8 bytes, the same layout as ISave.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 120)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct IPathConfigMgr
{
    /// <summary>
    /// Requests 120 bytes, 112 of them past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ISave
{
    /// <summary>
    /// The long fills all 8 bytes.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct IUnknown
{
    /// <summary>
    /// The long fills all 8 bytes.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 120)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct Interface
{
    /// <summary>
    /// Requests 120 bytes, the same as IPathConfigMgr.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NotifyInfo
{
    /// <summary>
    /// Requests 16 bytes, 8 past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock16
{
    /// <summary>
    /// Requests 16 bytes, the same layout as NotifyInfo.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ViewWindow
{
    /// <summary>
    /// The long fills all 8 bytes.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ViewWindowMetaData
{
    /// <summary>
    /// The int fills all 4 bytes.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
    /// <summary>
    /// Requests 16 bytes, 8 past the long.
    /// </summary>
    private long mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _GUID
{
    /// <summary>
    /// Requests 16 bytes over an int, leaving 12, and carries UnsafeValueType.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _IMAGE_DOS_HEADER
{
    /// <summary>
    /// Requests 64 bytes, of which the 2-byte short covers the start.
    /// </summary>
    private short mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct __s_GUID
{
    /// <summary>
    /// Same 16-byte int layout as _GUID, declared as a separate type.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _s__CatchableType
{
    /// <summary>
    /// Requests 36 bytes over an int, leaving 32.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _s__RTTIBaseClassDescriptor
{
    /// <summary>
    /// Requests 36 bytes over an int, matching _s__CatchableType.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _s__RTTIClassHierarchyDescriptor
{
    /// <summary>
    /// Requests 20 bytes over an int, leaving 16.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _s__RTTICompleteObjectLocator2
{
    /// <summary>
    /// Requests 36 bytes over an int, without UnsafeValueType.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _s__ThrowInfo
{
    /// <summary>
    /// Requests 28 bytes over an int, leaving 24.
    /// </summary>
    private int mData;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct NativeBlock8
{
    /// <summary>
    /// The long fills all 8 bytes.
    /// </summary>
    private long mData;
}
