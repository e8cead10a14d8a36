/*
 * Creates and holds class descriptor wrappers as types are reported loaded, and disposes them
 * together when the registrar is disposed. HandleTypeLoaded is meant as a type-loaded event
 * handler: each loaded type assignable to ClassDescFactory is instantiated and the factory is
 * passed to RegisterClassDescs.
 */
using System;
using System.Collections.Generic;
using AssemblyLoader;

namespace ManagedBootstrap
{
    internal partial class ClassDescRegistrar : IDisposable
    {
        private List<ManagedServices.ClassDescWrapper> mClassDescList = new List<ManagedServices.ClassDescWrapper>();

        public ClassDescRegistrar()
        {
        }

        private void ClearClassDescs()
        {
            foreach (var cd in mClassDescList)
            {
                if (cd != null)
                {
                    cd.Dispose();
                }
            }

            // Clearing after disposal means a second Dispose call finds an empty list and disposes
            // nothing twice.
            mClassDescList.Clear();
        }

        public void HandleTypeLoaded(object sender, TypeLoadedEventArgs e)
        {
            if (typeof(ManagedServices.ClassDescFactory).IsAssignableFrom(e.LoadedType))
            {
                // Only a public parameterless constructor is looked up, so factory types without
                // one are skipped silently.
                var ci = e.LoadedType.GetConstructor(Type.EmptyTypes);
                if (null != ci)
                {
                    RegisterClassDescs((ManagedServices.ClassDescFactory)ci.Invoke(null));
                }
            }
        }

        #region IDisposable

        protected virtual void Dispose(bool disposing)
        {
            // When disposing is false, the wrappers are left alone.
            if (disposing)
            {
                ClearClassDescs();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
