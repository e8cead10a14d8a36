using System;
using System.Diagnostics;
using Autodesk.Revit.DB;

namespace RevitConverter
{
    /// <summary>
    /// State of one conversion run, shared by the program, the bridge and the exporter.
    /// </summary>
    public static class Config
    {
        /// <summary> The modelling host that started the converter </summary>
        public static Process HostProcess;
        /// <summary> Set when the host answers a report with a cancel </summary>
        public static volatile bool Cancelled;
        public static string ConverterFolder;
        public static string RevitFileName;
        public static string MaxProjectFolder;
        public static string MaxTempFolder;
        public static IntPtr CommChannel = IntPtr.Zero;
        /// <summary>
        /// Kept as object: a field of an engine type would load the engine's assembly with this class,
        /// before RceUtility has installed the resolver that finds it.
        /// </summary>
        private static object importViewId;
        public static ElementId ImportViewId
        {
            get { return (ElementId)importViewId; }
            set { importViewId = value; }
        }
        public static RevitImportOption RevitImportOption;

        /// <summary>
        /// How meshes are combined into host objects; the numbers are the ones the host's dialog sends.
        /// </summary>
        public enum CombineOption
        {
            None = 0,
            ByCategory = 1,
            ByFamilyType = 2,
            ByMaterial = 3,
            AsOneObject = 4,
            ByCategoryMaterial = 5,
            ByFamilyMaterial = 6,
        }

        /// <summary> Texts sent to the host as progress stages or errors </summary>
        public static class Message
        {
            public const string Error_RCENotFound = "The Revit engine could not be loaded.";
            public const string Error_RevitNotAvailable = "The Revit engine is not installed or not available.";
            public const string Error_Unspecified = "The import failed with an unexpected error.";
            public const string Error_ViewNotFound = "The file has no printable 3D view to import.";
            public const string Stage_ConnectRevit = "Connecting to Revit";
            public const string Stage_Done = "Done";
            public const string Stage_ExportRPC = "Exporting RPC content";
            public const string Stage_Import = "Importing";
            public const string Stage_OpenRevit = "Opening the Revit file";
            public const string Stage_OpenUpgradeRevit = "Opening and upgrading the Revit file";
        }
    }

    /// <summary>
    /// The options the user chose in the host's import dialog. Integer flags are 1 for on.
    /// </summary>
    public struct RevitImportOption
    {
        public int viewToUse;
        public int viewDetail;
        public int combineOption;
        public int importLight;
        public int importMaterial;
        public int importCamera;
        public int importSunAndSky;
        public int importFullScene;
        public int importRPC;
        public int importBIM;
        public int detailLevel;
        public float unitScaleFator;
    }
}
