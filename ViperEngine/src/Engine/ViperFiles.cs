using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ViperEngine
{
    /// <summary>
    /// The file extensions of tools, compounds and packages.
    /// </summary>
    public class ViperFileExtensions
    {
        public static readonly ViperFileExtensions Instance = new ViperFileExtensions();

        public string ToolFileExt { get { return ".maxtool"; } }
        public string CompoundFileExt { get { return ".maxcompound"; } }
        public string PackageFileExt { get { return ".mcg"; } }

        public string ToolFilesFilter { get { return "*" + ToolFileExt; } }
        public string CompoundFilesFilter { get { return "*" + CompoundFileExt; } }
        public string PackageFilesFilter { get { return "*" + PackageFileExt; } }
    }

    public enum InstallStatus
    {
        INSTALL_OK = 0,
        INSTALL_FAILED = 1,
    }

    public enum ToolOrCompoundInputType
    {
        INPUT_PARAMETER_TYPE = 0,
        INPUT_DEPEDENT_TYPE = 1,
    }

    /// <summary>
    /// Display names for types: a renaming file (&lt;types&gt;&lt;type name="Int32"
    /// display="Int"/&gt;...&lt;/types&gt;) maps type names as written by Util.TypeString to
    /// the names users see; names it does not list stay as they are.
    /// </summary>
    public class ViperTypeRenamer
    {
        private readonly Dictionary<string, string> _names = new Dictionary<string, string>();

        public static ViperTypeRenamer FromFile(string file)
        {
            var renamer = new ViperTypeRenamer();
            if (!File.Exists(file))
            {
                return renamer;
            }
            foreach (var type in XElement.Load(file).Elements("type"))
            {
                var name = (string)type.Attribute("name");
                var display = (string)type.Attribute("display");
                if (!string.IsNullOrEmpty(name) && display != null)
                {
                    renamer._names[name] = display;
                }
            }
            return renamer;
        }

        public string Rename(string typeName)
        {
            string display;
            return typeName != null && _names.TryGetValue(typeName, out display) ? display : typeName;
        }
    }
}

namespace ViperEngine.ViperServices
{
    /// <summary>
    /// Renames a type string with the renamer set in ViperEngine.Util.ViperServices.
    /// </summary>
    public static class TypeRenamer
    {
        public static string Rename(string typeName)
        {
            var renamer = ViperEngine.Util.ViperServices.TypeRenamer;
            return renamer == null ? typeName : renamer.Rename(typeName);
        }
    }
}

namespace ViperEngine.Math
{
    /// <summary>
    /// Float comparisons with a tolerance, as graph results are compared.
    /// </summary>
    internal static class Tolerance
    {
        public const float Epsilon = 1e-5f;

        public static bool Near(float a, float b)
        {
            return System.Math.Abs(a - b) <= Epsilon;
        }
    }
}
