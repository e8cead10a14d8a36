using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

using Viper3dsMaxBridge.Resources;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// Static utility class for storing settings.
    /// </summary>
    public static class Settings
    {
        #region Members

        /// <summary>
        /// These lists start empty and only grow; nothing here removes entries or checks for
        /// duplicates, so adding the same directory twice lists it twice.
        /// </summary>
        static IList<string> _compoundDirectories = new List<string>();
        static IList<string> _toolDirectories = new List<string>();
        static IList<string> _packageDirectories = new List<string>();
        static IList<string> _assemblyDirectories = new List<string>();

        #endregion //Members



        #region Methods

        /// <summary>
        /// Add a directory to a list of directories if the directory
        /// exists. Otherwise, ignore the directory.
        /// </summary>
        /// <param name="dirList">List of directories into which
        /// the directory should be added.</param>
        /// <param name="dir">Name of the directory to attempt
        /// to add.</param>
        /// <returns>True if the directory was added to the list.
        /// False otherwise.</returns>
        static bool AddDirectory(IList<string> dirList, string dir)
        {
            // Existence is checked only once, when the directory is added; a directory deleted
            // later stays in the list.
            if (Directory.Exists(dir))
            {
                dirList.Add(dir);
                return true;
            }
            else
            {
                // A missing directory is only traced and reported through the false return, never
                // thrown, so callers must check the result to notice it.
                Trace.WriteLine(String.Format(Resource.FailedToAddDirDoesNotExist, dir));
                return false;
            }
        }

        #endregion //Methods



        #region Properties

        /// <summary>
        /// Get the list of compound shape directories.
        /// </summary>
        public static IList<string> CompoundDirectories
        {
            // The live list is returned, so callers can add to it directly and skip the existence
            // check made by the Add methods.
            get { return _compoundDirectories; }
        }

        /// <summary>
        /// Get the list of tool directories.
        /// </summary>
        public static IList<string> ToolDirectories
        {
            get { return _toolDirectories; }
        }

        /// <summary>
        /// Get the list of package directories.
        /// </summary>
        public static IList<string> PackageDirectories
        {
            get { return _packageDirectories; }
        }

        /// <summary>
        /// Get the list of assembly directories.
        /// </summary>
        public static IList<string> AssemblyDirectories
        {
            get { return _assemblyDirectories; }
        }

        /// <summary>
        /// Add a compound shape directory.
        /// </summary>
        /// <param name="dir">Compound shape directory.</param>
        public static bool AddCompoundDirectory(string dir)
        {
            // Returns true only when the directory exists and was appended.
            return AddDirectory(_compoundDirectories, dir);
        }

        /// <summary>
        /// Add a tool directory.
        /// </summary>
        /// <param name="dir">Tool directory.</param>
        public static bool AddToolDirectory(string dir)
        {
            return AddDirectory(_toolDirectories, dir);
        }

        /// <summary>
        /// Add a package directory.
        /// </summary>
        /// <param name="dir">Package directory.</param>
        public static bool AddPackageDirectory(string dir)
        {
            return AddDirectory(_packageDirectories, dir);
        }

        /// <summary>
        /// Add an assembly directory.
        /// </summary>
        /// <param name="dir">Assembly directory.</param>
        public static bool AddAssemblyDirectory(string dir)
        {
            return AddDirectory(_assemblyDirectories, dir);
        }

        #endregion //Properties
    }
}
