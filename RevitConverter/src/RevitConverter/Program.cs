/*
 * Runs the converter as a child process that feeds a host over a named channel. Main calls Run,
 * which parses four arguments and opens the MaxBridge channel named by args[0], whose text before
 * the first underscore must be the host process id. Run then starts a watchdog thread that ends
 * this process when the host exits or the import is cancelled, loads a Revit engine through
 * RceUtility, and reports pre-import information. ProcessRevitFile starts Revit without UI, opens
 * the project, and asks the host for import options over the bridge. When needed it runs a dry
 * export to build combine filters. It then exports geometry, cameras, BIM metadata and daylight
 * into the bridge queue. Shared state lives in the static Config and in shouldStop.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Threading;

using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.IFC;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Exceptions;

using FileVersionInfo = System.Diagnostics.FileVersionInfo;
using ViewType = Autodesk.Revit.DB.ViewType;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using Autodesk.Revit.Creation;
using RevitAssemblyResolver;
using ElementId = Autodesk.Revit.DB.ElementId;
using Document = Autodesk.Revit.DB.Document;

namespace RevitConverter
{
    /// <summary> Program </summary> 
    class Program
    {
        /// <summary>
        /// Set by Run's finally block or by ThreadProc itself. It is the only condition that ends
        /// the watchdog loop.
        /// </summary>
        private static bool shouldStop = false;
        /// <summary>
        /// Watchdog body. It keeps polling the host process and the cancel flag. When either fires,
        /// it ends the whole process with exit code 1, so no finally block or bridge cleanup runs
        /// after that.
        /// </summary>
        public static void ThreadProc()
        {
            while (!shouldStop)
            {
                // Config.HostProcess must be assigned before this thread starts, and Run does so
                // before calling Start.
                if (Config.HostProcess.HasExited || Config.Cancelled)
                {
                    shouldStop = true;
                    Util.TerminateProcess(Process.GetCurrentProcess().Handle, 1);
                }
            }
        }

        /// <summary> 
        /// The main access to the revitconvert executable
        /// </summary>
        /// <param name="args">
        /// args[0] The communication channel name
        /// args[1] The revit project file to export
        /// args[2] The export destination, where 3dsMax project is located
        /// args[3] The recommended temporary folder
        /// </param>
        [STAThread]
        static int Main(string[] args)
        {
            // Run returns 0 for success or a cancelled import and -1 for any failure.
            var ret = Run(args);
            // Environment.Exit makes ret the process exit code even if foreground threads are
            // still running.
            Environment.Exit(ret);
            return ret;
        }

        /// <summary> 
        /// The entry method, open Revit, execute export commands.
        /// </summary>
        /// <param name="args">
        /// args[0] The communication channel name
        /// args[1] The revit project file to export
        /// args[2] The export destination, where 3dsMax project is located
        /// args[3] The recommended temporary folder
        /// </param>
        static int Run(string[] args)
        {
            // Config.ConverterFolder is the directory holding this executable.
            Config.ConverterFolder = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);

            //parse input arugments, required 4
            if (args.Length < 4)
            {
                Util.Log("Invalid application arguments, abort...");
                return -1; //the arguements are not enough for the running
            }

            // args[1] through args[3] are stored before the channel is checked, so they are set
            // even on the early returns below.
            Config.RevitFileName = args[1];
            Config.MaxProjectFolder = args[2];
            Config.MaxTempFolder = args[3];


            // open channel and setup pipe
            String communicationChannelName = args[0];
            // The channel name is split on underscores. For example, "1234_abc" gives the parts
            // "1234" and "abc", and the first part must parse as the host process id.
            String[] parts = communicationChannelName.Split('_');
            if(parts.Length < 2)
            {
                Util.Log("Invalid communication channel name, abort...");
                return -1;// this channel name is invalid
            }

            uint myProcessId = 0;
            try
            {
                // uint.Parse throws for empty, non-numeric, negative or too-large text. Each of
                // these is turned into the -1 return below.
                myProcessId = uint.Parse(parts[0]);
            }
            catch(Exception)
            {
                Util.Log("Invalid communication channel name syntax, abort...");
                return -1;//failed to parse process id
            }

            var bridge = MaxBridge.Instance;

            // OpenConnection returns a native channel handle, and IntPtr.Zero means the channel
            // could not be opened.
            Config.CommChannel = bridge.OpenConnection(communicationChannelName, myProcessId);
            if (Config.CommChannel == System.IntPtr.Zero)
            {
                Util.Log("Failed to open communication channel, abort...");
                return -1;
            }

            // start the consumer thread
            bridge.StartQueue();

            // record the host process, when host exited, the converter will also exit to prevent exceptions
            Config.HostProcess = Process.GetProcessById(Convert.ToInt32(myProcessId));
            if (Config.HostProcess == null)
                return -1;

            // The watchdog starts only after the channel and HostProcess are set, because its loop
            // reads HostProcess.
            Thread thread = new Thread(ThreadProc);
            thread.Start();

            try
            {
                // The RCE is required to get the file version now
                var revitFileVersion = RevitFileUtility.GetRevitFileVersion(Config.RevitFileName);
                // The reported file version drives both engine selection and the upgrade flags
                // below.
                Util.Log("File version: " + revitFileVersion);


                // Resolve the namespace to use, a supported one or the latest available one (fallback)
                var rceResolver = RceUtility.Resolve(revitFileVersion, out string rceVersion);
                // The resolver stays active for the whole import and is disposed only after
                // ProcessRevitFile returns. RceUtility notes that only one resolver can be active
                // at a time.
                using (rceResolver)
                {
                    // An upgrade is needed when the file version is unknown or does not contain
                    // the resolved engine version. For example, a "2018" file loaded with the
                    // fallback "2020" engine gives true.
                    var upgradeNeeded = string.IsNullOrEmpty(revitFileVersion) || (!revitFileVersion.Contains(rceVersion));
                    var rceSupportsFile = RceUtility.IsSupportedRceVersion(revitFileVersion);
                    // True when the file opens with an engine of its own version that is not the
                    // default. For example, a "2018" file loaded by an installed 2018 engine gives
                    // true, while a "2020" file gives false.
                    var upgradeImplicit = !upgradeNeeded && rceVersion != RceUtility.DefaultRceVersion;
                    var filename = Path.GetFileName(Config.RevitFileName);

                    //the information shall be returned  here, this file version, version to by upgraded to, number of external file linkages
                    if (!bridge.GetPreImportInfo(upgradeNeeded, rceSupportsFile, filename, revitFileVersion, upgradeImplicit))
                        return -1;

                    // Shims are initialized after an engine is loaded and before any Revit call in
                    // ProcessRevitFile.
                    CompatibilityShims.Initialize();
                    return ProcessRevitFile(upgradeNeeded);
                }
            }

            // Error cases
            catch (RceUtility.RceNotInstalledException)
            {
                // Resolve throws this when neither the file's version nor the default version has
                // an install directory in the registry.
                Util.LogError(Config.Message.Error_RevitNotAvailable);
                return -1; //failed to resolve
            }
            catch (RceUtility.RceNotLoadedException)
            {
                Util.LogError(Config.Message.Error_RCENotFound);
                return -1; // failed to load
            }
            catch (Exception e)
            {
                // Any other failure logs its stack trace and reports a generic error to the host.
                Util.Log(e.StackTrace);
                Util.LogError(Config.Message.Error_Unspecified);
                return -1; // unknown error
            }
            finally
            {
                // shut down communication channel, set exitThread true to prepare terminate the task thread
                bridge.CloseConnection();
                // This runs on every return path, including the early -1 returns inside the try
                // block. Setting shouldStop lets the watchdog loop exit.
                shouldStop = true;
            }
        }

        /// <summary>
        /// Returns 0 on success, on a cancel from the view dialog, or when an exception happens
        /// after the user cancelled. Every other failure returns -1. The document's view may be
        /// changed through transactions but is closed without saving.
        /// </summary>
        static int ProcessRevitFile(bool upgradeNeeded)
        {
            Util.Log("Import " + Config.RevitFileName + " start");

            try
            {
                // The product instance is disposed when this block ends, after the document is
                // closed.
                using (Autodesk.Revit.Product prod = Autodesk.Revit.Product.GetInstalledProduct())
                {
                    if(prod == null)
                    {
                        Util.LogError(Config.Message.Error_RevitNotAvailable);
                        return -1;
                    }
                    var bridge = MaxBridge.Instance;

                    bridge.QueueReportProgressStage(Config.Message.Stage_ConnectRevit);

                    // The client id, names and version string are fixed values passed to Revit as
                    // they are.
                    Guid applicationGuid = new Guid("8D48DA32-F3A3-4343-A78C-B795A76D1339");
                    ClientApplicationId appId = new ClientApplicationId(applicationGuid, "3dsMax", "adsk");
                    appId.SetClientApplicationVer("2020");
                    // Init must run before prod.Application is read.
                    prod.Init(
                        appId,
                        "I am authorized by Autodesk to use this UI-less functionality.");

                    Autodesk.Revit.ApplicationServices.Application application = prod.Application;
                    if (application == null)
                    {
                        Util.LogError(Config.Message.Error_RevitNotAvailable);
                        return -1;
                    }
                    // Revit progress events are forwarded to the bridge, so the host sees progress
                    // during open and export.
                    application.ProgressChanged += new EventHandler<Autodesk.Revit.DB.Events.ProgressChangedEventArgs>(RevitApp_ProgressChanged);


                    // The failure processor is registered globally before any document is opened,
                    // so failures raised while opening or upgrading also go through it.
                    Autodesk.Revit.ApplicationServices.Application.RegisterFailuresProcessor(new RevitConverterFailureProcessor(true));


                    OpenOptions openOptions = new OpenOptions();
                    openOptions.DetachFromCentralOption = DetachFromCentralOption.DetachAndPreserveWorksets; //allow to open them when the opened elements are linked in the file
                    FilePath path = new FilePath(Config.RevitFileName);

                    bridge.QueueReportProgressStage(upgradeNeeded? Config.Message.Stage_OpenUpgradeRevit
                                                : Config.Message.Stage_OpenRevit);

                    // Opening may upgrade the file in memory. The progress stage sent just above
                    // tells the host which case applies.
                    Document revitDocument = application.OpenDocumentFile(path, openOptions);

                    Util.ReloadLinkedFile(revitDocument);

                    // Collects only printable, non-template 3D views. The order of this list is
                    // the order the host sees, and the host's answer is an index into it.
                    var viewIter = new FilteredElementCollector(revitDocument).
                        OfClass(typeof(View3D)).GetElementIterator();
                    List<View3D> importispresentviews = new List<View3D>();
                    while (viewIter.MoveNext())
                    {
                        View3D view = viewIter.Current as View3D;
                        if (view != null && !view.IsTemplate && view.CanBePrinted)
                        {
                            importispresentviews.Add(view);
                        }
                    }

                    if (importispresentviews.Count > 0)
                    {
                        // The host answers with the chosen options. A viewToUse of -1 means the
                        // user cancelled, which is treated as success with no output.
                        Config.RevitImportOption = bridge.GetUserImportOptions(importispresentviews);
                        int selector = Config.RevitImportOption.viewToUse;
                        if (-1 == selector)
                        {
                            // the import is canceled
                            return 0;
                        }
                        Util.Log("RevitImportOption" + string.Format(" view={0} viewDetail={1}", Config.RevitImportOption.viewToUse, Config.RevitImportOption.viewDetail) +
                             string.Format(" combine={0} lights={1} ", Config.RevitImportOption.combineOption, Config.RevitImportOption.importLight) +
                             string.Format(" materials={0} maxUnitScaleFactor={1} ", Config.RevitImportOption.importMaterial, Config.RevitImportOption.unitScaleFator) +
                             string.Format(" cameras={0} daylight={1}", Config.RevitImportOption.importCamera, Config.RevitImportOption.importSunAndSky) +
                             string.Format(" fullscene={0} rpc={1}", Config.RevitImportOption.importFullScene, Config.RevitImportOption.importRPC) +
                             string.Format(" bim={0} geometryDetail={1}", Config.RevitImportOption.importBIM, Config.RevitImportOption.detailLevel));

                        // The selector is used directly as an index, so it must lie within the
                        // list sent to the host.
                        Config.ImportViewId = importispresentviews[selector].Id;

                        View3D currentView = revitDocument.GetElement(Config.ImportViewId) as View3D;
                        // Sizes are multiplied by the inverse of the host's unit scale. For
                        // example, a unitScaleFator of 0.5 gives 2.
                        var revitToMaxScaleFactor = 1 / Config.RevitImportOption.unitScaleFator;
                        // set up detail level
                        var level = (ViewDetailLevel)Config.RevitImportOption.viewDetail;
                        
                        if (level != ViewDetailLevel.Undefined)
                        {
                            //these operations require a transaction to be used.
                            using (var tsc = new Transaction(revitDocument))
                            {
                                // If the transaction cannot start, the detail level stays as it
                                // was and the import continues.
                                if (tsc.Start("modify view detail level") == TransactionStatus.Started)
                                {
                                    try
                                    {
                                        // The setter below throws InvalidOperationException when
                                        // the view cannot change its detail level. The catch logs
                                        // it, and the uncommitted transaction is rolled back when
                                        // it is disposed.
                                        currentView.CanModifyDetailLevel();
                                        currentView.DetailLevel = level;
                                        // commit all changes to the document
                                        if (tsc.Commit() != TransactionStatus.Committed)
                                        {
                                            Util.Log("Modify Revit View detail level could not be committed");
                                        }
                                    }
                                    catch (Autodesk.Revit.Exceptions.InvalidOperationException)
                                    {
                                        Util.Log("Cannot modify Revit View detail level setting");
                                    }
                                }
                            }
                        }

                        // Revit doesn't export the surrounding geometry if there is a active section box, 
                        // no matter what the clipBoxOption was.
                        if (1 == Config.RevitImportOption.importFullScene && currentView.IsSectionBoxActive)
                        {
                            using (var tsc = new Transaction(revitDocument))
                            {
                                // The section box is only turned off when full-scene import was
                                // requested. This changes only the open document, which is later
                                // closed without saving.
                                if (tsc.Start("disable view section box") == TransactionStatus.Started)
                                {
                                    try
                                    {
                                        currentView.IsSectionBoxActive = false;
                                        // commit all changes to the document
                                        if (tsc.Commit() != TransactionStatus.Committed)
                                        {
                                            Util.Log("Disable Revit View section box could not be committed");
                                        }
                                    }
                                    catch (Autodesk.Revit.Exceptions.InvalidOperationException)
                                    {
                                        Util.Log("Cannot disable Revit View section box");
                                    }
                                }
                            }
                        }
                        bridge.QueueReportProgressStage(Config.Message.Stage_Import);
                        //Export photometric could not be override with isTemporaryFile option. 
                        String exportPhotometricFolder;
                        try
                        {
                            // IES files go to sceneassets/photometric under the project folder. If
                            // building that path throws, for example because of invalid characters
                            // or a null folder, the system temp path is used instead.
                            exportPhotometricFolder = Path.Combine(Config.MaxProjectFolder.Trim(), "sceneassets", "photometric");
                        }
                        catch (Exception e)
                        {
                            exportPhotometricFolder = Path.GetTempPath();
                            Util.Log(e.StackTrace);
                        }

                        //
                        // Get list of ignores by examining the cacheElements of all combined objects
                        // (Except data is not known during initialization).
                        //
                        MaxExportContext.GeometryBlackList exceptlist = null;
                        IList<String> selectedItems = null;
                        Config.CombineOption combineOption = (Config.CombineOption)Config.RevitImportOption.combineOption;
                        IDictionary<String, HashSet<RevitElement>> expectedCombinedObjectCompositions = null;

                        // Matches a trailing count such as " (12)", so "Walls (12)" becomes
                        // "Walls". It undoes the labels built for the selection lists below.
                        string objectCountSuffix = " \\(\\d+\\)$";
                        // Only these five combine modes need a dry run. For other modes the
                        // blacklist and expected compositions stay null.
                        if (combineOption == Config.CombineOption.ByCategory ||
                                combineOption == Config.CombineOption.ByFamilyType ||
                                combineOption == Config.CombineOption.ByMaterial ||
                                combineOption == Config.CombineOption.ByCategoryMaterial ||
                                combineOption == Config.CombineOption.ByFamilyMaterial
                            )
                        {
                            // Options for the dry run. Nothing is exported; the pass only fills
                            // the context with categories, families, materials and combined object
                            // compositions.
                            MaxExportContext.ExporterOptions testExporterOptions = new MaxExportContext.ExporterOptions
                            {
                                ExportGeometry = false,
                                ExportBIM = false,
                                ExportLights = false,
                                ExportRPCs = false,
                                ExportMaterials = false,
                                ExportCameras = false,
                                BlackList = null,
                                CombineMode = combineOption,
                                ExpectedCombinedObjectsCompositions = null,
                                DetailLevel = Config.RevitImportOption.detailLevel,
                                Revit2MaxScaleFactor = revitToMaxScaleFactor,
                                ImportFullScene = Config.RevitImportOption.importFullScene == 1,
                                IesFolder = exportPhotometricFolder,

                            };
                            MaxExportContext testMaxExportContext = new MaxExportContext(revitDocument, testExporterOptions);
                            CompatibilityShims.ExportShim(new CustomExporter(revitDocument, testMaxExportContext), currentView);
                            // The compositions found in the dry run are handed to the real export
                            // as the expected result.
                            expectedCombinedObjectCompositions = testMaxExportContext.CombinedObjectCompositions;

                            // Sets blacklist to an empty list to create it.
                            exceptlist = new MaxExportContext.GeometryBlackList();
                            // In each mode the host lists the candidates and the user picks some,
                            // and every candidate not picked goes into the blacklist. For example,
                            // categories {A, B, C} with A selected give a blacklist of {B, C}.
                            switch (combineOption)
                            {
                                case Config.CombineOption.ByCategory:
                                    var categories = testMaxExportContext.GetCategories(false);
                                    selectedItems = bridge.GetSelectFilterList((int)combineOption, categories);
                                    exceptlist.Categories = new HashSet<string>(categories.Except(selectedItems));
                                    break;
                                case Config.CombineOption.ByFamilyType:
                                    var familyTypes = testMaxExportContext.GetFamilies(false);
                                    selectedItems = bridge.GetSelectFilterList((int)combineOption, familyTypes);
                                    exceptlist.FamilyTypes = new HashSet<string>(familyTypes.Except(selectedItems));
                                    break;
                                case Config.CombineOption.ByMaterial:
                                    var materials = testMaxExportContext.Materials.Keys.ToList();
                                    selectedItems = bridge.GetSelectFilterList((int)combineOption, materials);
                                    exceptlist.Materials = new HashSet<string>(materials.Except(selectedItems));
                                    break;
                                case Config.CombineOption.ByCategoryMaterial:


                                    var categoryMaterialObjects = testMaxExportContext.CombinedObjectCompositions.Keys;
                                    categories = testMaxExportContext.GetCategories(false);

                                    // Each label shows the category and how many combined object
                                    // keys start with that name. A category with three such keys
                                    // is shown as "Walls (3)".
                                    var categoryNames = categories.Select(
                                        i => string.Format("{0} ({1})", i, categoryMaterialObjects.Count(k => k.StartsWith(i)))
                                        ).ToList();

                                    selectedItems = bridge.GetSelectFilterList((int)combineOption, categoryNames);

                                    // The count suffix is removed so the selected names match the
                                    // raw category names again in the Except below.
                                    selectedItems = selectedItems
                                        .Select(f => Regex.Replace(f, objectCountSuffix, string.Empty))
                                        .ToList();


                                    exceptlist.Categories = new HashSet<string>(categories.Except(selectedItems));
                                    break;
                                case Config.CombineOption.ByFamilyMaterial:

                                    var familyMaterialObjets = testMaxExportContext.CombinedObjectCompositions.Keys;
                                    familyTypes = testMaxExportContext.GetFamilies(false);

                                    // Built the same way as the category labels: the family name
                                    // plus the number of combined object keys that start with it.
                                    var familyNames = familyTypes.Select(
                                        i => string.Format("{0} ({1})", i, familyMaterialObjets.Count(k => k.StartsWith(i)))
                                        ).ToList();

                                    selectedItems = bridge.GetSelectFilterList((int)combineOption, familyNames);

                                    selectedItems = selectedItems
                                        .Select(f => Regex.Replace(f, objectCountSuffix, string.Empty))
                                        .ToList();

                                    // The blacklist uses the raw family type names left after the
                                    // count suffix was removed.
                                    exceptlist.FamilyTypes = new HashSet<string>(familyTypes.Except(selectedItems));
                                    break;
                            }
                        }

                        // output geometry to cache files, gather information about views
                        //
                        bridge.EnableProgressTracking = true;
                        // Options for the real export. BlackList and
                        // ExpectedCombinedObjectsCompositions are null unless a combine mode above
                        // ran its dry pass.
                        MaxExportContext.ExporterOptions exportOptions = new MaxExportContext.ExporterOptions
                        {
                            ExportGeometry = true,
                            ExportBIM = Config.RevitImportOption.importBIM == 1,
                            ExportLights = Config.RevitImportOption.importLight == 1,
                            ExportRPCs = Config.RevitImportOption.importRPC == 1,
                            ExportMaterials = Config.RevitImportOption.importMaterial == 1,
                            ExportCameras = Config.RevitImportOption.importCamera == 1,
                            BlackList = exceptlist,
                            CombineMode = combineOption,
                            ExpectedCombinedObjectsCompositions = expectedCombinedObjectCompositions,
                            DetailLevel = Config.RevitImportOption.detailLevel,
                            Revit2MaxScaleFactor = revitToMaxScaleFactor,
                            ImportFullScene = Config.RevitImportOption.importFullScene == 1,
                            IesFolder = exportPhotometricFolder,
                        };

                        MaxExportContext maxExportContext = new MaxExportContext(revitDocument, exportOptions);
                        // A single exporter and context are used for every view exported below, so
                        // geometry, cameras and BIM queries collect in the same maxExportContext.
                        CustomExporter exporter = new CustomExporter(revitDocument, maxExportContext);


                        // Without camera import only the chosen view is exported. With camera
                        // import every listed view is exported in turn, including the chosen one.
                        if (Config.RevitImportOption.importCamera == 0)
                        {

                            CompatibilityShims.ExportShim(exporter, currentView);
                        }
                        else
                        {
                            // export all view's camera
                            foreach (var view in importispresentviews)
                            {
                                //import camera require all elements be visible in the camera view, otherwise the 
                                //exporting would be terminated when HideElements called
                                if (view.Id.IntegerValue != currentView.Id.IntegerValue)
                                {
                                    // we need to mannualy set all elements that can be hided be hided.
                                    // the camera only view will have all elements visible except the currentview
                                    try
                                    {
                                        // The temporary hide is wrapped in a transaction. If it
                                        // fails, the error is logged and the view is still
                                        // exported, only more slowly.
                                        Util.RunAsTransaction("Hide all elements on camera only view.", revitDocument, () =>
                                        {
                                            var elementsToHide = new FilteredElementCollector(revitDocument, view.Id)
                                                .ToArray()
                                                .Where(x => x.CanBeHidden(view))
                                                .Select(x => x.Id);

                                            if (elementsToHide.Any())
                                            {
                                                view.HideElementsTemporary(elementsToHide.ToArray());
                                            }
                                        });
                                    }
                                    catch
                                    {
                                        Util.Log("Error : unable to hide elements on view " + view.Name +
                                            ". Exporting the camera for thisview might be slower.");
                                    }
                                }
                                // Each view is exported through the same exporter, so camera data
                                // from every view accumulates in maxExportContext.
                                CompatibilityShims.ExportShim(exporter, view);
                            }

                            // dispose the exporter and give back all the resources used
                            // this will no interfere with the rest of the export process
                            // because they all depends on the result of this operations 
                            exporter.Dispose();

                        }
                        

                        // import BIM meta data
                        foreach (Tuple<string, RevitElement> info in maxExportContext.BimQueries)
                        {
                            // The context fills BimQueries during export. Each entry becomes a
                            // native BIM record built from the element's extracted metadata.
                            IntPtr meta = Util.IEDB_CreateBimData(info.Item1, MaxExportContext.ExtractElementMetadata(info.Item2));
                            bridge.QueueBim(meta);
                        }

                        //create day light system & exposure control
                        if (1 == Config.RevitImportOption.importSunAndSky)
                        {
                            // The daylight is built from the chosen view only, even when several
                            // views were exported for cameras.
                            DaylightConverter.ExportDayLight(currentView, revitToMaxScaleFactor);
                        }
                    }
                    else
                    {
                        // Reached when the document has no printable non-template 3D view.
                        Util.LogError(Config.Message.Error_ViewNotFound);
                        return -1;
                    }

                    bridge.QueueReportProgressStage(Config.Message.Stage_Done);
                    // The queue is completed only after every item above has been queued.
                    bridge.CompleteQueue();

                    // clean up
                    revitDocument.Close(false);
                }
            }
            // Error cases
            catch (Exception e)
            {
                // Exceptions that happen after the user cancelled are expected and are reported as
                // success.
                if (!Config.Cancelled)
                {
                    Util.LogException(e);
                    Util.LogError(Config.Message.Error_Unspecified);
                    return -1; // unknown error
                }
                else
                    return 0;
            }
            return 0;
        }

        
        public static void RevitApp_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only RangeChanged events are forwarded. Other progress stages are ignored.
            if (e.Stage == ProgressStage.RangeChanged)
            {
                MaxBridge.Instance.QueueReportProgress();
            }
        }
    }
}
