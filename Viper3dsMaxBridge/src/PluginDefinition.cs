using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ViperEngine;
using ViperEngine.Util;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// Provides a simple pair of C# generated Function delegate and description string. Used 
    ///  internally by Viper plugin generation to maintain a dictionary of available ViperTools. 
    /// </summary>
    public class PluginDefinition
    {
        public ulong               Id;
        public string              Name         { get; private set; }
        public String              FileName     { get; private set; }
        public System.Delegate     Function;

        /// <summary>
        /// Given an xml file, loads the xml data and generates the 0X defined static method
        /// </summary>
        public void LoadXmlFile(string xmlFile)
        {
            // Load all the necessary graph data, append it to the current global context
            ViperGraph graph = Main.LoadGraphFromFile(xmlFile);
            // Graphs loaded from package files are compiled with registration turned off.
            bool bRegister = Path.GetExtension(xmlFile) != ViperFileExtensions.Instance.PackageFileExt;

            // Compile the graph into a MethodInfo
            MethodInfo methodInfo = ViperEngine.ViperCompiler.CompileToMethodInfo(graph, xmlFile, bRegister);

            // Convert it into a delegate
            Function = Util.MethodToDelegate(methodInfo);
        }

        /// <summary>
        /// The high part fills the upper 32 bits and the low part the lower 32, e.g. CreateId(1, 2)
        /// = 0x0000000100000002. Because both parts fit in 32 bits, the addition never carries.
        /// </summary>
        public static ulong CreateId(uint high, uint low)
        {
            return ((ulong)high << 32) + low;
        }

        /// <summary>
        /// Stores the given Id and loads the xml file for its compiling and Delegate creation.
        /// </summary>
        public PluginDefinition(ulong id, string xmlFile)
        {
            Id = id;
            // The name comes from the file name, not from the graph identifier.
            Name = Main.FormatForMaxscript(Path.GetFileNameWithoutExtension(xmlFile));
            FileName = xmlFile;

            // Load/parse the xml assuming the graph's op context is up to date.
            LoadXmlFile(xmlFile);
        }

        /// <summary>
        /// Returns the definition cached for the Id built from the two class ids, creating it
        ///  from the xml file if none exists yet. An existing definition is returned as is,
        ///  even if the XML file has changed since it was created.
        /// </summary>
        public static PluginDefinition CreateOrUpdatePlugin(uint classIdHigh, uint classIdLow, string xmlFile)
        {
            ulong id = CreateId(classIdHigh, classIdLow);
            if (Definitions.ContainsKey(id) == false)
            {
                Definitions.Add(id, new PluginDefinition(id, xmlFile));
            }

            return Definitions[id];
        }

        /// <summary>
        /// A process-wide registry keyed by CreateId. It is not synchronised, and Compile removes
        /// entries from it before evaluating so that a recompile replaces the cached delegate.
        /// </summary>
        public static Dictionary<ulong, PluginDefinition> Definitions = new Dictionary<ulong, PluginDefinition>();
    }
}
