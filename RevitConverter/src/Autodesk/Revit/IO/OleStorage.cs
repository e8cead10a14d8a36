/*
 * Wraps a COM IStorage and hands out stream wrappers for its named streams, caching each one so a
 * repeat request for the same name returns the same object. Commit pushes pending changes to the
 * underlying storage, and Dispose releases every cached stream before releasing the storage
 * itself. The storage is set either by the protected constructor or by the COMStorage setter. The
 * setter disposes what was held first, so replacing the storage always drops the old stream cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Autodesk.Revit.IO
{
    internal class OleStorage : IDisposable
    {
        public OleStorage()
        {
        }

        protected OleStorage(IStorage storage, string name)
        {
            mStorageName = name;
            mCOMStorage = storage;
        }

        /// <summary>
        /// Open a stream by the given stream name.
        /// </summary>
        public OleStream OpenStream(string streamName, StorageMode grfMode)
        {
            // A cached stream is returned whatever mode is requested now; the mode only applies
            // the first time a name is opened.
            OleStream oleStream = FindStream(streamName);
            if (oleStream != null)
            {
                return oleStream;
            }

            try
            {
                IStream stream;
                // The interop signature reports failure by throwing COMException, which is caught
                // below and rewrapped with the stream name.
                mCOMStorage.OpenStream(streamName, IntPtr.Zero, (uint)grfMode, 0, out stream);

                if (COMStorage == null)
                {
                    return null;
                }

                oleStream = new OleStream(stream, streamName);

                mStreams.Add(oleStream);
            }
            catch (COMException e)
            {
                throw new OleCOMException(streamName, "Failed to open stream.", e);
            }

            return oleStream;
        }

        /// <summary>
        /// Linear, case-sensitive match on the name each stream was opened with.
        /// </summary>
        private OleStream FindStream(string streamName)
        {
            foreach (OleStream s in mStreams)
            {
                if (s.StreamName == streamName)
                {
                    return s;
                }
            }
            return null;
        }

        public void Commit()
        {
            // With no storage held, Commit does nothing.
            if (mCOMStorage != null)
            {
                try
                {
                    // Commit the root and all substorages and streams.
                    // STGC.STGC_DEFAULT    The commit operation consolidates the changes that have been made since the last commit
                    // STGC.STGC_ONLYIFCURRENT  only Commit Changes if no one else has written a commit since you opened the storage. This prevents you from accidentally overwriting someone else's changes.
                    mCOMStorage.Commit((int)(STGC.STGC_DEFAULT | STGC.STGC_ONLYIFCURRENT));
                }
                catch (COMException e)
                {
                    throw new OleCOMException(mStorageName, "Failed to Commit storage.", e);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        private IStorage mCOMStorage;

        protected IStorage COMStorage
        {
            get { return mCOMStorage; }
            set
            {
                this.Dispose(true);
                mCOMStorage = value;
            }
        }

        protected string mStorageName = string.Empty;

        private List<OleStream> mStreams = new List<OleStream>();

        #region Protected IDisposable Members

        /// <summary>
        /// Streams are released before the storage they came from. The list is only emptied when
        /// disposing is true, so with false the cache keeps wrappers whose COM streams are already
        /// released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            foreach (OleStream s in mStreams)
            {
                s.Dispose();
            }

            if (mCOMStorage != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(mCOMStorage);
                mCOMStorage = null;
            }

            if (disposing)
            {
                mStreams.Clear();
            }
        }

        #endregion
    }
}
