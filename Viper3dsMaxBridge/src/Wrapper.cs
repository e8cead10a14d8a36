/*
 * Static entry points for the Viper tab scripts: compiling a graph file into MAXScript, validating
 * it, listing its dependencies, packaging, installing and unpacking zip packages, looking up op
 * identifiers in the Viper contexts, and saving graphs. Compile drives the main path: a
 * ProceduralAsset is reloaded and validated, ViperToMAXScript generates the script, the script is
 * written next to the graph (packages skip the file), and then it is evaluated through Core.
 * Before evaluation the cached PluginDefinition for the asset's class ids is dropped, so that
 * entry is rebuilt from the current file. Most methods report into a caller-supplied StringBuilder
 * and return a bool, or an empty string on failure.
 */
using System.IO.Compression;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Autodesk.Max;
using Autodesk.Max.MaxPlus;
using Autodesk.Sequences;
using Microsoft.Xna.Framework; // reference to MonoGame.dll
using ViperEngine;
using ViperEngine.Util;
using ViperEngine.Math;
using ViperEngine.Serialization;
using ViperEngine.ViperServices;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// Wrapper static functions used by the Viper tab scripts
    /// </summary>
    public static class Wrapper
    {
        #region Helper functions
        /// <summary>
        /// Returns the Maxscript file using the appropriate extension
        /// </summary>
        private static string MAXScriptFileName(string fileName)
        {
            // Only the last extension is replaced, and a path with no extension gets one appended,
            // so "Tools\Foo.xml" and "Tools\Foo" both become "Tools\Foo.ms" in the same folder as
            // the graph.
            return Path.ChangeExtension(fileName, "ms");
        }
        #endregion
        #region Compiling/Generating Scripts

        /// <summary>
        /// Everything that needs to be setup for a compile to succesfully happen.
        /// </summary>
        /// <param name="fileName">the Viper graph file you wish to compile</param>
        /// <param name="evaluateMAXScript">whether to evaluate or just generate the MAXScript</param>
        /// <param name="msgLog">the information to be output to the user</param>
        /// <param name="consolePrint">whether to print the error to the listener window</param>
        /// <param name="assetDescription">Whether to output a simple dialog box giving information about the asset</param>
        public static bool Compile(String fileName, bool evaluateMAXScript, StringBuilder msgLog, bool consolePrint = false, bool assetDescription = false)
        {
            // A missing file is caught here and reported as a bare FileNotFound message; if
            // ValidateGraph caught it instead, the message would be wrapped in
            // ValidationFailedForFile.
            if (!File.Exists(fileName))
            {
                msgLog.Append(string.Format(Resources.Resource.FileNotFound, fileName)).AppendLine();
                return false;
            }
            // Make sure we can evaluate before we undemand sorcerer
            ProceduralAsset asset = new ProceduralAsset();

            // ValidateGraph reloads this same instance, so after it succeeds the asset carries the
            // Type, Graph, IsPackage and ContentId that every later step reads; on failure the
            // reason is already in msgLog.
            if (!ValidateGraph(asset, fileName, msgLog, consolePrint))
            {
                return false;
            }

            // If the graph is a compound, we only need to contribute to the compound dictionary
            if (asset.Type == ProceduralAsset.AssetType.Compound)
            {
                // For a compound, nothing is generated, written or evaluated, and the plugin cache
                // is left alone.
                return true;
            }

            // It's not a compound, compile
            //-- Generate the Maxscript command from a File0X graph
            String maxScriptStr;

            // Any generator exception becomes a log line and a false result; nothing has been
            // written to disk yet at this point.
            try
            {
                maxScriptStr = ViperToMAXScript.Generate(asset);
            }
            catch (Exception E)
            {
                msgLog.AppendFormat(Resources.Resource.FailedToGenerateMaxscriptWrapper, fileName, E.Message).AppendLine();
                return false;
            }

            // This stays empty for packages, which is why the evaluation messages further down
            // branch on IsPackage and report fileName instead.
            String maxScriptFilename = "";
            //-- Save generated Maxscript command using File0X filename but with .m[xs] extension
            //   (Note: If evaluating script, then the MAXScript command can be thrown out)
            if ((asset.IsPackage) == false)
            {
                // The script is placed beside the graph file, with the same base name.
                maxScriptFilename = MAXScriptFileName(fileName);

                try
                {
                    // The path actually used is the one returned here, and the success and
                    // evaluation messages report that path.
                    maxScriptFilename = ViperMain.CreateFileOrGenerateTemp(maxScriptFilename);

                    // The FileMutexObject is disposed as soon as the using block ends, so its
                    // lifetime covers only this single write.
                    using (new FileMutexObject(maxScriptFilename))
                    {
                        // Open a generic writer
                        // Text files don't play nicely when Maxscript is using a '\' as an 
                        //  escape character e.g. '\n' would make MAXScript break
                        // Note: the maxscript wrapper escapes '\' in the Maxscript source to 
                        //  get around this drama. It's considered the Maxscript's problem.
                        File.WriteAllText(maxScriptFilename, maxScriptStr);
                    }
                    // consolePrint only silences success messages; failure messages are always
                    // appended.
                    if (consolePrint == false)
                    {
                        msgLog.AppendFormat(Resources.Resource.SuccessfullyGeneratedMaxscriptFile, maxScriptFilename).AppendLine();
                    }
                }
                catch (Exception E)
                {
                    // The failure message reports the path derived from fileName, because the call
                    // above may have thrown before it returned a path.
                    msgLog.AppendFormat(Resources.Resource.FailedToSaveMaxscriptFile, MAXScriptFileName(fileName), E.Message).AppendLine();
                    return false;
                }
            }

            //-- Evaluate MAXScript command (e.g. register tool maker w/ MAX)
            if (!evaluateMAXScript)
            {
                // Without evaluation, the only effect of the call is the saved .ms file (none for
                // packages), and the plugin cache stays untouched.
                return true;
            }

            // Before evaluating the new definition, remove any previously defined class under the current name
            PluginDefinition.Definitions.Remove(PluginDefinition.CreateId(asset.ClassIdA, asset.ClassIdB));

            // The Definitions entry was removed just above so that the next CreateOrUpdatePlugin
            // call for this ClassIdA/ClassIdB pair compiles a new definition from the file rather
            // than returning the cached one. For example, ids 1 and 2 give the key (1 << 32) + 2 =
            // 4294967298.
            try
            {
                // The script is evaluated from the in-memory string, not from the saved file, so
                // packages, which have no .ms file, are evaluated as well.
                Core.ExecuteMAXScript(maxScriptStr, ScriptSource.Type.Dynamic);
                if (consolePrint == false && asset.IsPackage == false)
                {
                    msgLog.AppendFormat(Resources.Resource.SuccessfullyEvaluatedMaxscriptFile, maxScriptFilename).AppendLine();
                }
            }
            catch (Exception)
            {
                // Packages have an empty maxScriptFilename, so their failure is reported by the
                // graph file name instead.
                if (asset.IsPackage == false)
                {
                    msgLog.AppendFormat(Resources.Resource.FailedToEvaluateMaxscriptFile, maxScriptFilename).AppendLine();
                }
                else
                {
                    msgLog.AppendFormat(Resources.Resource.FailedToEvaluateMaxscriptForPackage, fileName).AppendLine();
                }
                return false;
            }

            if (assetDescription)
            {
                // An asset description discards every message logged so far, including validation
                // and generation lines, and leaves only the description, with no trailing newline.
                msgLog.Clear();
                msgLog.Append(string.Format(Resources.Resource.AssetDescription, asset.TypeDescription(), asset.DisplayName));
            }
            return true;
        }

        /// <summary>
        /// Opens the Maxscript file within the 3ds Max MAXScript editor.
        /// </summary>
        public static bool ViewMAXScript(String fileName, ref StringBuilder errorLog)
        {
            // The script path is derived from the graph path only; nothing is generated here, so
            // the .ms file must already exist from an earlier Compile.
            String sMaxscriptFilename = MAXScriptFileName(fileName);
            if (!File.Exists(sMaxscriptFilename))
            {
                errorLog.Append(String.Format(Resources.Resource.FileNotFound, sMaxscriptFilename));
                return false;
            }

            Core.EditMAXScriptFile(sMaxscriptFilename);

            return true;
        }

        /// <summary>
        /// Validates the current graph.
        /// </summary>
        public static bool ValidateGraph(string fileName, StringBuilder errorLog, bool consolePrint = false)
        {
            // The fresh asset is discarded afterwards; the caller gets only the bool and the log
            // lines.
            return ValidateGraph(new ProceduralAsset(), fileName, errorLog, consolePrint);
        }

        private static bool ValidateGraph(ProceduralAsset asset, string fileName, StringBuilder errorLog, bool consolePrint = false)
        {
            try
            {
                // Throwing here sends a missing file through the same catch as other failures, so
                // the message ends up wrapped in ValidationFailedForFile.
                if (!File.Exists(fileName))
                {
                    throw new Exception(string.Format(Resources.Resource.FileNotFound, fileName));
                }
                // Reload
                asset.Reload(fileName);
                // Validate throws on the first rule that fails; the catch turns that into a single
                // log line and a false result.
                asset.Validate(errorLog);
            }
            catch (Exception e)
            {
                errorLog.AppendFormat(Resources.Resource.ValidationFailedForFile, fileName, e.Message).AppendLine();
                return false;
            }
            // As in Compile, only the success message depends on consolePrint.
            if (consolePrint == false)
            {
                errorLog.AppendFormat(Resources.Resource.ValidationSucceeded, fileName).AppendLine();
            }
            return true;
        }

        public static bool EvaluateAllToolsAndPackages(ref StringBuilder errorLog)
        {
            // The result is always true; any per-file outcomes appear only in errorLog.
            Main.CompileAllToolsAndPackages(errorLog);
            return true;
        }

        public static string GetUserViperDirectory()
        {
            return Main.UserViperDirectory;
        }

        public static string GetUserToolsDirectory()
        {
            return Main.UserToolsDirectory;
        }

        public static string GetUserCompoundsDirectory()
        {
            return Main.UserCompoundsDirectory;
        }

        public static string GetUserPackagesDirectory()
        {
            return Main.UserPackagesDirectory;
        }
        public static string GetCompoundFileExt()
        {
            return ViperEngine.ViperFileExtensions.Instance.CompoundFileExt;
        }

        public static string GetToolFileExt()
        {
            return ViperEngine.ViperFileExtensions.Instance.ToolFileExt;
        }

        public static string GetPackageFileExt()
        {
            return ViperEngine.ViperFileExtensions.Instance.PackageFileExt;
        }

        public static string GetCompoundOutputOpIdentifier()
        {
            // A throwaway op instance is created only to read its Identifier.
            ViperCompoundOutput input = new ViperCompoundOutput();
            return input.Identifier;
        }

        public static bool ListDependencies(String fileName, ref StringBuilder dependentsStr)
        {
            if (!File.Exists(fileName))
            {
                dependentsStr.Append(String.Format(Resources.Resource.FileNotFound, fileName)).AppendLine();
                return false;
            }

            ProceduralAsset asset = new ProceduralAsset();

            // Validate gets its own discarded StringBuilder, so none of its messages reach
            // dependentsStr; its exceptions are still caught below and reported.
            try
            {
                asset.Reload(fileName);
                asset.Validate(new StringBuilder());
            }
            catch (Exception E)
            {
                dependentsStr.AppendFormat(Resources.Resource.ValidationFailedForFile, fileName, E.Message);
                return false;
            }

            dependentsStr.AppendLine().Append(Resources.Resource.GraphDependenciesStart).AppendLine();
            dependentsStr.AppendFormat(Resources.Resource.Graph, fileName).AppendLine();

            // Only non-null graphs with at least one dependency print a count and a list;
            // everything else prints the "none found" line.
            if (asset.Graph != null && asset.Graph.Dependencies.ToList().Any()) 
            {
                dependentsStr.AppendFormat(Resources.Resource.NumberOfGraphDependencies, asset.Graph.Dependencies.Count).AppendLine();
                foreach (ViperCompound dep in asset.Graph.Dependencies.ToList())
                {
                    // Each dependency is written as one line, "Identifier  ->  LoadingFileName".
                    dependentsStr.AppendFormat("{0}  ->  {1}", dep.Identifier, dep.LoadingFileName).AppendLine();
                }
            }
            else
            {
                dependentsStr.Append(Resources.Resource.NoGraphDependecniesFound).AppendLine();
            }

            dependentsStr.Append("---------------- End List Graph Dependencies ----------------").AppendLine();

            return true;
        }

        #endregion

        #region Package Functions

        public static bool PackageAsset(String sourceToolFile, String zipFileName, ref StringBuilder errorLog)
        {
            if (!File.Exists(sourceToolFile))
            {
                errorLog.Append(string.Format(Resources.Resource.FileNotFound, sourceToolFile)).AppendLine();
                return false;
            }

            ProceduralAsset asset = new ProceduralAsset();

            // Make sure we can evaluate before we undemand sorcerer
            try
            {
                asset.Reload(sourceToolFile);
                asset.Validate(errorLog);
            }
            catch (Exception e)
            {
                errorLog.Append(string.Format(Resources.Resource.ValidationFailedForFile, sourceToolFile, e.Message));
                return false;
            }

            if (asset.Graph != null && ViperPackage.CreatePackage(sourceToolFile, zipFileName, errorLog))
            {
                return false;
            }
            return true;
        }

        private static bool IsPackageValid(String zipFileName, StringBuilder errorLog)
        {
            return ViperPackage.IsPackageValid(zipFileName, errorLog);
        }

        public static String GetToolNameFromPackage(String zipFileName, ref StringBuilder errorLog)
        {
            string toolName = "";
            bool result = false;
            // IsPackageValid may already have written its own reason into errorLog; the not-found
            // message is appended after it.
            if (!(IsPackageValid(zipFileName, errorLog)))
            {                
                errorLog.AppendFormat(Resources.Resource.MaxCreationGraphToolFileNotFoundInPackage, zipFileName);                
                return "";
            }

            try
            {
                // The archive is opened read-only from the full path; the using block disposes it
                // before result is checked.
                using (ZipArchive archive = ZipFile.Open(Path.GetFullPath(zipFileName), ZipArchiveMode.Read))
                {
                    result = !ViperPackage.ExtractToolName(archive, zipFileName, out toolName, errorLog);
                }
            }
            catch (Exception E)
            {
                errorLog.AppendFormat(Resources.Resource.FailedToExtractViperToolInfo, zipFileName, E.Message);
                return "";
            }

            if (result == true)
            {
                return toolName;
            }
            else
            {                
                return "";
            }
        }

        public static bool PeekPackageMetaInfo(String zipFileName, GraphObjectModel graphInfo, StringBuilder errorLog)
        {
            if (!(IsPackageValid(zipFileName, errorLog)))
            {             
                return false;
            }

            try
            {
                StringBuilder errString = new StringBuilder();
                // Package errors are gathered in a separate builder and copied into errorLog,
                // formatted, only when the package reports Failed.
                ViperPackage package = new ViperPackage(zipFileName, errString);
                if (package.Failed)
                {
                    errorLog.AppendFormat(Resources.Resource.FailedToExtractViperToolInfo, zipFileName, errString);
                    return false;
                }
                // Only the graph metadata from the package's tool XML is loaded into the caller's
                // graphInfo; nothing is compiled or registered.
                GomSerialization.LoadGraphInformationFromXml(new GraphXML(package.ToolXml, zipFileName).xElement, graphInfo);
            }
            catch (Exception E)
            {
                errorLog.AppendFormat(Resources.Resource.FailedToExtractViperToolInfo, zipFileName, E.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Installs packages from array into destinationfiles array, can be used widely to install multiple packages
        /// </summary>
        public static int[] InstallAllPackages(String[] packagesFiles, string directory, StringBuilder errorLog, bool consoleLog = false)
        {
            // There is one status per input, in the same order, and one failure does not stop the
            // loop: three packages where the second fails give [OK, FAILED, OK] as ints. All
            // installs append to the same errorLog.
            int[] successStatus = new int[packagesFiles.Length];
            for (int i = 0; i < packagesFiles.Length; i++)
            {
                String packageFile = Path.GetFileName(packagesFiles[i]);
                // The destination is the target directory plus the source's file name, so two
                // sources with the same file name map to the same destination.
                String destinationFile = Path.Combine(directory, packageFile);
                if (InstallPackage(packagesFiles[i], destinationFile, errorLog, consoleLog))
                {
                    successStatus[i] = (int)InstallStatus.INSTALL_OK;
                }
                else
                {
                    successStatus[i] = (int)InstallStatus.INSTALL_FAILED;
                }
            }
            return successStatus;
        }

        public static bool InstallPackage(String packageFile, String destinationFile, StringBuilder errorLog, bool consoleLog = false)
        {
            // The steps run in order: package check, graph validation of the source package,
            // install to the destination, then compile with evaluation. Any failing step returns
            // false before the next one runs.
            if (!(IsPackageValid(packageFile, errorLog)))
            {
                if (consoleLog)
                {
                    Core.WriteLine(errorLog.ToString());
                }
                return false;
            }

            if (!(ValidateGraph(new ProceduralAsset(), packageFile, errorLog, consoleLog)))
            {
                return false;
            }

            bool result = ViperPackage.InstallPackage(packageFile, destinationFile, errorLog);
            if (!result)
            {
                return false;
            }

            // The fifth argument of Compile is assetDescription, so when consoleLog is true a
            // successful compile replaces errorLog with the asset description before it is printed
            // below.
            result = Compile(destinationFile, true, errorLog, false, consoleLog);
            if (consoleLog)
            {
                // The whole accumulated errorLog is formatted into a single success or failure
                // line.
                Core.WriteLine(result ? 
                    string.Format(Resources.Resource.InstallCompileSucceeded, errorLog) : 
                    string.Format(Resources.Resource.InstallCompileFailed, errorLog));
            }
            return result;
        }

        public static bool UnpackPackage(String zipFileName, StringBuilder errorLog, bool consoleLog = false)
        {
            List<string> filesInPackage = new List<string>();
            StringBuilder stringBuilder = new StringBuilder();
            // Files are unpacked into the user tools directory. On failure the local messages go
            // only to the console, when consoleLog is set; on success they are appended to
            // errorLog.
            if (!(ViperPackage.UnpackPackage(zipFileName, Main.UserToolsDirectory, filesInPackage, stringBuilder)))
            {
                if (consoleLog)
                {
                    Core.WriteLine(stringBuilder.ToString());
                }
                return false;
            }
            errorLog.Append(stringBuilder);

            String toolGraphName = "";
            // The first file whose extension exactly equals the tool extension wins, and any later
            // tool files are ignored.
            foreach (String filename in filesInPackage)
            {
                if (Path.GetExtension(filename) == ViperEngine.ViperFileExtensions.Instance.ToolFileExt)
                {
                    toolGraphName = filename;
                    break;
                }
            }

            // The tool file is removed so that the error listing shows only the other files. When
            // no tool was found, Remove("") leaves the list unchanged.
            filesInPackage.Remove(toolGraphName);

            if (toolGraphName == "")
            {
                errorLog.AppendFormat(Resources.Resource.NoToolGraphFoundInPackage, zipFileName);
                foreach (String filename in filesInPackage)
                {
                    errorLog.AppendLine($"\t{filename}");
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Utility to get the file path from the op identifier. Used to open the XML file to edit a compound.
        /// </summary>
        /// <param name="compoundIdentifier"></param>
        public static String GetCompoundFilePath(String compoundIdentifier)
        {
            // An unknown identifier, or an op that is not a ViperCompound, yields an empty string
            // rather than an exception.
            if (!ViperContext.GlobalContext.HasOp(compoundIdentifier))
            {
                return "";
            }

            ViperOp op = ViperContext.GlobalContext.GetOp(compoundIdentifier);
            if (op is ViperCompound)
            {
                return (op as ViperCompound).LoadingFileName;
            }

            return "";
        }

        public static String TypeRenamerForArrayType(string typeString)
        {
            // The renamed element type is wrapped in the generic start and end markers after the
            // IArray type string, the same form Util uses for generic type strings.
            return ViperEngine.Util.Util.TypeString(typeof(IArray<>)) + ViperEngine.Util.Util.GenericTypeStart + TypeRenamer.Rename(typeString) + ViperEngine.Util.Util.GenericTypeEnd;
        }

        /// <summary>
        /// ensures that we use the same GenericTypeString everywhere
        /// </summary>
        public static string GetGenericTypeString()
        {
            return Util.GenericTypeString;
        }

        public static string GenerateParameterIdentifierFromType(string displayType)
        {
            // The result is the first parameter op, in GetAllOps order, whose display type string
            // equals displayType; it is "" when none matches.
            IEnumerable<KeyValuePair<string, ViperOp>> parameters = ViperContext.OpContext.GetAllOps().Where((op) => (op.Value is ViperParameterBaseOp));
            string identifier = "";

            foreach (var param in parameters)
            {
                ViperParameterBaseOp viperParameter = param.Value as ViperParameterBaseOp;
                if (viperParameter != null)
                {
                    if (Util.TypeStringDisplay(viperParameter.InputType) == displayType)
                    {
                        identifier = viperParameter.Identifier;
                        break;
                    }

                }
            }
            return identifier;
        }

        public static string GenerateInputIdentifierFromType(string displayType)
        {
            // Only ViperInputOp<T> instances and ViperGenericInputOp qualify; other input base ops
            // are filtered out.
            var baseOps = ViperContext.OpContext.GetAllOps().Where((op) => op.Value is ViperInputBaseOp && ((op.Value.GetType().IsGenericType && op.Value.GetType().GetGenericTypeDefinition() == typeof(ViperInputOp<>)) || op.Value is ViperGenericInputOp)).ToList();

            //take it out of the generic typeby replacing GenericTypeStart by nothing. Generic input is different right now. Like vector3, we just need to know what input it is, or if we want to fetch the parameter from the xml
            if (displayType.Contains(Util.GenericTypeStart))
            {
                // Everything from the first GenericTypeStart onward is cut, so "X" +
                // GenericTypeStart + "Y" compares as "X". Op types are cut the same way below,
                // which means generic inputs match by base name only.
                displayType = displayType.Substring(0, displayType.IndexOf(Util.GenericTypeStart, StringComparison.Ordinal));
            }

            string identifier = "";

            foreach (var op in baseOps)
            {
                // We know it's an input base op
                ViperInputBaseOp viperInputOp = op.Value as ViperInputBaseOp;

                if (viperInputOp != null)
                {
                    string type = Util.TypeStringDisplay(viperInputOp.InputType);
                    //take it out of the generic typeby replacing GenericTypeStart by nothing. Generic input is different right now. Like vector3, we just need to know what input it is, or if we want to fetch the parameter from the xml
                    if (type.Contains(Util.GenericTypeStart))
                    {
                        type = type.Substring(0, type.IndexOf(Util.GenericTypeStart, StringComparison.Ordinal));
                    }
                    if (type == displayType)
                    {
                        identifier = viperInputOp.Identifier;
                        break;
                    }
                }
            }
            return identifier;
        }

        #endregion

        public static ISet<string> GetAllSystemCompoundFiles()
        {
            // A missing directory gives an empty set instead of letting Directory.GetFiles throw.
            if (!Directory.Exists(Main.SystemCompoundsDirectory))
            {
                return new HashSet<string>();
            }
            // The search includes subfolders, and the set keeps each returned path only once.
            return new HashSet<string>(Directory.GetFiles(Main.SystemCompoundsDirectory, ViperFileExtensions.Instance.CompoundFilesFilter, SearchOption.AllDirectories));
        }

        public static string GetGeometryPrimitiveCategory()
        {
            // The box this returns is discarded; the category comes from the op registered as
            // "CreateBox" in the global context, which GetOp expects to find under that exact
            // name.
            ViperMaxTriMeshOps.CreateBox(1, 1, 1);
            return ViperContext.GlobalContext.GetOp("CreateBox").Category;
        }

        #region Graph serialization
        public static bool SaveGraph(String file, GraphObjectModel gom)
        {
            // Old errors are cleared first, so the model's error list reflects only this save.
            gom.ClearErrorList();

            try
            {
                // Assemble the XElement and write it to a file
                GomSerialization.SaveGraphObjectModelToXElement(gom).Save(file);
            }
            catch (Exception E)
            {
                // A save failure is recorded on the model rather than thrown, and the caller sees
                // only false.
                gom.LogError(E.Message);
                return false;
            }

            return true;
        }

        public static int IsToolOrCompountInputNode(string identifier)
        {
            // Both unknown identifiers and ops that are not ViperInputBaseOp return -1. The
            // parameter test runs only after that check passes, and every other input op returns
            // the dependent type.
            if (!ViperContext.GlobalContext.HasOp(identifier))
            {
                return -1;
            }

            ViperOp op = ViperContext.GlobalContext.GetOp(identifier);
            if (op is ViperInputBaseOp == false)
            {
                return -1;
            }

            // Parameter input?
            if (op is ViperParameterBaseOp)
            {
                return (int)ToolOrCompoundInputType.INPUT_PARAMETER_TYPE;
            }

            return (int)ToolOrCompoundInputType.INPUT_DEPEDENT_TYPE;
        }

        #endregion
    }
}
