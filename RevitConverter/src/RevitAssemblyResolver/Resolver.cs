using System;
using System.IO;
using System.Reflection;

namespace RevitAssemblyResolver
{
    /// <summary>
    /// While alive, loads the engine's assemblies that the converter cannot find beside itself from the
    /// engine's folder. Only one should be active at a time.
    /// </summary>
    public class Resolver : IDisposable
    {
        private readonly string folder;

        public Resolver(string folder)
        {
            if (!Directory.Exists(folder))
                throw new DirectoryNotFoundException(folder);
            this.folder = folder;
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
        }

        private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            var path = Path.Combine(folder, new AssemblyName(args.Name).Name + ".dll");
            return File.Exists(path) ? Assembly.LoadFrom(path) : null;
        }

        public void Dispose()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= OnAssemblyResolve;
        }
    }
}
