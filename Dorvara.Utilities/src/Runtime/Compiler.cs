/*
 * Compiles one C# source string into a library assembly plus an XML documentation file with
 * CSharpCodeProvider. Both files are written first into a new GUID-named folder under
 * currentDirectory. Only when the compiler reports no errors are they copied to the destination,
 * the folder deleted, and true returned; otherwise the error texts come back through errors with
 * false.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Dorvara.Annotations;
using Dorvara.Utilities.IO;
using Microsoft.CSharp;

namespace Dorvara.Utilities.Runtime {
    public static class Compiler {
        public static bool CompileSourceIntoAssembly([NotNull] string sourceCode, [NotNull] string destinationFilePath, string currentDirectory, out string errors, IEnumerable<string> referencedAssemblies) {
            if (sourceCode is null) throw new ArgumentNullException("sourceCode");
            currentDirectory = currentDirectory ?? Environment.CurrentDirectory;
            var destinationFileName = Path.GetFileName(destinationFilePath);
            if (destinationFileName is null) throw new ArgumentException("Invalid destinationFilePath");
            // A fresh GUID per call keeps repeated compilations from writing into the same folder.
            var tempDirPath = Path.Combine(currentDirectory, Guid.NewGuid().ToString());
            Directory.CreateDirectory(tempDirPath);
            var destinationFilePathInTemp = Path.Combine(tempDirPath, destinationFileName);
			var documentationFilePathInTemp = Path.Combine(tempDirPath, destinationFileName.Replace(".dll", ".xml"));
			var provider = new CSharpCodeProvider();
			var parameters = new CompilerParameters {
                OutputAssembly = destinationFilePathInTemp,
                GenerateExecutable = false,
				IncludeDebugInformation = false,
				CompilerOptions = "/doc:\"" + documentationFilePathInTemp + "\"",
            };
            if (referencedAssemblies is not null) {
                foreach (var referencedAssembly in referencedAssemblies) {
                    parameters.ReferencedAssemblies.Add(referencedAssembly);
                }
            }

            CompilerResults results;
            using (new CurrentDirectoryChanger(currentDirectory)) {
                results = provider.CompileAssemblyFromSource(parameters, new[] { sourceCode });
            }
            // Warnings are dropped, so only real errors decide success; warnings alone still give
            // true.
            var errorsArray = results.Errors.Cast<CompilerError>().Where(error => !error.IsWarning).ToArray();
            if (errorsArray.Length == 0) {
                // Copy dll from temp and remove temp.
                File.Copy(destinationFilePathInTemp, Path.Combine(Environment.CurrentDirectory, destinationFilePath), true);
                File.Copy(documentationFilePathInTemp, Path.Combine(Environment.CurrentDirectory, destinationFilePath.Replace(".dll", ".xml")), true);
				// Note that recursive delete works well even though process is still running
                Directory.Delete(tempDirPath, true);
                errors = null;
                return true;
            } else {
                // Each error's ToString text goes on its own line, and the whole string ends with
                // one more newline.
                errors = string.Join<CompilerError>(Environment.NewLine, errorsArray) + Environment.NewLine;
                return false;
            }
        }
    }
}
