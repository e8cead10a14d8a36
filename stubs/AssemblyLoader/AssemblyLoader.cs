// Stand-in for the host's managed assembly loader (not available here): it reports each public
// type of an assembly it loads through the TypeLoaded event.
using System;
using System.Reflection;

namespace AssemblyLoader
{
    public class TypeLoadedEventArgs : EventArgs
    {
        public TypeLoadedEventArgs(Type loadedType)
        {
            LoadedType = loadedType;
        }

        public Type LoadedType { get; private set; }
    }

    public static class Loader
    {
        public static event EventHandler<TypeLoadedEventArgs> TypeLoaded;

        public static void LoadAssembly(Assembly assembly)
        {
            foreach (Type type in assembly.GetExportedTypes())
            {
                EventHandler<TypeLoadedEventArgs> handler = TypeLoaded;
                if (handler != null)
                {
                    handler(null, new TypeLoadedEventArgs(type));
                }
            }
        }
    }
}
