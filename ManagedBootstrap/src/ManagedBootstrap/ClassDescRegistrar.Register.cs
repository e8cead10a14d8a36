using System;
using AssemblyLoader;

namespace ManagedBootstrap
{
    internal partial class ClassDescRegistrar
    {
        private void RegisterClassDescs(ManagedServices.ClassDescFactory factory)
        {
            foreach (var cd in factory.CreateClassDescs())
            {
                mClassDescList.Add(cd);
                ManagedServices.AppSDK.RegisterClassDesc(cd);
            }
        }
    }

    /// <summary>
    /// What the native half of this DLL does when the host loads it: create the registrar and
    /// hook it to the assembly loader.
    /// </summary>
    public static class ManagedBootstrapEntry
    {
        public static IDisposable Start()
        {
            var registrar = new ClassDescRegistrar();
            Loader.TypeLoaded += registrar.HandleTypeLoaded;
            return registrar;
        }
    }

    /// <summary>
    /// Opaque native action table; only handled through a pointer.
    /// </summary>
    internal struct ManagedBootstrapActionTable
    {
        private long mData;
    }
}
