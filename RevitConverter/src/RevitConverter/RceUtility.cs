/*
 * Locates and loads a Revit engine for a file version. Supported versions are found through an
 * install directory in the local machine registry and loaded with the Resolver from
 * RevitAssemblyResolver. Resolve first tries the file's own version, then falls back to the
 * default version, and reports the version it used through its out parameter. A missing default
 * install becomes RceNotInstalledException, and a failed load of the default becomes
 * RceNotLoadedException.
 */
using Microsoft.Win32;
using RevitAssemblyResolver;
using System;
using System.Linq;

namespace RevitConverter
{
    public class RceUtility
    {
        public static readonly string DefaultRceVersion = "2020";
        /// <summary>
        /// Matching is by exact string. "2019" is supported, while "Revit 2019" and null are not.
        /// </summary>
        private static readonly string[] SupportedRceVersions = { "2017", "2018", "2019", "2020" };

        public static bool IsSupportedRceVersion(string version)
        {
            return SupportedRceVersions.Contains(version);
        }

        public static Resolver Resolve(string revitFileVersion, out string resolvedRceVersion)
        {
            // Try to load the RCE for the version of the file, fallback with latest RCE available
            // Note: a resolver instance can only be active one at a time (global dependency)
            string esriDllPath = null;
            // An unsupported, unknown or uninstalled file version skips straight to the default
            // version.
            if (IsSupportedRceVersion(revitFileVersion))
            {
                esriDllPath = GetRcePath(revitFileVersion);
                if (!string.IsNullOrEmpty(esriDllPath))
                {
                    try
                    {
                        // The out value is set before loading. If the load fails, it is
                        // overwritten with the default version below.
                        resolvedRceVersion = revitFileVersion;
                        return LoadRevitAssemblyResolver(esriDllPath);
                    }
                    catch (RceNotLoadedException)
                    {
                        Util.Log("Could not resolve supported RCE for file version " + revitFileVersion
                            + ", attempt with default RCE version " + DefaultRceVersion);
                    }
                }
            }

            resolvedRceVersion = DefaultRceVersion;
            esriDllPath = GetRcePath(resolvedRceVersion);
            // Without a default install there is nothing to fall back to, and Run reports that
            // Revit is unavailable.
            if (string.IsNullOrEmpty(esriDllPath))
            {
                throw new RceNotInstalledException();
            }
            return LoadRevitAssemblyResolver(esriDllPath);
        }

        /// <summary>
        /// Any exception from the Resolver constructor is replaced by RceNotLoadedException.
        /// Resolve catches that exception only on its first attempt.
        /// </summary>
        private static Resolver LoadRevitAssemblyResolver(string rcePath)
        {
            try
            {

                var resolver = new Resolver(rcePath);
                Util.Log("Loaded RCE at " + rcePath);
                return resolver;
            }
            catch (Exception)
            {
                throw new RceNotLoadedException();
            }
        }

        /// <summary>
        /// Returns the "Rx" subfolder of the registered INSTALLDIR for the version. It returns null
        /// when the key or value is missing or empty.
        /// </summary>
        private static string GetRcePath(string revitMajorVersion)
        {
            string KEY_NAME = @"HKEY_LOCAL_MACHINE\Software\Autodesk\RevitEngine\" + revitMajorVersion
                + @"\RX-06:0000";
            const string VALUE = "INSTALLDIR";
            // Registry.GetValue returns the given default, null, when the value is missing. The
            // "as string" cast also turns a value of another type into null.
            var installPath = Registry.GetValue(KEY_NAME, VALUE, null) as string;
            if (string.IsNullOrEmpty(installPath))
            {
                return null;
            }
            return System.IO.Path.Combine(installPath, "Rx");
        }

        public class RceNotInstalledException : Exception
        {
            public RceNotInstalledException()
            {
            }
        }

        public class RceNotLoadedException : Exception
        {
            public RceNotLoadedException()
            {
            }
        }
    }
}
