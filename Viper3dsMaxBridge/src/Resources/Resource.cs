/*
 * Gives typed, static access to localized message strings. Every property looks up its literal key
 * through one shared ResourceManager, each time it is read. Nothing is cached here, so the
 * returned text follows whatever Culture holds at the moment of the read. No other state is kept
 * besides Culture.
 */
namespace Viper3dsMaxBridge.Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the bridge's messages in Resource.resx.
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// The base name must match the embedded resource's full name in this assembly. Otherwise
        /// lookups throw MissingManifestResourceException instead of returning text.
        /// </summary>
        private static readonly ResourceManager manager =
            new ResourceManager("Viper3dsMaxBridge.Resources.Resource", typeof(Resource).Assembly);

        /// <summary>
        /// Null means ResourceManager uses the thread's CurrentUICulture. Because the property is
        /// static, setting it changes lookups for every caller.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Exposes the same shared manager, so callers can look up keys that have no property here.
        /// </summary>
        public static ResourceManager ResourceManager => manager;

        /// <summary>
        /// GetString falls back from the specific culture to its parent and then to the neutral
        /// resources. It returns null when the key exists in none of them.
        /// </summary>
        private static string Get(string name) => manager.GetString(name, Culture);

        /// <summary>
        /// The key is the string literal, not the property name: renaming a property leaves its
        /// lookup as it was, while a literal with no matching entry yields null.
        /// </summary>
        public static string AddingGraphVersion => Get("AddingGraphVersion");

        public static string ArrayParametersNotSupported => Get("ArrayParametersNotSupported");

        public static string AssetDescription => Get("AssetDescription");

        public static string AssetGraphIsNull => Get("AssetGraphIsNull");

        /// <summary>
        /// The AssetType entries share a prefix, but each is still a separate key looked up on its
        /// own.
        /// </summary>
        public static string AssetTypeCompound => Get("AssetTypeCompound");

        public static string AssetTypeControllerColor => Get("AssetTypeControllerColor");

        public static string AssetTypeControllerFloat => Get("AssetTypeControllerFloat");

        public static string AssetTypeControllerPoint3 => Get("AssetTypeControllerPoint3");

        public static string AssetTypeControllerPoint4 => Get("AssetTypeControllerPoint4");

        public static string AssetTypeControllerPosition => Get("AssetTypeControllerPosition");

        public static string AssetTypeControllerRotation => Get("AssetTypeControllerRotation");

        public static string AssetTypeControllerScale => Get("AssetTypeControllerScale");

        public static string AssetTypeControllerTransform => Get("AssetTypeControllerTransform");

        public static string AssetTypeDefault => Get("AssetTypeDefault");

        public static string AssetTypeGeometry => Get("AssetTypeGeometry");

        public static string AssetTypeMAXScriptFunction => Get("AssetTypeMAXScriptFunction");

        public static string AssetTypeModifier => Get("AssetTypeModifier");

        public static string AssetTypeShape => Get("AssetTypeShape");

        public static string AssetTypeUnknown => Get("AssetTypeUnknown");

        public static string AssetTypeUtility => Get("AssetTypeUtility");

        public static string BuildingGraphVersion => Get("BuildingGraphVersion");

        /// <summary>
        /// Each read repeats the lookup, so code that uses a message in a loop can read it once and
        /// keep the string.
        /// </summary>
        public static string CompilationFailed => Get("CompilationFailed");

        public static string CompilingMCGGraph => Get("CompilingMCGGraph");

        public static string CompilingMCGPackage => Get("CompilingMCGPackage");

        public static string CustomMapChannelIdNotInRange => Get("CustomMapChannelIdNotInRange");

        public static string ErrorOccurredInFile => Get("ErrorOccurredInFile");

        public static string FailedToAddDirDoesNotExist => Get("FailedToAddDirDoesNotExist");

        public static string FailedToEvaluateMaxscriptFile => Get("FailedToEvaluateMaxscriptFile");

        public static string FailedToEvaluateMaxscriptForPackage => Get("FailedToEvaluateMaxscriptForPackage");

        public static string FailedToExtractViperToolInfo => Get("FailedToExtractViperToolInfo");

        public static string FailedToGenerateMaxscriptWrapper => Get("FailedToGenerateMaxscriptWrapper");

        public static string FailedToInstallPackage => Get("FailedToInstallPackage");

        public static string FailedToLoadAssemblies => Get("FailedToLoadAssemblies");

        public static string FailedToLoadAssembly => Get("FailedToLoadAssembly");

        public static string FailedToLoadGraph => Get("FailedToLoadGraph");

        public static string FailedToLoadGraphBecause => Get("FailedToLoadGraphBecause");

        public static string FailedToLoadIdentifierFromCompound => Get("FailedToLoadIdentifierFromCompound");

        public static string FailedToSaveMaxscriptFile => Get("FailedToSaveMaxscriptFile");

        public static string FileNotFound => Get("FileNotFound");

        public static string Graph => Get("Graph");

        public static string GraphDependenciesStart => Get("GraphDependenciesStart");

        public static string GraphEditorButtonText => Get("GraphEditorButtonText");

        public static string GraphEditorRolloutText => Get("GraphEditorRolloutText");

        /// <summary>
        /// A missing or misspelled key is not caught when the code compiles; it shows up only as a
        /// null from this getter at run time.
        /// </summary>
        public static string IncorrectNumberOfElementsInDataChannel => Get("IncorrectNumberOfElementsInDataChannel");

        public static string InstallCompileFailed => Get("InstallCompileFailed");

        public static string InstallCompileSucceeded => Get("InstallCompileSucceeded");

        public static string InvalidChannel => Get("InvalidChannel");

        public static string InvalidColorParameter => Get("InvalidColorParameter");

        public static string InvalidVector3Parameter => Get("InvalidVector3Parameter");

        public static string LoadingCompounds => Get("LoadingCompounds");

        public static string LoadingToolGraphs => Get("LoadingToolGraphs");

        public static string MAXScriptCannotBeCreated => Get("MAXScriptCannotBeCreated");

        public static string MapChannelIDOutOfRange => Get("MapChannelIDOutOfRange");

        public static string MaxCreationGraphToolFileNotFoundInPackage => Get("MaxCreationGraphToolFileNotFoundInPackage");

        public static string MeshIndexOutOfRange => Get("MeshIndexOutOfRange");

        public static string MissingToolFileMaxscriptFormat => Get("MissingToolFileMaxscriptFormat");

        public static string MissingToolFileText => Get("MissingToolFileText");

        public static string MultipleCompoundGraphsFound => Get("MultipleCompoundGraphsFound");

        public static string MultipleGraphsFound => Get("MultipleGraphsFound");

        /// <summary>
        /// Key and property name are spelled the same here, so the lookup must match that exact
        /// spelling in the resources.
        /// </summary>
        public static string NoGraphDependecniesFound => Get("NoGraphDependecniesFound");

        public static string NoToolGraphFoundInPackage => Get("NoToolGraphFoundInPackage");

        public static string NodeHasInvalidObject => Get("NodeHasInvalidObject");

        public static string NotAValidBooleanValue => Get("NotAValidBooleanValue");

        public static string NotAValidFloatingPointValue => Get("NotAValidFloatingPointValue");

        public static string NotAValidIntegerValue => Get("NotAValidIntegerValue");

        public static string NullArgument => Get("NullArgument");

        public static string NumberOfGraphDependencies => Get("NumberOfGraphDependencies");

        public static string ParameterDefValueNotInMinMaxRange => Get("ParameterDefValueNotInMinMaxRange");

        public static string ParameterMinValGreaterThanMaxVal => Get("ParameterMinValGreaterThanMaxVal");

        public static string ParamsRolloutName => Get("ParamsRolloutName");

        public static string PerVertexDataChannelIDNotInRange => Get("PerVertexDataChannelIDNotInRange");

        public static string PerVertexDataChannelIDOutOfRange => Get("PerVertexDataChannelIDOutOfRange");

        public static string ProceduralContentMeshReturnedNullPointer => Get("ProceduralContentMeshReturnedNullPointer");

        public static string ProceduralContentShapeReturnedNullPointer => Get("ProceduralContentShapeReturnedNullPointer");

        public static string RecursiveInvocationDetected => Get("RecursiveInvocationDetected");

        public static string SkippingGraphVersion => Get("SkippingGraphVersion");

        public static string SuccessfullyEvaluatedMaxscriptFile => Get("SuccessfullyEvaluatedMaxscriptFile");

        public static string SuccessfullyGeneratedMaxscriptFile => Get("SuccessfullyGeneratedMaxscriptFile");

        public static string TemplateUmproperlyParsed => Get("TemplateUmproperlyParsed");

        /// <summary>
        /// These messages are plain strings; any placeholders in them are filled in by callers, not
        /// here.
        /// </summary>
        public static string UnableToConstructParameterDefinitionForThisType => Get("UnableToConstructParameterDefinitionForThisType");

        public static string UnableToConstructParameterUIForThisType => Get("UnableToConstructParameterUIForThisType");

        public static string UnableToConstructUtilityArgumentForThisType => Get("UnableToConstructUtilityArgumentForThisType");

        public static string UnableToConvertedNodeToShape => Get("UnableToConvertedNodeToShape");

        public static string UnableToCreateEditableMesh => Get("UnableToCreateEditableMesh");

        public static string UnableToCreateNode => Get("UnableToCreateNode");

        public static string UnableToInstallPackage => Get("UnableToInstallPackage");

        public static string UnableToParseVector3DefaultValue => Get("UnableToParseVector3DefaultValue");

        public static string UnknownProceduralAssetType => Get("UnknownProceduralAssetType");

        public static string UtilAndMAXFuncTypesNotSupportedForSim => Get("UtilAndMAXFuncTypesNotSupportedForSim");

        public static string ValidationFailedForFile => Get("ValidationFailedForFile");

        public static string ValidationSucceeded => Get("ValidationSucceeded");

        /// <summary>
        /// The last entry follows the same pattern: one uncached lookup under Culture, with null if
        /// the key is absent.
        /// </summary>
        public static string WrongImplicitParameterForOutputType => Get("WrongImplicitParameterForOutputType");
    }
}
