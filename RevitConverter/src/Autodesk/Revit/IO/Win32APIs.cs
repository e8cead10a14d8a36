using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.IO
{
    /// <summary>
    /// P/Invoke declarations for ole32.
    /// </summary>
    class Win32APIs
    {
        /// <summary>
        /// The StgOpenStorageEx function provides flexible options for creating, opening, and deleting structured storage objects, including the option to open storage objects in non-NTFS formats.
        /// </summary>
        [DllImport("ole32.dll")]
        public static extern uint StgOpenStorageEx(
            [In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, // Application-supplied name of the structured storage file.
            Int32 grfMode,                            // Access mode for opening storage or stream objects.
            Int32 stgfmt,                          // Storage file format.
            UInt32 grfAttrs,                        // This parameter is reserved and must be zero.
            [In] IntPtr pStgOptions,                      // Information required to open or create a storage or stream instance.
            [In] IntPtr reserved2,                        // This parameter is reserved and must be NULL.
            [In] ref Guid riid,                           // Application-supplied interface identifier (IID) for accessing the new storage or stream instance. Supported values are IStorage and IPropertySetStorage.
            [MarshalAs(UnmanagedType.IUnknown)] out object ppObjectOpen  // Receives the interface pointer of the opened storage object.
            );
    }
}
