/*
 * Opens a compound file on disk as the root storage and closes it, building on the stream caching
 * and COM release of the base storage class. Open releases any storage held before, calls the
 * native open for the document-file format and keeps the returned IStorage. Close optionally
 * commits, then releases the storage and every stream opened through it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.IO;

namespace Autodesk.Revit.IO
{
    internal class OleRootStorage : OleStorage
    {
        #region IID_IStorage Member Variable
        /// <summary>
        /// IID_IStorage
        /// </summary>
        public static readonly Guid IID_IStorage = new Guid("0000000B-0000-0000-C000-000000000046");
        #endregion

        public OleRootStorage()
        {
        }

        /// <summary>
        /// Open a structured storage document
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <param name="grfMode">grfMode</param>
        public bool Open(string filePath, Int32 grfMode)
        {
            Dispose(true);
            mStoragePath = filePath;

            object o = null;
            // A readonly field cannot be passed by ref, so a local copy of the IID goes to the
            // native call.
            Guid iid = new Guid(IID_IStorage.ToByteArray());

            UInt32 hr = Win32APIs.StgOpenStorageEx(
                  mStoragePath,
                  grfMode,
                  5, // STGFMT_DOCFILE
                  0,
                  IntPtr.Zero,
                  IntPtr.Zero,
                  ref iid,
                  out o);

            // Any nonzero HRESULT, warnings included, throws with the file path as the exception
            // name. A null or non-IStorage result instead returns false with the path cleared.
            if (hr != 0)
            {
                throw new OleCOMException(filePath, new COMException("Failed to open ole file.", ((int)hr)));
            }

            if (o == null)
            {
                mStoragePath = string.Empty;
                return false;
            }

            // Assigning through the property releases any storage and streams already held, which
            // is nothing after the Dispose above.
            COMStorage = o as IStorage;

            if (COMStorage == null)
            {
                Marshal.ReleaseComObject(o);
                mStoragePath = string.Empty;
                return false;
            }

            mStorageName = filePath;
            return true;
        }

        /// <summary>
        /// Close
        /// </summary>
        /// <param name="isSave">
        /// true to commit changes before closing.
        /// </param>
        public void Close(bool isSave)
        {
            if (isSave)
            {
                Commit();
            }

            mStoragePath = string.Empty;
            Dispose(true);
        }

        /// <summary>
        /// Storage Path
        /// </summary>
        private string mStoragePath = string.Empty;
    }
}
