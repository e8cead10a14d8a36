/*
 * Connects the graph engine to the host application. The first call to RegisterOperatorsWithViper
 * registers the built-in operators and types. Other methods load extension assemblies and compound
 * graph files, and compile, load, install or unpack tool and package files. System paths come from
 * a cached host root folder, user paths from a folder under the user profile, and more folders
 * from Settings. Discovery first collects files into dictionaries keyed by class id or identifier;
 * a second pass keeps one file per key by highest version and reports the rest as skipped.
 * Messages are gathered in StringBuilders and either handed back to the caller or written through
 * Trace, and ReloadOperatorsWithMessages runs the whole load sequence in order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Autodesk.Max.MaxPlus;
using Autodesk.Geometry3D;
using Autodesk.ViperGeometry3D;
using Microsoft.Xna.Framework;
using Viper3dsMaxBridge.Resources;
using ViperEngine;
using ViperEngine.Util;
using Ray = Microsoft.Xna.Framework.Ray;

namespace Viper3dsMaxBridge
{
	public static class Main
	{
		/// <summary>
		/// Guards RegisterOperatorsWithViper so that the registrations and the trace listener
		/// happen once. Nothing in this class resets it, so later calls, including the one from
		/// ReloadOperatorsWithMessages, return at once.
		/// </summary>
		private static bool _isLoaded = false;

		/// <summary>
		/// Subfolder under the host root that holds the system compounds, tools and packages, the
		/// type-renaming file and the operator meta info file.
		/// </summary>
		public const string SystemMaxCreationGraphDir = "MaxCreationGraph";
		/// <summary>
		/// Registers the built-in operators, parameter types, input types and implicit parameters
		/// with the engine, then loads the operator meta info. Only the first call has any effect;
		/// on later calls the flag argument is ignored.
		/// </summary>
		public static void RegisterOperatorsWithViper(bool traceOutputToMaxScriptListener)
		{
			if (_isLoaded)
			{
				return;
			}
			// The type renamer is read from the system renaming file before any type below is
			// registered.
			ViperServices.TypeRenamer = ViperTypeRenamer.FromFile(SystemTypeRenamingFile);
			ViperOp.RegisterPrimitiveOperators();
			ViperOp.RegisterTypeAsParameter<Texmap>();
			ViperOp.RegisterTypeAsParameter<INode>();
			ViperOp.RegisterTypeAsParameter<int>();
			ViperOp.RegisterTypeAsParameter<float>();
			ViperOp.RegisterTypeAsParameter<bool>();
			ViperOp.Register(new ViperGeometryOutputOp());
			ViperOp.Register(new ViperUtilityOutputOp());
			ViperOp.Register(new ViperMAXScriptFunctionOutputOp());
			ViperOp.Register(new ViperModifierOutputOp());
			// Each implicit parameter op takes a category, a name and a description. Per those
			// descriptions, the values are not exposed in the plugin's user interface.
			ViperOp.Register(new ViperImplicitParameterOp<TriMesh>("Modifier", "mesh", "The input mesh to this modifier graph. This parameter is not exposed in the modifier's user interface."));
			ViperOp.Register(new ViperImplicitParameterOp<BoundingBox>("Modifier", "boundingBox", "The bounding box of the deformation applied by this modifier graph. This parameter is not exposed in the modifier's user interface."));
			ViperOp.Register(new ViperImplicitParameterOp<Matrix>("Modifier", "modifierTransform", "The transformation matrix this graph's object needs to be multiplied by to transform it into world space. This parameter is not exposed in the plugin's user interface."));
			ViperOp.Register(new ViperImplicitParameterOp<Matrix>("Geometry", "geometryTransform", "The transformation matrix this graph's object needs to be multiplied by to transform it into world space. This parameter is not exposed in the plugin's user interface."));
			ViperOp.Register(new ViperImplicitParameterOp<int>("Time", "currentTime", "The time that the graph is current currently being evaluated expressed in ticks (1/4800 of a second)."));
			ViperOp.RegisterTypeAsInput<Texmap>();
			ViperOp.RegisterTypeAsInput<System.Drawing.Bitmap>();
			ViperOp.RegisterTypeAsInput<INode>();
			ViperOp.RegisterTypeAsInput<Vector3>();
			ViperOp.RegisterTypeAsInput<TriMesh>();
			ViperOp.RegisterTypeAsInput<Line>();
			ViperOp.RegisterTypeAsInput<Ray>();
			ViperOp.RegisterTypeAsInput<Plane>();
			ViperOp.RegisterTypeAsInput<BoundingBox>();
			ViperOp.RegisterTypeAsInput<BoundingSphere>();
			ViperOp.RegisterTypeAsInput<BoundingFrustum>();
			ViperOp.RegisterTypeAsInput<Quaternion>();
			ViperOp.RegisterTypeAsInput<Matrix>();
			ViperOp.RegisterTypeAsInput<Random>();
			ViperOp.RegisterTypeAsInput<Face3>();
			ViperOp.RegisterTypeAsInput<Face4>();
			ViperOp.RegisterTypeAsInput<QuadMesh>();
			ViperOp.RegisterTypeAsInput<MapChannel>();
			ViperOp.RegisterTypeAsInput<Autodesk.Geometry3D.Rectangle>();
			ViperOp.RegisterTypeAsInput<Edge>();
			ViperOp.RegisterTypeAsInput<RayTraceIntersection>();
			ViperOp.RegisterTypeAsInput<RayTraceScene>();
			ViperOp.RegisterTypeAsInput<Vector4>();
			ViperOp.RegisterTypeAsInput<VertexOctree>();
			ViperOp.RegisterStaticMethods(typeof(ViperGeometryOps));
			ViperOp.RegisterStaticMethods(typeof(ViperMaxTriMeshOps));
			ViperOp.RegisterStaticMethods(typeof(ViperMaxOperators));
			ViperOp.Register(new ViperFloatControllerOutputOp());
			ViperOp.Register(new ViperColorControllerOutputOp());
			ViperOp.Register(new ViperPoint3ControllerOutputOp());
			ViperOp.Register(new ViperPoint4ControllerOutputOp());
			ViperOp.Register(new ViperPositionControllerOutputOp());
			ViperOp.Register(new ViperRotationControllerOutputOp());
			ViperOp.Register(new ViperScaleControllerOutputOp());
			ViperOp.Register(new ViperTransformControllerOutputOp());
			ViperOp.Register(new ViperBezierShapeOutputOp());
			ViperOp.Register(new ViperImplicitParameterOp<Matrix>("Transform Controller", "parentTransform", "The transformation matrix of this graph's object's parent. Provides a reference frame for the output of this controller. This parameter is not exposed in the plugin's user interface."));
			ViperOp.Register(new ViperImplicitParameterOp<ReferenceMaker>("Reference Maker", "this", "The 3ds Max tool as a reference maker object."));
			ViperOp.Register(new ViperImplicitParameterOp<Matrix>("Shape", "shapeTransform", "The transformation matrix this graph's object needs to be multiplied by to transform it into world space. This parameter is not exposed in the plugin's user interface."));
			ViperOp.RegisterTypeAsParameter<Vector3>();
			ViperOp.RegisterTypeAsParameter<string>();
			ViperOp.RegisterParameterWithType<bool>("Signal");
			ViperOp.RegisterParameterWithType<string>("Asset");
			ViperOp.RegisterParameterWithType<Vector3>("Color");
			ViperOp.RegisterTypeAsInput<ViperMaxOperators.BulletPhysicsOps.World>();
			ViperOp.RegisterTypeAsInput<ViperMaxOperators.BulletPhysicsOps.RigidBodyDynamics>();
			ViperOp.RegisterTypeAsInput<ViperMaxOperators.BulletPhysicsOps.Constraint>();
			ViperOp.RegisterTypeAsInput<Spline>();
			ViperOp.RegisterTypeAsInput<ShapeObject>();
			ViperOp.RegisterTypeAsInput<ParticleObject>();
			ViperOp.RegisterArrayTypeAsParameter<float>();
			ViperOp.RegisterArrayTypeAsParameter<INode>();

			// Meta info load errors are collected rather than thrown, and they are traced only
			// when at least one was recorded.
			var infoLoadErrorRecord = new StringBuilder();
			ViperContext.LoadOperatorMetaInfo(OperatorMetaInfoXmlFile, ViperContext.OpContext, infoLoadErrorRecord);
			if (infoLoadErrorRecord.Length > 0)
			{
				Trace.Write(infoLoadErrorRecord);
			}
			// The listener is added after the meta info load, so on the first call those load
			// errors reach only listeners that were already attached.
			if (traceOutputToMaxScriptListener)
			{
				Trace.Listeners.Add(new MAXScriptOutputListener());
			}
			// Set last, so an exception from any registration above leaves the flag false and the
			// next call runs the whole sequence again.
			_isLoaded = true;
		}

		/// <summary>
		/// Routes Trace Write and WriteLine calls to the matching Core methods;
		/// RegisterOperatorsWithViper attaches it only when asked to.
		/// </summary>
		private class MAXScriptOutputListener : TraceListener
		{
			public override void Write(string message)
			{
				Core.Write(message);
			}

			public override void WriteLine(string message)
			{
				Core.WriteLine(message);
			}

		}

		/// <summary>
		/// Loads one DLL and lets each exported type that implements IViperExtension register its
		/// own operators.
		/// </summary>
		private static void LoadAssembly(string file)
		{
			// Returns without loading when the host is in secure mode, unless the code is running
			// under NUnit.
			if (!(ViperTestFramework.IsRunningFromNUnit || !Application.InSecureMode())) return;

			try
			{
				var assembly = Assembly.LoadFile(file);
				// Types are handled in name order, so the order of registration does not depend on
				// the order reflection returns them in.
				var ordered = assembly.ExportedTypes.OrderBy(x => x.Name);
				foreach (var type in ordered)
				{
					if (typeof (IViperExtension).IsAssignableFrom(type))
					{
						// Each extension is created through its parameterless constructor. An
						// exception from any type's construction or RegisterOps jumps to the catch
						// below, and the remaining types in this file are not processed.
						var extension = Activator.CreateInstance(type) as IViperExtension;
						extension?.RegisterOps();
					}
				}
			}
			catch (Exception e)
			{
				// The failure is traced, not rethrown, so one bad DLL does not stop LoadAssemblies
				// from loading the rest.
				Trace.WriteLine(string.Format(Resource.FailedToLoadAssembly, file, e.Message));
			}
		}

		/// <summary>
		/// Loads every top-level DLL in the folder in sorted path order; a folder that does not
		/// exist is ignored without a message.
		/// </summary>
		private static void LoadAssemblies(string folder)
		{
			try
			{
				if (!Directory.Exists(folder)) return;
				var dlls = Directory.GetFiles(folder, "*.dll");
				var ordered = dlls.OrderBy(x => x);
				foreach (string file in ordered)
				{
					LoadAssembly(file);
				}
			}
			catch (Exception e)
			{
				// Only failures while listing the folder reach this catch, because LoadAssembly
				// handles its own exceptions.
				Trace.WriteLine(string.Format(Resource.FailedToLoadAssemblies, folder, e.Message));
			}
		}

		/// <summary>
		/// Loads in all XML files contained within a directory. The files are loaded as
		/// compound type operators and registered as specified in the remaining
		/// arguments.
		/// </summary>
		/// <param name="folder"> the directory containing the XML files</param>
		/// <param name="replaceExistentCompounds">specifies whether the files to be loaded in should replace their corresponding
		/// compounds if any of them already exist within the global context</param>
		public static void LoadViperCompounds(string folder, bool replaceExistentCompounds = false)
		{
			LoadAndRegisterCompoundsByFolder(folder, ViperContext.GlobalContext, replaceExistentCompounds);
		}

		/// <summary>
		/// Creates the user compounds, tools and packages folders when they are absent, and copies
		/// no files. CreateDirectory also creates UserViperDirectory and any other missing parent
		/// folders.
		/// </summary>
		public static void CopyProceduralContentToUserProfile()
		{
			if (!Directory.Exists(UserCompoundsDirectory))
			{
				Directory.CreateDirectory(UserCompoundsDirectory);
			}
			if (!Directory.Exists(UserToolsDirectory))
			{
				Directory.CreateDirectory(UserToolsDirectory);
			}
			if (!Directory.Exists(UserPackagesDirectory))
			{
				Directory.CreateDirectory(UserPackagesDirectory);
			}
		}

		/// <summary>
		/// Compiles every tool and package found in the system, user and settings folders, then
		/// traces any messages.
		/// </summary>
		public static void CompileAllToolsAndPackages()
		{
			var errorStr = new StringBuilder();

			CompileAllToolsAndPackages(errorStr);

			if (errorStr.Length > 0)
			{
				Trace.WriteLine(errorStr);
			}
		}

		/// <summary>
		/// Scans one folder with the tool filter and then with the package filter into a shared
		/// set, so a tool and a package with the same class id compete by version. The output is
		/// traced even when it is empty.
		/// </summary>
		public static void CompileGraphsByFolder(string folder)
		{
			var errorStr = new StringBuilder();
			var graphSet = new Dictionary<Guid, List<Tuple<Version, string>>>();

			// Tools
			CollectGraphsFromFolder(folder, true, graphSet, errorStr);

			// Packages
			CollectGraphsFromFolder(folder, false, graphSet, errorStr);

			// Compile graphs
			CompileGraphSets(errorStr, graphSet);

			// Write all output
			Trace.WriteLine(errorStr);
		}

		/// <summary>
		/// Tools are collected before packages into one dictionary keyed by class id, and
		/// CompileGraphSets then builds one file per id.
		/// </summary>
		public static void CompileAllToolsAndPackages(StringBuilder messages)
		{
			var graphSet = new Dictionary<Guid, List<Tuple<Version, string>>>();
			var errorStr = new StringBuilder();

			// Tools
			List<string> dirs = new List<string>();
			dirs.Add(SystemToolsDirectory);
			dirs.Add(UserToolsDirectory);
			// Settings folders are added after the system and user folders, which sets only the
			// order of collection; the file to build is chosen by version.
			dirs.AddRange(Settings.ToolDirectories);

			foreach (var dir in dirs)
			{
				CollectGraphsFromFolder(dir, true, graphSet, errorStr);
			}

			// Packages
			dirs.Clear();
			dirs.Add(SystemPackagesDirectory);
			dirs.Add(UserPackagesDirectory);
			dirs.AddRange(Settings.PackageDirectories);
			foreach (var dir in dirs)
			{
				CollectGraphsFromFolder(dir, false, graphSet, errorStr);
			}

			// Compile graphs
			CompileGraphSets(errorStr, graphSet);

			// Write all output
			if (errorStr.Length > 0)
			{
				messages.AppendLine(Resource.LoadingToolGraphs);
				messages.Append(errorStr);
			}
		}

		/// <summary>
		/// Compiles one file per class id: the only file when there is one, otherwise the
		/// highest-versioned file.
		/// </summary>
		private static void CompileGraphSets(StringBuilder errorMessages, Dictionary<Guid, List<Tuple<Version, string>>> graphSet)
		{
			foreach (var entry in graphSet)
			{
				var fileName = "";
				var graphVersionFilenames = entry.Value;
				// If multiple versions of a graph were found, report message and keep the
				// version that has the highest version number
				if (graphVersionFilenames.Count > 1)
				{
					// Sorts by descending version, so versions 1.2, 2.0 and 1.5 become 2.0, 1.5,
					// 1.2; 2.0 is built and the other two are listed as skipped.
					graphVersionFilenames.Sort((a, b) => b.Item1.CompareTo(a.Item1));
					var versionAndFilename = graphVersionFilenames.First();
					fileName = versionAndFilename.Item2;
					// After the chosen entry is removed, the list holds only the skipped versions.
					// This changes the list stored in graphSet itself.
					graphVersionFilenames.RemoveAt(0);
					errorMessages.AppendLine(string.Format(Resource.MultipleGraphsFound));
					errorMessages.AppendLine(string.Format("\t" + Resource.BuildingGraphVersion, versionAndFilename.Item1, versionAndFilename.Item2));
					foreach (var removedTuple in graphVersionFilenames)
					{
						errorMessages.AppendLine(string.Format("\t" + Resource.SkippingGraphVersion, removedTuple.Item1, removedTuple.Item2));
					}
				}
				else
				{
					fileName = graphVersionFilenames.First().Item2;
				}
				//Now finally compile the graph
				CompileGraph(fileName, errorMessages, true);
			}
		}

		/// <summary>
		/// Reads the class id and version of each tool file (when toolsOrPackages is true) or
		/// package file found anywhere under the folder, and adds them to graphSet. A file whose id
		/// or version cannot be read is reported in errorStr and skipped; a missing folder is
		/// ignored.
		/// </summary>
		private static void CollectGraphsFromFolder(string folder, bool toolsOrPackages, Dictionary<Guid, List<Tuple<Version, string>>> graphSet,
			StringBuilder errorStr)
		{
			var dirInfo = new DirectoryInfo(folder);
			if (!dirInfo.Exists)
				return;
			string fileFilter = toolsOrPackages ? ViperFileExtensions.Instance.ToolFilesFilter : ViperFileExtensions.Instance.PackageFilesFilter;
			string[] files = dirInfo.GetFiles(fileFilter, SearchOption.AllDirectories).Select(f => f.FullName).ToArray();
			for (int i = 0; i < files.Length; i++)
			{
				//load the graph class id and version from xml and try to compile the graph
				var file = files[i];
				Guid? guid = null;
				Version version = null;
				// Error buffer for this file only; its text goes into this file's failure message.
				var record = new StringBuilder();
				try
				{
					if (toolsOrPackages)
					{
						//Tool file
						var toolElement = XElement.Load(file);
						Guid id = default(Guid);
						// GetClassIdFromXml reports success through its return value; when it
						// returns false, guid stays null and the file is reported as failed.
						if (ViperEngine.Serialization.GomSerialization.GetClassIdFromXml(toolElement, ref id))
							guid = id;
						version = ViperEngine.Serialization.GomSerialization.GetVersionFromXml(toolElement);
					}
					else
					{
						//Package file
						using (ZipArchive archive = ZipFile.Open(Path.GetFullPath(file), ZipArchiveMode.Read))
						{
							string toolName = "";
							XElement toolElement;
							// Both calls use the non-short-circuit '&', so the tool XML is
							// extracted even when name extraction fails, and errors from both land
							// in the record. Both calls return true on failure, so the class id and
							// version are read unless both extractions fail.
							if (!(ViperPackage.ExtractToolName(archive, file, out toolName, record)
								& ViperPackage.ExtractToolXml(archive, file, toolName + ViperFileExtensions.Instance.ToolFileExt, out toolElement, record)))
							{
								Guid id = default(Guid);
								if (ViperEngine.Serialization.GomSerialization.GetClassIdFromXml(toolElement, ref id))
									guid = id;
								version = ViperEngine.Serialization.GomSerialization.GetVersionFromXml(toolElement);
							}
						}
					}
				}
				catch (Exception e)
				{
					// Any exception, such as an XML parse error or a zip that cannot be opened, is
					// recorded here and then handled by the null check below.
					record.Append(e.Message);
				}
				// Both the id and the version are required. The failure message includes the
				// recorded reason when there is one.
				if (guid == null || version == null)
				{
					if (record.Length > 0)
						errorStr.AppendLine(string.Format(Resource.FailedToLoadGraphBecause, file, record));
					else
						errorStr.AppendLine(string.Format(Resource.FailedToLoadGraph, file));
					continue;
				}
				else
				{
					//check if we've already loaded a graph with this id form another file
					//  If so, make sure we don't double insert the same file
					var id = guid.Value;
					var fileTupleToInsert = new Tuple<Version, string>(version, file);
					if (graphSet.ContainsKey(id))
					{
						// The same path can appear twice when scanned folders overlap or a folder
						// is scanned again, so each file is added only once per id.
						if (graphSet[id].All(v => v.Item2 != file))
						{
							graphSet[id].Add(fileTupleToInsert);
						}
					}
					else
					{
						//otherwise simply insert this graph
						var tup = new List<Tuple<Version, string>>(1);
						tup.Add(fileTupleToInsert);
						graphSet[id] = tup;
					}
				}
			}
		}

		/// <summary>
		/// Compiles one file, traces the messages and returns the compile result.
		/// </summary>
		public static bool CompileGraph(string fileName)
		{
			var errorStr = new StringBuilder();
			var result = CompileGraph(fileName, errorStr);
			Trace.Write(errorStr);
			return result;
		}

		/// <summary>
		/// Compiles through Wrapper.Compile and collects its output in record. On failure, a header
		/// naming the file as a package or a graph, chosen by its extension, is appended to
		/// messages along with the failure text. On success, any non-empty output is appended with
		/// the file name in front.
		/// </summary>
		public static bool CompileGraph(string fileName, StringBuilder messages, bool consolePrint = false)
		{
			var record = new StringBuilder();
			var result = Wrapper.Compile(fileName, true, record, consolePrint, false);
			if (!result)
			{
				if (Path.GetExtension(fileName) == ViperFileExtensions.Instance.PackageFileExt)
				{
					messages.AppendLine(string.Format(Resource.CompilingMCGPackage, fileName));
				}
				else
				{
					messages.AppendLine(string.Format(Resource.CompilingMCGGraph, fileName));
				}
				messages.AppendLine(string.Format(Resource.CompilationFailed, record));
				return result;
			}
			if (record.Length != 0)
			{
				messages.AppendLine(string.Format("{0} : {1}", fileName, record));
			}
			return result;
		}

		/// <summary>
		/// Loads a tool, compound or package file into a ViperGraph. Tools and compounds resolve
		/// against the global context, while packages use their own PackageContext; any other
		/// extension returns null.
		/// </summary>
		public static ViperGraph LoadGraphFromFile(string file)
		{
			string ext = Path.GetExtension(file);
			ViperGraph vg = null;
			if (ext == ViperFileExtensions.Instance.ToolFileExt || ext == ViperFileExtensions.Instance.CompoundFileExt)
			{
				//graph or compound
				var gom = new ViperEngine.Serialization.GraphObjectModel();
				ViperEngine.Serialization.GomSerialization.LoadGraphObjectModelFromXElement(
					gom, new GraphXML(file),
					ViperContext.GlobalContext);
				vg = ViperEngine.Serialization.GomUtilities.GomToViperGraph(gom, ViperContext.GlobalContext);
			}
			else if (ext == ViperFileExtensions.Instance.PackageFileExt)
			{
				var messages = new StringBuilder();
				var package = new ViperPackage(file, messages);
				// A package that fails to open throws an exception carrying the collected messages
				// instead of returning null.
				if (package.Failed)
					throw new Exception(messages.ToString());
				var gom = new ViperEngine.Serialization.GraphObjectModel();
				ViperEngine.Serialization.GomSerialization.LoadGraphObjectModelFromXElement(
					gom, new GraphXML(package.ToolXml, package.ToolName),
					package.PackageContext);
				vg = ViperEngine.Serialization.GomUtilities.GomToViperGraph(gom, package.PackageContext);
			}
			return vg;
		}

		/// <summary>
		/// Installs the packages into the user packages folder. A null array traces a message and
		/// returns null, and when the wrapper returns null its messages are traced.
		/// </summary>
		public static int[] InstallAllMcgPackages(string[] packagesFiles, bool consoleLog = false)
		{
			var record = new StringBuilder();
			if (packagesFiles == null)
			{
				Trace.WriteLine(Resource.UnableToInstallPackage);
				return null;
			}
			var result = Wrapper.InstallAllPackages(packagesFiles, UserPackagesDirectory, record, consoleLog);
			if (result == null)
			{
				Trace.WriteLine(record);
			}
			return result;
		}

		/// <summary>
		/// Installs one package under UserPackagesDirectory using the package's own file name, so a
		/// file named x in any folder ends up as Packages\x. Messages are traced only when the
		/// install fails.
		/// </summary>
		public static bool InstallMcgPackage(string packageFile, bool consoleLog = false)
		{
			var record = new StringBuilder();
			string outputPackageFileName = Path.GetFileName(packageFile);
			if (outputPackageFileName == null)
			{
				Trace.WriteLine(Resource.FailedToInstallPackage, packageFile);
				return false;
			}
			string outputDir = Path.Combine(UserPackagesDirectory, outputPackageFileName);
			var result = Wrapper.InstallPackage(packageFile, outputDir, record, consoleLog);
			if (!result)
			{
				Trace.WriteLine(record);
			}
			return result;
		}

		/// <summary>
		/// Messages from the unpack are traced only when it fails.
		/// </summary>
		public static bool UnpackMcgPackage(string fileName, bool consoleLog = false)
		{
			var record = new StringBuilder();
			var result = Wrapper.UnpackPackage(fileName, record, consoleLog);
			if (!result)
			{
				Trace.WriteLine(record);
			}
			return result;
		}

		/// <summary>
		/// CodeBase is a file URI whose Path is percent-encoded, so it is unescaped before the
		/// directory is taken; a folder name containing a space, for example, arrives as %20.
		/// </summary>
		public static string AssemblyDirectory
		{
			get
			{
				var uriBuilder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
				return Path.GetDirectoryName(Uri.UnescapeDataString(uriBuilder.Path));
			}
		}

		/// <summary>
		/// An empty string marks the root as not yet queried.
		/// </summary>
		private static string _maxSysRootDir = "";

		/// <summary>
		/// Asks the host once and caches the answer. The setter overrides the cached value, and
		/// setting an empty string forces a fresh query on the next read.
		/// </summary>
		public static string MaxSysRootDir
		{
			get
			{
				if (_maxSysRootDir == "")
				{
					_maxSysRootDir = PathManager.GetMaxSysRootDir().Contents();
				}
				return _maxSysRootDir;
			}
			set { _maxSysRootDir = value; }
		}

		/// <summary>
		/// This and the other system paths below are rebuilt from MaxSysRootDir on every read, so
		/// overriding the root moves them all.
		/// </summary>
		public static string SystemCompoundsDirectory
		{
			get
			{
				var compoundsDir = Path.Combine(MaxSysRootDir, SystemMaxCreationGraphDir, "Compounds");
				return compoundsDir;
			}
		}

		public static string SystemToolsDirectory
		{
			get
			{
				return Path.Combine(MaxSysRootDir, SystemMaxCreationGraphDir, "Tools");
			}
		}

		public static string SystemPackagesDirectory
		{
			get
			{
				return Path.Combine(MaxSysRootDir, SystemMaxCreationGraphDir, "Packages");
			}
		}

		public static string SystemTypeRenamingFile
		{
			get
			{
				return Path.Combine(MaxSysRootDir, SystemMaxCreationGraphDir, "MCGTypeRenaming.xml");
			}
		}

		public static string OperatorMetaInfoXmlFileName
		{
			get
			{
				return "OperatorMetaInfo.xml";
			}
		}

		public static string OperatorMetaInfoXmlFile
		{
			get
			{
				return Path.Combine(MaxSysRootDir, SystemMaxCreationGraphDir, OperatorMetaInfoXmlFileName);
			}
		}

		/// <summary>
		/// Per-user root under the user profile; every user folder and file below is built from it.
		/// </summary>
		public static string UserViperDirectory
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), @"Autodesk\3ds Max 2019\Max Creation Graph"); }
		}

		public static string UserCompoundsDirectory
		{
			get { return Path.Combine(UserViperDirectory, "Compounds"); }
		}

		public static string UserToolsDirectory
		{
			get { return Path.Combine(UserViperDirectory, "Tools"); }
		}

		public static string UserPackagesDirectory
		{
			get { return Path.Combine(UserViperDirectory, "Packages"); }
		}

		public static string UserOperatorsCssFile
		{
			get { return Path.Combine(UserViperDirectory, "operators.css"); }
		}

		public static string UserAssembliesDirectory
		{
			get { return Path.Combine(UserViperDirectory, "bin", "assemblies"); }
		}

		public static string UserOperatorsPath
		{
			get { return Path.Combine(UserViperDirectory, "operators.xml"); }
		}

		public static string DocumentationFilePath
		{
			get { return Path.Combine(UserViperDirectory, "operators.html"); }
		}

		/// <summary>
		/// Reloads operators and compounds, then traces the messages even when they are empty.
		/// </summary>
		public static void ReloadOperators()
		{
			var errorStr = new StringBuilder();

			ReloadOperatorsWithMessages(errorStr);

			Trace.WriteLine(errorStr);
		}

		/// <summary>
		/// Clears every compound from the global context, then reloads extension assemblies and all
		/// compound and tool graphs. RegisterOperatorsWithViper does nothing after its first call,
		/// so the built-in registrations are not redone here.
		/// </summary>
		public static void ReloadOperatorsWithMessages(StringBuilder messages)
		{
			//clear everything
			ViperContext.GlobalContext.ClearAllCompounds();
			//Now reload everything
			RegisterOperatorsWithViper(true);

			//first load in user assemblies
			LoadAssemblies(UserAssembliesDirectory);

			//then load in the external assemblies
			foreach (var directory in Settings.AssemblyDirectories)
			{
				LoadAssemblies(directory);
			}

			//then load all of the composite --compounds and tools -- operators from the local user directory
			var compoundMap = new Dictionary<string, List<GraphXML>>();
			var record = new StringBuilder();

			// Folders are scanned in this order: system compounds, user compounds, settings
			// compound folders, user tools, settings tool folders. All of them feed one map keyed
			// by identifier, so a compound present in several folders is resolved by version.
			var directories = new List<string> { SystemCompoundsDirectory, UserCompoundsDirectory };
			directories.AddRange(Settings.CompoundDirectories);
			directories.Add(UserToolsDirectory);
			directories.AddRange(Settings.ToolDirectories);
			foreach (var dir in directories)
			{
				CollectCompoundsFromFolder(dir, compoundMap, record);
			}

			// The final true sits in the same position where LoadAndRegisterCompoundsByFolder
			// passes its replaceExistentCompounds argument.
			ViperCompound.LoadAndRegisterCompounds(FindHighestCompoundVersions(record, compoundMap),
				ViperContext.GlobalContext, record, true);

			//Now output messages to output window
			if (record.Length > 0)
			{
				messages.AppendLine(Resource.LoadingCompounds);
				messages.Append(record);
			}
		}

		/// <summary>
		/// Collects compounds from one folder and all its subfolders, keeps one file per
		/// identifier, and registers them into the given context. The messages are always traced.
		/// </summary>
		public static void LoadAndRegisterCompoundsByFolder(string folder, IOperatorContext context, bool replaceExistentCompounds = false)
		{
			var compoundMap = new Dictionary<string, List<GraphXML>>();
			var messages = new StringBuilder();
			CollectCompoundsFromFolder(folder, compoundMap, messages);
			ViperCompound.LoadAndRegisterCompounds(FindHighestCompoundVersions(messages, compoundMap), context,
				messages, replaceExistentCompounds);
			Trace.WriteLine(messages);
		}

		/// <summary>
		/// Reduces each identifier's file list to a single GraphXML. When there are several files
		/// the highest version wins, and among equal versions a file in the system compound set is
		/// preferred, otherwise the first after sorting. Every duplicate is reported together with
		/// the chosen and the skipped files.
		/// </summary>
		public static Dictionary<string, GraphXML> FindHighestCompoundVersions(StringBuilder messages, Dictionary<string, List<GraphXML>> compoundsByIdentifier)
		{
			var result = new Dictionary<string, GraphXML>();
			// Fetched lazily, and only once, the first time an identifier has more than one file.
			ISet<string> allSysCompoundFile = null;
			foreach (var entry in compoundsByIdentifier)
			{
				var compoundId = entry.Key;
				var fileList = entry.Value;
				GraphXML chosenGraph;
				if (fileList.Count > 1)
				{
					if (allSysCompoundFile == null)
					{
						allSysCompoundFile = Wrapper.GetAllSystemCompoundFiles();
					}
					var versionedGraphs = fileList.Select(xml => new Tuple<Version, GraphXML>(ViperEngine.Serialization.GomSerialization.GetVersionFromXml(xml.xElement), xml)).ToList();
					versionedGraphs.Sort((a, b) => b.Item1.CompareTo(a.Item1));
					var highestVersion = versionedGraphs.First().Item1;
					// For example, versions 1.0, 2.0 and 2.0 give two candidates at 2.0. If one of
					// them is a system compound file it is chosen, and the other 2.0 and the 1.0
					// are reported as skipped.
					var graphOfHighestVersions = versionedGraphs.Where(ver_xml => ver_xml.Item1 == highestVersion).ToArray();
					Tuple<Version, GraphXML> versionedGraph = null;
					if (graphOfHighestVersions.Count() > 1)
					{
						versionedGraph = graphOfHighestVersions.First();
						foreach (var v in graphOfHighestVersions)
						{
							if (allSysCompoundFile.Contains(v.Item2.fileName))
							{
								versionedGraph = v;
								break;
							}
						}
					}
					else
					{
						versionedGraph = graphOfHighestVersions.First();
					}
					chosenGraph = versionedGraph.Item2;
					// Removing the chosen entry leaves only the skipped entries for the report
					// below.
					versionedGraphs.Remove(versionedGraph);
					messages.AppendLine(string.Format(Resource.MultipleCompoundGraphsFound, compoundId));
					messages.AppendLine(string.Format("\t" + Resource.AddingGraphVersion, versionedGraph.Item1, versionedGraph.Item2.fileName));
					foreach (var versionedGraphToDelete in versionedGraphs)
					{
						messages.AppendLine(string.Format("\t" + Resource.SkippingGraphVersion, versionedGraphToDelete.Item1, versionedGraphToDelete.Item2.fileName));
					}
				}
				else
				{
					chosenGraph = fileList.First();
				}
				// Identifiers are the unique keys of the input dictionary, so this Add cannot
				// collide.
				result.Add(compoundId, chosenGraph);
			}
			return result;
		}

		/// <summary>
		/// Groups compound files under the folder by the identifier read from each file's XML.
		/// Files without an identifier are reported and skipped, and a path already in an
		/// identifier's list is not added again.
		/// </summary>
		private static void CollectCompoundsFromFolder(string folder, Dictionary<string, List<GraphXML>> compoundsByIdentifier, StringBuilder messages, bool recursive = true)
		{
			if (!Directory.Exists(folder))
				return;
			var searchOption = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
			var compoundFilePaths = Directory.GetFiles(folder, ViperFileExtensions.Instance.CompoundFilesFilter, searchOption);

			for (var i = 0; i < compoundFilePaths.Length; i++)
			{
				var compoundPath = compoundFilePaths[i];
				// Each file is parsed here before any check, and exceptions from parsing are not
				// caught in this method.
				var compoundGraphXml = new GraphXML(compoundPath);
				var compoundId = ViperEngine.Serialization.GomSerialization.GetIdentifierFromXml(compoundGraphXml.xElement);
				//Record Loading Error and Move to next file
				if (string.IsNullOrEmpty(compoundId))
				{
					messages.AppendLine(string.Format(Resource.FailedToLoadIdentifierFromCompound, compoundPath));
					continue;
				}
				//Add to map
				if (!compoundsByIdentifier.ContainsKey(compoundId))
				{
					compoundsByIdentifier[compoundId] = new List<GraphXML>();
				}
				//Make sure graph xml only gets added once
				if (compoundsByIdentifier[compoundId].All(v => v.fileName != compoundPath))
				{
					compoundsByIdentifier[compoundId].Add(compoundGraphXml);
				}
			}
		}

		/// <summary>
		/// Returns true when the global context has an operator registered under this name.
		/// </summary>
		public static bool IsOperator(string opName)
		{
			return ViperContext.GlobalContext.HasOp(opName);
		}

		/// <summary>
		/// Replaces every character other than an ASCII letter, digit or underscore with an
		/// underscore, so "my graph-1" becomes "my_graph_1". A null input becomes "_untitled_",
		/// which passes through unchanged.
		/// </summary>
		internal static string FormatForMaxscript(string s)
		{
			var reg = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9_]"); //allow ascii subset safe for identifiers
			return reg.Replace(s ?? "_untitled_", "_");
		}
	}
}
