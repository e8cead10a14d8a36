/*
 * Opens, checks, builds, installs and unpacks zip packages that hold one tool graph and the
 * compound graphs it uses. The constructor reads the single tool entry and loads every compound
 * entry into PackageContext. It reports problems through the messages builder and the Failed flag
 * instead of throwing. CreatePackage writes the tool under its own file name and each dependency
 * under its identifier plus the compound extension, which is the layout that IsPackageValid and
 * the constructor read back. InstallPackage and UnpackPackage validate first, then copy or
 * extract. The bool results differ: ExtractToolName, ExtractToolXml and CreatePackage return true
 * on failure, while the others return true on success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ViperEngine.Serialization;

namespace ViperEngine
{
    /// <summary>
    /// A package: a zip holding one tool file and the compound files it uses, so the tool runs
    /// on another machine with its own versions of the compounds. Opening a package loads its
    /// compounds into PackageContext, which the tool is then resolved against.
    /// </summary>
    public class ViperPackage
    {
        /// <summary>
        /// Set by the constructor when the tool is missing or unreadable, when a compound fails to
        /// load, or when the zip cannot be opened; callers check it because the constructor does
        /// not throw.
        /// </summary>
        public bool Failed;
        public string PackageFile;
        /// <summary>
        /// Stays empty if the package does not hold exactly one tool entry.
        /// </summary>
        public string ToolName = "";
        /// <summary>
        /// Null when the tool name or tool XML could not be read; it may also be set even though
        /// Failed is true, when only the compounds failed.
        /// </summary>
        public XElement ToolXml;
        /// <summary>
        /// Created with the global operator registry passed in, so compounds loaded from this
        /// package are registered here and not in the global context.
        /// </summary>
        public readonly CmpndAndOpContext PackageContext = new CmpndAndOpContext(ViperContext.OpContext);

        public ViperPackage(string packageFile, StringBuilder messages)
        {
            PackageFile = packageFile;
            try
            {
                using (var archive = ZipFile.OpenRead(Path.GetFullPath(packageFile)))
                {
                    // The || short-circuits, so the tool XML is only read once a single tool name
                    // was found; either helper returning true means failure.
                    if (ExtractToolName(archive, packageFile, out ToolName, messages)
                        || ExtractToolXml(archive, packageFile, ToolName + ViperFileExtensions.Instance.ToolFileExt, out ToolXml, messages))
                    {
                        Failed = true;
                        return;
                    }
                    // Keyed by compound identifier; when two entries share a key, the later entry
                    // in the archive replaces the earlier one.
                    var compounds = new Dictionary<string, GraphXML>();
                    foreach (var entry in CompoundEntries(archive))
                    {
                        // The source path joins the package path and the entry path, so messages
                        // about a compound point inside the package.
                        var xml = new GraphXML(ReadXml(entry), Path.Combine(packageFile, entry.FullName));
                        // Falls back to the entry's file name without extension when the XML has
                        // no identifier element; CreatePackage names entries by identifier, so
                        // both keys agree for packages it wrote.
                        compounds[GomSerialization.GetIdentifierFromXml(xml.xElement) ?? Path.GetFileNameWithoutExtension(entry.Name)] = xml;
                    }
                    // A separate builder, so that only errors from this load set Failed, not text
                    // that was already in messages.
                    var errors = new StringBuilder();
                    ViperCompound.LoadAndRegisterCompounds(compounds, PackageContext, errors, true);
                    if (errors.Length > 0)
                    {
                        messages.Append(errors);
                        Failed = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception while opening or reading, such as a file that is not a zip or an
                // entry that is not well-formed XML, ends up here as a single message.
                messages.AppendLine(string.Format("Failed to open package {0}: {1}", packageFile, e.Message));
                Failed = true;
            }
        }

        /// <summary>
        /// The name of the package's tool (its file name without extension). Returns true when
        /// it failed: no tool, or more than one.
        /// </summary>
        public static bool ExtractToolName(ZipArchive archive, string packageFile, out string toolName, StringBuilder messages)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // failure return.
            toolName = "";
            var tools = ToolEntries(archive).ToList();
            // Zero tools and two or more tools are both errors; with two tools, for example, the
            // message reports 2.
            if (tools.Count != 1)
            {
                messages.AppendLine(string.Format("Package {0} holds {1} tool files; it must hold exactly one", packageFile, tools.Count));
                return true;
            }
            // The entry's Name has no folder part, so a tool stored in a subfolder of the zip
            // still yields just its file name.
            toolName = Path.GetFileNameWithoutExtension(tools[0].Name);
            return false;
        }

        /// <summary>
        /// The XML of the named entry. Returns true when it failed.
        /// </summary>
        public static bool ExtractToolXml(ZipArchive archive, string packageFile, string entryName, out XElement toolXml, StringBuilder messages)
        {
            toolXml = null;
            // Matches on the entry's file name only, ignoring folders; when several entries match,
            // the first one in the archive wins.
            var entry = archive.Entries.FirstOrDefault(e => e.Name == entryName);
            if (entry == null)
            {
                messages.AppendLine(string.Format("Package {0} has no entry {1}", packageFile, entryName));
                return true;
            }
            try
            {
                // ReadXml throws on content that is not well-formed XML; that failure is turned
                // into a message and a true result.
                toolXml = ReadXml(entry);
                return false;
            }
            catch (Exception e)
            {
                messages.AppendLine(string.Format("Entry {0} of package {1} is not a graph: {2}", entryName, packageFile, e.Message));
                return true;
            }
        }

        /// <summary>
        /// True when the file is a zip holding exactly one tool, every other entry is a compound,
        /// and all of them are readable graph files.
        /// </summary>
        public static bool IsPackageValid(string packageFile, StringBuilder messages)
        {
            if (!File.Exists(packageFile))
            {
                messages.AppendLine(string.Format("Package {0} does not exist", packageFile));
                return false;
            }
            try
            {
                using (var archive = ZipFile.OpenRead(Path.GetFullPath(packageFile)))
                {
                    string toolName;
                    XElement toolXml;
                    if (ExtractToolName(archive, packageFile, out toolName, messages)
                        || ExtractToolXml(archive, packageFile, toolName + ViperFileExtensions.Instance.ToolFileExt, out toolXml, messages))
                    {
                        return false;
                    }
                    // Entries with an empty Name are folder entries and are skipped; the tool
                    // entry is skipped because it was already read.
                    foreach (var entry in archive.Entries.Where(e => e.Name != "" && e.Name != toolName + ViperFileExtensions.Instance.ToolFileExt))
                    {
                        // Any other extension fails the whole package, so a package may hold only
                        // the one tool and compound files.
                        if (Path.GetExtension(entry.Name) != ViperFileExtensions.Instance.CompoundFileExt)
                        {
                            messages.AppendLine(string.Format("Package {0} holds {1}, which is neither a tool nor a compound", packageFile, entry.FullName));
                            return false;
                        }
                        // Every compound needs an identifier element; a compound that is not
                        // well-formed XML throws instead and is reported as damaged below.
                        if (GomSerialization.GetIdentifierFromXml(ReadXml(entry)) == null)
                        {
                            messages.AppendLine(string.Format("Compound {0} of package {1} has no identifier", entry.FullName, packageFile));
                            return false;
                        }
                    }
                    // The tool must have an identifier too; a missing one makes the result false
                    // with no message added here.
                    return GomSerialization.GetIdentifierFromXml(toolXml) != null;
                }
            }
            catch (Exception e)
            {
                messages.AppendLine(string.Format("Package {0} is damaged: {1}", packageFile, e.Message));
                return false;
            }
        }

        /// <summary>
        /// Writes a package of the tool and every compound it uses (resolved in the global
        /// context). Returns true when it failed.
        /// </summary>
        public static bool CreatePackage(string toolFile, string packageFile, StringBuilder messages)
        {
            try
            {
                // The tool is resolved against the global context, so its dependencies are the
                // compounds currently loaded there, not those of any package.
                var toolXml = new GraphXML(toolFile);
                var gom = new GraphObjectModel();
                GomSerialization.LoadGraphObjectModelFromXElement(gom, toolXml, ViperContext.GlobalContext);
                // The graph is built only to obtain its Dependencies list.
                var graph = GomUtilities.GomToViperGraph(gom, ViperContext.GlobalContext);
                if (File.Exists(packageFile))
                {
                    // ZipArchiveMode.Create cannot open an existing file, so an earlier package at
                    // the same path is removed first.
                    File.Delete(packageFile);
                }
                using (var archive = ZipFile.Open(packageFile, ZipArchiveMode.Create))
                {
                    // The tool entry keeps the tool's own file name, which is where
                    // ExtractToolName later reads the tool name from.
                    WriteXml(archive, Path.GetFileName(toolFile), toolXml.xElement);
                    foreach (var compound in graph.Dependencies)
                    {
                        // Prefers the compound's file on disk, with its exact XML; when that file
                        // is gone, the loaded graph is serialized again.
                        var xml = File.Exists(compound.LoadingFileName)
                            ? XElement.Load(compound.LoadingFileName)
                            : GomSerialization.SaveGraphObjectModelToXElement(GomUtilities.ViperGraphToGom(compound.Graph));
                        // Naming the entry after the identifier lets the constructor's file-name
                        // fallback agree with the identifier inside the XML.
                        WriteXml(archive, compound.Identifier + ViperFileExtensions.Instance.CompoundFileExt, xml);
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                // A partly written zip may remain at packageFile after a failure.
                messages.AppendLine(string.Format("Failed to create package {0} from {1}: {2}", packageFile, toolFile, e.Message));
                return true;
            }
        }

        /// <summary>
        /// Copies a valid package to the destination file. True on success.
        /// </summary>
        public static bool InstallPackage(string packageFile, string destinationFile, StringBuilder messages)
        {
            if (!IsPackageValid(packageFile, messages))
            {
                return false;
            }
            try
            {
                // Taken from the full path so that a bare file name still yields a folder to
                // create; CreateDirectory does nothing when it already exists.
                var directory = Path.GetDirectoryName(Path.GetFullPath(destinationFile));
                Directory.CreateDirectory(directory);
                // File.Copy throws when the source and destination are the same file, so an
                // install onto itself only reports success.
                if (Path.GetFullPath(packageFile) != Path.GetFullPath(destinationFile))
                {
                    File.Copy(packageFile, destinationFile, true);
                }
                messages.AppendLine(string.Format("Installed package {0} as {1}", packageFile, destinationFile));
                return true;
            }
            catch (Exception e)
            {
                messages.AppendLine(string.Format("Failed to install package {0}: {1}", packageFile, e.Message));
                return false;
            }
        }

        /// <summary>
        /// Extracts a valid package's files into the folder, overwriting, and lists their paths.
        /// True on success.
        /// </summary>
        public static bool UnpackPackage(string packageFile, string destinationFolder, List<string> files, StringBuilder messages)
        {
            if (!IsPackageValid(packageFile, messages))
            {
                return false;
            }
            try
            {
                // Entries are extracted flat into this one folder; two entries with the same name
                // in different zip folders overwrite each other, and the later one wins.
                Directory.CreateDirectory(destinationFolder);
                using (var archive = ZipFile.OpenRead(Path.GetFullPath(packageFile)))
                {
                    foreach (var entry in archive.Entries.Where(e => e.Name != ""))
                    {
                        var file = Path.Combine(destinationFolder, entry.Name);
                        entry.ExtractToFile(file, true);
                        // Paths are appended to the caller's list, not replacing it; after an
                        // exception, the files already extracted stay in the list.
                        files.Add(file);
                        messages.AppendLine(string.Format("Unpacked {0}", file));
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                messages.AppendLine(string.Format("Failed to unpack package {0}: {1}", packageFile, e.Message));
                return false;
            }
        }

        /// <summary>
        /// Compares the extension of the file name alone, so tool entries in any zip folder count.
        /// </summary>
        private static IEnumerable<ZipArchiveEntry> ToolEntries(ZipArchive archive)
        {
            return archive.Entries.Where(e => Path.GetExtension(e.Name) == ViperFileExtensions.Instance.ToolFileExt);
        }

        private static IEnumerable<ZipArchiveEntry> CompoundEntries(ZipArchive archive)
        {
            return archive.Entries.Where(e => Path.GetExtension(e.Name) == ViperFileExtensions.Instance.CompoundFileExt);
        }

        /// <summary>
        /// The entry stream is disposed once the XML is fully loaded.
        /// </summary>
        private static XElement ReadXml(ZipArchiveEntry entry)
        {
            using (var stream = entry.Open())
            {
                return XElement.Load(stream);
            }
        }

        /// <summary>
        /// A zip opened in Create mode allows only one entry stream open at a time, so each stream
        /// is closed before the next CreateEntry call.
        /// </summary>
        private static void WriteXml(ZipArchive archive, string name, XElement xml)
        {
            using (var stream = archive.CreateEntry(name).Open())
            {
                xml.Save(stream);
            }
        }
    }
}
