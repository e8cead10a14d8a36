/*
 * Wraps one COM IStream under its name and copies its whole contents into a MemoryStream. Export
 * reads the size from Stat and pulls blocks until that many bytes arrive or a read returns none,
 * then rewinds the target. Dispose releases the COM stream, after which Export returns false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Autodesk.Revit.IO
{
    internal class OleStream : IDisposable
    {
        public string StreamName { get { return mStreamName; } }

        public OleStream(IStream comStream, string streamName)
        {
            mCOMStream = comStream;
            mStreamName = streamName;
        }

        public unsafe bool Export(MemoryStream memStream)
        {
            if (mCOMStream == null)
            {
                return false;
            }

            try
            {
                System.Runtime.InteropServices.ComTypes.STATSTG stat;
                mCOMStream.Stat(out stat, 0);

                int readCount = 0;
                // IStream.Read reports the byte count through a raw pointer, so the pointer aims
                // at this local, which holds the latest count after each call.
                IntPtr pbytesReadPtr = new IntPtr(&readCount);

                Int64 datasize = stat.cbSize;
                byte[] buffer = new byte[BlockSize];

                // With a size of 10000 the loop reads 4096, 4096 and 1808 bytes and stops at zero.
                // A read of zero ends it early on a shorter stream.
                while (datasize > 0)
                {
                    mCOMStream.Read(buffer, BlockSize, pbytesReadPtr);
                    if (readCount == 0)
                    {
                        break;
                    }

                    memStream.Write(buffer, 0, readCount);

                    datasize -= readCount;
                }
            }
            catch (Exception)
            {
                // On any failure the target may hold partial data and is not rewound.
                return false;
            }

            memStream.Seek(0, SeekOrigin.Begin);
            return true;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private IDisposable Members

        protected string mStreamName = string.Empty;

        private IStream mCOMStream;

        private static readonly int BlockSize = 4096;

        protected virtual void Dispose(bool disposing)
        {
            if (mCOMStream != null)
            {
                Marshal.ReleaseComObject(mCOMStream);
                mCOMStream = null;
            }
            if (disposing)
            {
                mStreamName = string.Empty;
            }
        }

        #endregion
    }
}
