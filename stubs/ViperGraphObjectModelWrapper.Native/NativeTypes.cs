// Stand-in for the native C++ types of the graph-model wrapper DLL (ViperGraphObjectModelWrapper) and of the libraries it
// links (the C++ standard library, msclr, Qt, the C runtime). The managed half only passes pointers to
// them and hands them to native functions, so each is an opaque block: sized where the managed half
// frees it with delete(p, n) or reads a pointer-sized slot from it, empty otherwise. WStr, _GUID and
// _EXCEPTION_POINTERS are BooleanExplorerView's (the same host types).
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>Wide string (32 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct z { }

    /// <summary>Holder of a wide string.</summary>
    public struct y { }

    /// <summary>Holder of the graph wrapper pointer.</summary>
    public struct aa { }

    /// <summary>Node record.</summary>
    public struct ab { }

    /// <summary>Shared pointer to a node wrapper (16 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct ac { }

    /// <summary>Callback object.</summary>
    public struct ad { }

    /// <summary>Callback target.</summary>
    public struct ae { }

    /// <summary>Runtime lock.</summary>
    public struct ah { }

    /// <summary>Runtime lock being released.</summary>
    public struct ai { }

    /// <summary>String sharing the storage view of <see cref="am"/>.</summary>
    public struct ak { }

    /// <summary>String sharing the storage view of <see cref="am"/>.</summary>
    public struct al { }

    /// <summary>String whose storage view is released by ReleaseStringBuffer.</summary>
    public struct am
    {
        /// <summary>Storage view: inline buffer or heap pointer.</summary>
        public struct _Bxty { }
    }

    /// <summary>Shared holder of the graph wrapper.</summary>
    public struct ap { }

    /// <summary>Count block released through <see cref="_Ref_count_base"/>.</summary>
    public struct at { }

    /// <summary>Shared pointer to a socket wrapper.</summary>
    public struct bk { }

    /// <summary>Shared pointer to a connection wrapper (16 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct bm { }

    /// <summary>Shared pointer to a slot wrapper.</summary>
    public struct bn { }

    /// <summary>Shared pointer to an input data wrapper.</summary>
    public struct bo { }

    /// <summary>Shared pointer to a group wrapper (16 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct br { }

    /// <summary>List of wide strings.</summary>
    public struct bu { }

    /// <summary>Native record.</summary>
    public struct cb { }

    /// <summary>Count block released through <see cref="_Ref_count_base"/>.</summary>
    public struct cm { }

    /// <summary>Count block released through <see cref="_Ref_count_base"/>.</summary>
    public struct cn { }

    /// <summary>Count block released through <see cref="_Ref_count_base"/>.</summary>
    public struct co { }

    /// <summary>Count block released through <see cref="_Ref_count_base"/>.</summary>
    public struct cp { }

    /// <summary>Count block released through <see cref="_Ref_count_base"/>.</summary>
    public struct cq { }

    /// <summary>Count block released through <see cref="_Ref_count_base"/>.</summary>
    public struct cr { }

    /// <summary>Shared count block base.</summary>
    public struct _Ref_count_base { }

    /// <summary>Native record.</summary>
    public struct NativeRecordOne { }

    /// <summary>Native record.</summary>
    public struct NativeRecordTwo { }

    /// <summary>Native record.</summary>
    public struct NativeRecordThree { }

    /// <summary>Native record.</summary>
    public struct NativeRecordFour { }

    /// <summary>Native record.</summary>
    public struct NativeRecordFive { }
}

namespace msclr
{
    /// <summary>Owning GCHandle holder of a GraphObjectModel (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct af { }

    /// <summary>Owning GCHandle holder of a Node (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ag { }

    /// <summary>Owning GCHandle holder of a GroupNode (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bv { }

    /// <summary>Owning GCHandle holder of an InputNodeData (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bw { }

    /// <summary>Owning GCHandle holder of a Socket (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bx { }

    /// <summary>Owning GCHandle holder of a Slot (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bz { }

    /// <summary>Owning GCHandle holder of a Connection (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ca { }
}

namespace ViperGraphObjectModelWrapper
{
    /// <summary>Native wrapper of a graph model: a pointer to its private part (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct GraphObjectModelWrapper { }

    /// <summary>Native wrapper of a node: a pointer to its private part (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NodeWrapper { }

    /// <summary>Native wrapper of a group node: a pointer to its private part (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct GroupNodeWrapper { }

    /// <summary>Native wrapper of an input node's data: a pointer to its private part (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct InputNodeDataWrapper { }

    /// <summary>Native wrapper of a slot: a pointer to its private part (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SlotWrapper { }

    /// <summary>Native wrapper of a socket: a pointer to its private part (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SocketWrapper { }

    /// <summary>Native wrapper of a connection: a pointer to its private part (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ConnectionWrapper { }

    /// <summary>Private part of a graph model wrapper: its GCHandle holder (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct GraphObjectModelWrapperPrivate { }

    /// <summary>Private part of a node wrapper: its GCHandle holder (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NodeWrapperPrivate { }

    /// <summary>Private part of a group node wrapper: its GCHandle holder (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct GroupNodeWrapperPrivate { }

    /// <summary>Private part of an input data wrapper: its GCHandle holder (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct InputNodeDataWrapperPrivate { }

    /// <summary>Private part of a slot wrapper: its GCHandle holder (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SlotWrapperPrivate { }

    /// <summary>Private part of a socket wrapper: its GCHandle holder (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SocketWrapperPrivate { }

    /// <summary>Private part of a connection wrapper: its GCHandle holder (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ConnectionWrapperPrivate { }

    /// <summary>A GCHandle, as an IntPtr, to a GraphObjectModel (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ObjectHandlePtr { }

    /// <summary>A GCHandle, as an IntPtr, to a Node (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NodeHandlePtr { }

    /// <summary>A GCHandle, as an IntPtr, to a GroupNode (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct GroupNodeHandlePtr { }

    /// <summary>A GCHandle, as an IntPtr, to an InputNodeData (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct InputNodeHandlePtr { }

    /// <summary>A GCHandle, as an IntPtr, to a Slot (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SlotHandlePtr { }

    /// <summary>A GCHandle, as an IntPtr, to a Socket (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SocketHandlePtr { }

    /// <summary>A GCHandle, as an IntPtr, to a Connection (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ConnectionHandlePtr { }

    /// <summary>A GCHandle, as an IntPtr, to the module's load error text (8 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct LanguageHandlePtr { }
}

namespace Qt
{
    /// <summary>Case sensitivity of a Qt string operation.</summary>
    public enum CaseSensitivity { }
}

namespace Viper3dsMaxBridge.f.__l2
{
    /// <summary>Function object handed to a native callback.</summary>
    public struct v { }
}

/// <summary>Qt string.</summary>
public struct QString { }

/// <summary>The host's GUID wrapper.</summary>
public struct PCGuid { }

/// <summary>Message data of a C++ exception.</summary>
public struct __std_exception_data { }

/// <summary>How far the C runtime's native start-up has come.</summary>
public enum __scrt_native_startup_state
{
    uninitialized,
    initialized
}
