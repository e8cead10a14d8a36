/*
 * Declares COM structured storage for use through runtime-callable wrappers: with
 * InterfaceIsIUnknown, calls go by vtable slot rather than by name, so reordering or removing a
 * method shifts every later slot. Names are marshaled as UTF-16 strings, and because no method
 * uses PreserveSig, a failing HRESULT is thrown as an exception. STGC holds the flags for Commit.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;

namespace Autodesk.Revit.IO
{
    /// <summary>
    /// The COM structured-storage interface StgOpenStorageEx returns, in its vtable order.
    /// </summary>
    [ComImport]
    [Guid("0000000B-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IStorage
    {
        void CreateStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStream ppstm);
        /// <summary>
        /// The reserved arguments must be IntPtr.Zero and 0 respectively.
        /// </summary>
        void OpenStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IntPtr reserved1, uint grfMode, uint reserved2, out IStream ppstm);
        void CreateStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStorage ppstg);
        /// <summary>
        /// snbExclude is a raw pointer; IntPtr.Zero excludes nothing.
        /// </summary>
        void OpenStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IStorage pstgPriority, uint grfMode, IntPtr snbExclude, uint reserved, out IStorage ppstg);
        void CopyTo(uint ciidExclude, IntPtr rgiidExclude, IntPtr snbExclude, IStorage pstgDest);
        void MoveElementTo([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IStorage pstgDest, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, uint grfFlags);
        /// <summary>
        /// Takes the STGC values below, cast to int.
        /// </summary>
        void Commit(int grfCommitFlags);
        void Revert();
        void EnumElements(uint reserved1, IntPtr reserved2, uint reserved3, out IntPtr ppenum);
        void DestroyElement([MarshalAs(UnmanagedType.LPWStr)] string pwcsName);
        void RenameElement([MarshalAs(UnmanagedType.LPWStr)] string pwcsOldName, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName);
        void SetElementTimes([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, ref FILETIME pctime, ref FILETIME patime, ref FILETIME pmtime);
        void SetClass(ref Guid clsid);
        void SetStateBits(uint grfStateBits, uint grfMask);
        /// <summary>
        /// grfStatFlag controls whether the name field of STATSTG is filled in.
        /// </summary>
        void Stat(out STATSTG pstatstg, uint grfStatFlag);
    }

    /// <summary> Commit flags of IStorage.Commit </summary>
    [Flags]
    internal enum STGC
    {
        /// <summary>
        /// These are bit flags that can be combined, for example OVERWRITE | CONSOLIDATE = 9.
        /// </summary>
        STGC_DEFAULT = 0,
        STGC_OVERWRITE = 1,
        STGC_ONLYIFCURRENT = 2,
        STGC_DANGEROUSLYCOMMITMERELYTODISKCACHE = 4,
        STGC_CONSOLIDATE = 8,
    }
}
