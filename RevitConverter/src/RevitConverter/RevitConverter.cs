/*
 * Turns Revit scene data kept in in-memory collections into native objects built with the
 * Util.IEDB_* calls and sent over Config.CommChannel, reporting a progress stage and percentages
 * as it goes. The class never adds to its element, mesh, material, light, RPC, view or room
 * collections itself; the getters return those same instances, so the collections are filled
 * through them before SendToMax. SendToMax then sends geometry with its materials, lights, RPCs,
 * cameras, sun and exposure data, and room helpers, each gated by its Config.RevitImportOption
 * flag. mInstanceIdList is shared across elements, so mesh data for a repeated geometry id goes
 * out only once.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB.Visual;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.Exceptions;

namespace RevitConverter
{
    /// <summary>
    /// Holds the collected scene data and per-export scratch state. mInstanceIdList is never
    /// cleared, so a second SendToMax on the same instance would only append references for
    /// geometry ids already recorded.
    /// </summary>
    internal class RevitConverter
    {
        // Convert a revit file to a specific resolvent of 3dsmax.
        private String IesFolder;
        // A list contains all of RevitElement.
        private IList<RevitElement> mElementList = new List<RevitElement>();

        // A list contains all of Camera.
        private IList<RevitView> mViewList = new List<RevitView>();


        // A list contains all of Material's name, width and height in the model.
        private Dictionary<String, RevitMaterial> mMaterialDict = new Dictionary<string, RevitMaterial>();

        // A list contains all of RevitLight.
        private Dictionary<String, Asset> mLightDict = new Dictionary<String, Asset>();

        // A list contains all of Catagory's name.
        private IList<String> mCategoryList = new List<String>();

        // A list contains al Family Type's name.
        private IList<String> mFamilyList = new List<String>();

        // A list contains all of RPC.
        private IList<RevitRPC> mRPCList = new List<RevitRPC>();

        // A list contains all of Rooms.
        private IList<Autodesk.Revit.DB.Architecture.Room> mRoomList = new List<Room>();

        // A list contains all of RevitLight Objects
        private IList<RevitLight> mLightList = new List<RevitLight>();

        // A list contains all of RevitMesh.
        private IList<RevitMesh> mMeshList = new List<RevitMesh>();

        /// <summary>
        /// The combine mode is read from Config once, when the instance is created, so later
        /// changes to Config.RevitImportOption.combineOption do not affect this converter. A cast
        /// value of 0 selects the per-element export in SendToMax.
        /// </summary>
        private Config.CombineOption mCombineOption = (Config.CombineOption)Config.RevitImportOption.combineOption;
        
        // Whether the exporting can be cancelled
        private Int32 mCancellable = 1;
        /// <summary>
        /// Scratch list for AddParameterToGeometry. It holds the upper-cased parameter names
        /// already written for the current element and is cleared at the end of each call.
        /// </summary>
        private IList<String> paramNameList = new List<String>();

        //Record all the RPC's geometry Id and offset
        private Dictionary<String, double[]> mInstanceIdList = new Dictionary<String, double[]>();
        
        /// <summary>
        /// Resolves the folder in which ExtractCachedIesFile looks for IES profiles and writes
        /// them.
        /// </summary>
        public RevitConverter()
        {
            try
            {
                // Trim throws on a null MaxProjectFolder, and Path.Combine can throw on invalid
                // path characters; either case lands in the catch below.
                IesFolder = Path.Combine(Config.MaxProjectFolder.Trim(), "sceneassets", "photometric");
            }
            catch (Exception ex)
            {
                // Falls back to the system temp folder so IES extraction still has a target
                // folder; only the stack trace is logged, not the message.
                IesFolder = Path.GetTempPath();
                Util.Log(ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy; elements added through it are what SendToMax
        /// exports.
        /// </summary>
        public IList<RevitElement> GetElements()
        {
            return mElementList;
        }

        public IList<RevitView> GetViews()
        {
            return mViewList;
        }

        public IList<String> GetCategories()
        {
            return mCategoryList;
        }

        public IList<String> GetFamilies()
        {
            return mFamilyList;
        }

        public IList<RevitRPC> GetRPCs()
        {
            return mRPCList;
        }

        public IList<Room> GetRooms()
        {
            return mRoomList;
        }

        public IList<RevitLight> GetLights()
        {
            return mLightList;
        }

        public IList<RevitMesh> GetMesh()
        {
            return mMeshList;
        }

        /// <summary>
        /// Keys are material names. In combined mode ExportMaterials looks up mesh matId values
        /// here with the indexer, so a matId that has no entry throws KeyNotFoundException.
        /// </summary>
        public Dictionary<String, RevitMaterial> GetMatDict()
        {
            return mMaterialDict;
        }

        /// <summary>
        /// Light assets keyed by name. ExportLights sends each of them, with IES path substitution,
        /// before any light instance.
        /// </summary>
        public Dictionary<String, Asset> GetLightDict()
        {
            return mLightDict;
        }

        /// <summary>
        /// Extract Asset's properties and send them into Exchange
        /// </summary>
        /// <param name="todoAsset"></param>
        private void ExtractAssetProps(Asset todoAsset, String assetName, Boolean isLight)
        {
            // Any exception while extracting or sending is caught and logged with the asset name.
            // One bad asset therefore stops only its own remaining sub-assets, and the export
            // continues.
            try
            {
                String iesPath = String.Empty;
                if (isLight)
                {
                    // For lights, the IES profile is resolved once, before enumeration, and reused
                    // for every lightProfileFileName property met below. An empty string comes
                    // back when no profile can be found or written.
                    iesPath = ExtractCachedIesFile(todoAsset);
                }
                // The extractor may yield several RevitAssets; each one is created, filled and
                // sent as a separate asset.
                IEnumerable<AssetPropertyExtractor.RevitAsset> revitAssetEnumerable = new AssetPropertyExtractor(todoAsset, assetName);
                foreach (AssetPropertyExtractor.RevitAsset revitAsset in revitAssetEnumerable)
                {
                    IntPtr pAsset = Util.IEDB_CreateAsset(revitAsset.name);

                    foreach (AssetPropertyExtractor.Property assetProperty in revitAsset.properties)
                    {
                        String propName = assetProperty.name;
                        String propValue = assetProperty.value;

                        // The original profile file name is replaced by the local path from
                        // ExtractCachedIesFile, which may be empty.
                        if (isLight && propName.Equals("lightProfileFileName"))
                        {
                            propValue = iesPath;
                        }
                        Util.IEDB_Asset_AddProperty(pAsset, propName, propValue, assetProperty.isConnected, assetProperty.connectedAssetId);
                    }

                    // The definition id and modified flag are set after all properties are added
                    // and before the asset is sent.
                    Util.IEDB_SetAsset_DefinitionID(pAsset, revitAsset.definitionId, revitAsset.isModified);
                    Util.IEDB_SendAsset(Config.CommChannel, pAsset);
                }
            }
            catch (Exception ex)
            {
                Util.Log(String.Format("Caught exception when parsing material: {0} ", assetName));
                Util.Log(ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends one asset per name in filterList, looked up in mMaterialDict. The stage is
        /// reported even when filterList is null and nothing follows.
        /// </summary>
        private void ExportMaterials(IList<String> filterList)
        {
            Util.ReportProgressStage(Config.CommChannel, Config.Message.Stage_ExportMaterial);
            if (filterList == null)
            {
                return;
            }
            Int32 totalCount = filterList.Count;
            Int32 counter = 0;

            // When importMaterial is 1, the full Revit asset is extracted. Otherwise only a
            // diffuse colour with glossiness and transparency is sent, and a material whose colour
            // is invalid sends nothing at all.
            Boolean exportRevitMat = Config.RevitImportOption.importMaterial == 1 ? true : false;
            
            foreach (String name in filterList)
            {
                // Integer percentage of names handled: the 3rd of 8 gives 300 / 8 = 37. It is
                // computed before the work, so the last item reports 100 before it is sent.
                Util.ReportProgressStatus(Config.CommChannel, mCancellable, ++counter * 100 / totalCount);
                RevitMaterial revitMat = mMaterialDict[name];
                Util.Log(String.Format("Export material - {0}", revitMat.name));
                if (exportRevitMat)
                {
                    ExtractAssetProps(revitMat.asset, revitMat.name, false);
                    continue;
                }
                Color color = revitMat.color;
                if (color.IsValid)
                {
                    IntPtr pAsset = Util.IEDB_CreateAsset(revitMat.name);
                    // Channel bytes 0–255 are scaled to 0–1 floats; a red of 128 becomes about
                    // 0.502.
                    float[] diffuse = { color.Red / 255f, color.Green / 255f, color.Blue / 255f};
                    Util.IEDB_SetAsset_Diffuse(pAsset, diffuse, revitMat.glossiness, revitMat.transparency);
                    Util.IEDB_SendAsset(Config.CommChannel, pAsset);
                }
            }
        }

        /// <summary>
        /// Extract cached ies data and write it to local area
        /// </summary>
        /// <param name="lightAsset"></param>
        /// <returns>Path to the cached ies file</returns>
        private String ExtractCachedIesFile(Asset lightAsset)
        {
            // Resolution order: a missing or empty file name gives an empty result; an existing
            // file of that name under IesFolder is reused as is; otherwise the cached profile text
            // is written to that path, provided cached text exists and the path stays inside
            // IesFolder.
            AssetProperty propFileName = lightAsset["lightProfileFileName"];
            AssetPropertyString val1 = propFileName as AssetPropertyString;

            if (val1 == null || String.IsNullOrEmpty(val1.Value))
            {
                return String.Empty;
            }

            String file1Path = Path.Combine(IesFolder, val1.Value);
            if (File.Exists(file1Path))
            {
                return file1Path;       // If we find the same file on client, then return the local ES ies file path
            }

            AssetProperty propCacheData = lightAsset["lightProfileCacheData"];
            AssetPropertyString val2 = propCacheData as AssetPropertyString;
            if (val2 == null || String.IsNullOrEmpty(val2.Value))
            {
                return String.Empty;
            }

            // The file name comes from the asset and is combined with IesFolder. A name with
            // directory parts or .. segments can resolve elsewhere, and such a path yields an
            // empty result instead of a write.
            if (!IsInsideFolder(file1Path, IesFolder))
            {
                return String.Empty;
            }

            FileStream file2 = new FileStream(file1Path, FileMode.Create);

            // The cached profile string is written in the UTF-16 little-endian byte form produced
            // by Encoding.Unicode, two bytes per character.
            Byte[] byteArray = Encoding.Unicode.GetBytes(val2.Value);
            // val2.Value is non-empty here, so the byte array has at least two bytes and the last
            // index is valid.
            Byte truncatedByte = byteArray[byteArray.Length - 1];

            // We know that the property is truncated by 0 or SUB, just remove it
            if (truncatedByte == 0 || 26 == truncatedByte)          // 26 - ASCII code value for SUB char
            {
                file2.Write(byteArray, 0, byteArray.Length - 1);
            }
            else
            {
                file2.Write(byteArray, 0, byteArray.Length);
            }
            file2.Flush();
            file2.Close();
            return file1Path;
        }

        /// <summary>
        /// Both paths are made absolute, and the folder gets exactly one trailing separator before
        /// an ordinal, case-insensitive prefix test. Example: folder C:\a\b becomes C:\a\b\, so
        /// C:\a\b\x.ies passes, while C:\a\bc\x.ies and C:\a\b\..\x.ies (which resolves to
        /// C:\a\x.ies) fail. Without the appended separator, C:\a\bc would also match.
        /// </summary>
        private static Boolean IsInsideFolder(String path, String folder)
        {
            String fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                + Path.DirectorySeparatorChar;
            String fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Sun settings are processed first because ProcessSunAndSky decides the isArtificialOnly
        /// flag that the exposure control object is created with.
        /// </summary>
        private void ExportDayLight(View3D view)
        {
            Util.ReportProgressStage(Config.CommChannel, Config.Message.Stage_ExportDaylight);

            // Always Process daylight
            Int32 isArtificialOnly = ProcessSunAndSky(view);

            RenderingSettings renderingSettings = view.GetRenderingSettings();
            ProcessExposureControl(renderingSettings, isArtificialOnly);
        }

        /// <summary>
        /// Builds one list of sun properties in degrees and calendar terms. It sends the list as a
        /// SunStudy helper when importBIM is 1 and as a sun-and-sky asset when importSunAndSky is
        /// 1. Returns 1, unless the sun-and-sky branch finds an exterior or interior sun lighting
        /// source, in which case it returns 0.
        /// </summary>
        private Int32 ProcessSunAndSky(View3D view)
        {
            Int32 isArtificialOnly = 1;

            SunAndShadowSettings sunSettings = view.SunAndShadowSettings;
            // 1 when the sun mode is Lighting, 0 for any other SunAndShadowType.
            Int32 useAltitudeAzimuth = sunSettings.SunAndShadowType == SunAndShadowType.Lighting ? 1 : 0;
            // The project position angle at the internal origin, in radians. It is subtracted from
            // view-relative azimuths and also written out as north_offset_from_x.
            Double northOffset = view.Document.ActiveProjectLocation.GetProjectPosition(XYZ.Zero).Angle;

            Double revitAltitude = sunSettings.Altitude;
            Double revitAzimuth = sunSettings.Azimuth;
            if (sunSettings.RelativeToView)
            {
                // Transform to a view vector
                Transform transform = Transform.CreateRotation(view.UpDirection, -revitAzimuth);
                // Relative mode: the view direction is swung about the view's up axis by the
                // negative azimuth, then tilted by the altitude about the horizontal axis
                // perpendicular to it, which gives a model-space direction.
                XYZ directionInView = transform.OfVector(view.ViewDirection);

                // Now transform to a plane by the Altitude
                transform = Transform.CreateRotation(view.UpDirection.CrossProduct(directionInView), revitAltitude);
                // Normalizing makes the angle measurements below depend only on direction. The
                // azimuth is then measured from -Y around +Z and corrected by northOffset.
                XYZ direction = (transform.OfVector(directionInView)).Normalize();

                // Then calculate the angle from Download to YAxis, to transform the relative value to absolute
                revitAzimuth = direction.AngleOnPlaneTo(XYZ.BasisY.Negate(), XYZ.BasisZ) - northOffset;
                // AngleTo returns 0 to π, so the result lies between -π/2 and π/2 and grows as the
                // direction points further down. A horizontal vector gives 0, one 30° below
                // horizontal gives 120° - 90° = 30°, and straight down gives 90°.
                revitAltitude = direction.AngleTo(XYZ.BasisZ) - Math.PI / 2;
            }

            DateTime time = sunSettings.StartDateAndTime;
            // DateTime.ToLocalTime converts to the time zone of the machine running the export.
            // Year, Month, Day and Time therefore follow that zone, while sunSettings.TimeZone is
            // sent on its own.
            DateTime localTime = time.ToLocalTime();
            // Fractional hour: 14:30:36 gives 14 + 0.5 + 0.01 = 14.51.
            Single localHour =  localTime.Hour + localTime.Minute / 60f + localTime.Second / 3600f;
            Int32 isUsingDST = sunSettings.UsesDST ? 1 : 0;
            
            IList<Property> valueList = new List<Property>();
            valueList.Add(new Property("use_altitude_azimuth", useAltitudeAzimuth.ToString()));
            // Radians are divided by DEG2RAD to get degrees and then shifted by -90, so a
            // northOffset of 0 gives -90.
            valueList.Add(new Property("north_offset_from_x",
                ((northOffset / ConstDefinition.DEG2RAD) - 90).ToString()));
            valueList.Add(new Property("Altitude", (revitAltitude / ConstDefinition.DEG2RAD).ToString()));
            valueList.Add(new Property("Azimuth", (revitAzimuth / ConstDefinition.DEG2RAD).ToString()));
            valueList.Add(new Property("Latitude", (sunSettings.Latitude / ConstDefinition.DEG2RAD).ToString()));
            valueList.Add(new Property("Longitude", (sunSettings.Longitude / ConstDefinition.DEG2RAD).ToString()));
            // TimeZone is passed through unconverted, unlike the angles above.
            valueList.Add(new Property("TimeZoneOffset", sunSettings.TimeZone.ToString()));
            valueList.Add(new Property("Year", localTime.Year.ToString()));
            valueList.Add(new Property("Month", localTime.Month.ToString()));
            valueList.Add(new Property("Day", localTime.Day.ToString()));
            valueList.Add(new Property("Time", localHour.ToString()));
            valueList.Add(new Property("DST", isUsingDST.ToString()));
            
            // Export as BIM data
            if (1 == Config.RevitImportOption.importBIM)
            {
                // Each property becomes a "name = value" line through FormatParameter, and the
                // lines are concatenated into one buffer.
                String sunStudy = String.Empty;
                foreach (Property prop in valueList)
                {
                    sunStudy += FormatParameter(prop.name, prop.value);
                }
                IntPtr pSunStudy = Util.IEDB_CreateHelper("SunStudy");
                Util.IEDB_Helper_AddParamBuffer(pSunStudy, sunStudy);
                Util.IEDB_SendHelper(Config.CommChannel, pSunStudy);
            }

            // Export Sun as Sun and Sky
            if (1 == Config.RevitImportOption.importSunAndSky)
            {
                RenderingSettings renderingSettings = view.GetRenderingSettings();

                Int32 isNeedSkyEvironment = 1;

                /* In this senario, we can not correctly processing Sunlight in phton
                 * so turn off the illumination and the background sky
                 */
                if (renderingSettings.LightingSource == LightingSource.ExteriorSun ||
                    renderingSettings.LightingSource == LightingSource.InteriorSun)
                {
                    // This is the only place isArtificialOnly drops to 0. It is returned to
                    // ExportDayLight and also sent as illuminationOn below.
                    isArtificialOnly = 0;
                    isNeedSkyEvironment = 0;
                }
                // Determine which sun&sky environment will be create
                String matName;
                // Each BackgroundStyle maps to a fixed asset name that also serves as the
                // definition id. Any style not listed reuses the CustomImage name but turns the
                // background off.
                switch (renderingSettings.BackgroundStyle)
                {
                    case BackgroundStyle.BothImage:
                        matName = "SunAndSky-003";
                        break;
                    case BackgroundStyle.AdvancedSky:
                        matName = "SunAndSky-002";
                        break;
                    case BackgroundStyle.Transparent:
                        matName = "SunAndSky-005";
                        break;
                    case BackgroundStyle.CustomImage:
                        matName = "SunAndSky-004";
                        break;
                    case BackgroundStyle.Image:
                        matName = "SunAndSky-001";
                        break;
                    default:
                        matName = "SunAndSky-004";
                        isNeedSkyEvironment = 0;
                        break;
                }
                
                IntPtr pSunAndSky = Util.IEDB_CreateAsset(matName);
                // The definition id equals the asset name, and the modified flag is 1.
                Util.IEDB_SetAsset_DefinitionID(pSunAndSky, matName, 1);
                foreach (Property val in valueList)
                {
                    Util.IEDB_Asset_AddProperty(pSunAndSky, val.name, val.value, 0, String.Empty);
                }
                // The 0/1 flags decided above go out as illuminationOn and backgroundOn, after all
                // the shared sun properties.
                Util.IEDB_Asset_AddProperty(pSunAndSky, "illuminationOn", isArtificialOnly.ToString(), 0, String.Empty);
                Util.IEDB_Asset_AddProperty(pSunAndSky, "backgroundOn", isNeedSkyEvironment.ToString(), 0, String.Empty);
                Util.IEDB_SendAsset(Config.CommChannel, pSunAndSky);
            }
            return isArtificialOnly;

        }

        /// <summary>
        /// Sends a daylight object only when importSunAndSky is non-zero. It carries the exposure
        /// settings and the isArtificialOnly flag from ProcessSunAndSky.
        /// </summary>
        private void ProcessExposureControl(RenderingSettings renderingSettings, Int32 isArtificialOnly)
        {
            // Exporting exposure control to photon
            if (Config.RevitImportOption.importSunAndSky == 0)
            {
                return;
            }

            // Fallback values used when reading the settings fails. midToneVal is never read from
            // Revit and always stays 1.
            Single exposureVal = 8f;
            Single highlightVal = 0.25f;
            Single midToneVal = 1f;
            Single shadowsVal = 0.2f;
            Single saturationVal = 1f;
            Single whitePointVal = 6500f;

            RenderingImageExposureSettings exposureSettings = renderingSettings.GetRenderingImageExposureSettings();
            // The reads happen in sequence, so an InternalException part way through keeps the
            // values already read and the defaults for the rest. The exception is swallowed, and
            // the object is still sent.
            try
            {
                exposureVal = (Single)exposureSettings.ExposureValue;
                highlightVal = (Single)exposureSettings.Highlights;
                shadowsVal = (Single)exposureSettings.Shadows;
                saturationVal = (Single)exposureSettings.Saturation;
                whitePointVal = (Single)exposureSettings.WhitePoint;
            }
            catch (InternalException)
            {
            }

            IntPtr pLightEnv = Util.IEDB_CreateDayLight(isArtificialOnly);
            Util.IEDB_DayLight_SetExposureControl(pLightEnv, exposureVal, highlightVal, midToneVal, shadowsVal, saturationVal, whitePointVal); 
            Util.IEDB_SendDayLight(Config.CommChannel, pLightEnv);
        }

        private void ExportLights()
        {
            if (Config.RevitImportOption.importLight == 0)
            {
                return;
            }

            Util.ReportProgressStage(Config.CommChannel, Config.Message.Stage_ExportLight);
            // One progress range spans the light assets and then the light instances. With 3
            // assets and 5 lights, the first instance reports 4 * 100 / 8 = 50.
            Int32 totalCount = mLightDict.Count + mLightList.Count;
            Int32 counter = 0;

            foreach (KeyValuePair<String, Asset> item in mLightDict)
            {
                Util.ReportProgressStatus(Config.CommChannel, mCancellable, ++counter * 100 / totalCount);
                ExtractAssetProps(item.Value, item.Key.ToString(), true);
            }

            foreach (RevitLight revitLight in mLightList)
            {
                Util.Log(String.Format("Export light - {0}", revitLight.name));
                Util.ReportProgressStatus(Config.CommChannel, mCancellable, ++counter * 100 / totalCount);
                // The light transform is converted by Util.ConvertMatrix and passed with the name
                // and referringName in one create call; each light is sent immediately.
                IntPtr pLight = Util.IEDB_CreateLight(revitLight.name, revitLight.referringName, Util.ConvertMatrix(revitLight.transform));
                Util.IEDB_SendLight(Config.CommChannel, pLight);
            }
        }

        private void ExportRPCs()
        {
            if (Config.RevitImportOption.importRPC == 0)
            {
                return;
            }

            Util.ReportProgressStage(Config.CommChannel, Config.Message.Stage_ExportRPC);
            Int32 totalCount = mRPCList.Count;
            Int32 counter = 0;

            foreach (RevitRPC revitRPC in mRPCList)
            {
                Util.Log(String.Format("Export RPC - {0}", revitRPC.name));
                Util.ReportProgressStatus(Config.CommChannel, mCancellable, ++counter * 100 / totalCount);
                IntPtr pRPC = Util.IEDB_CreateRPC(revitRPC.name, revitRPC.referringName, Util.ConvertMatrix(revitRPC.transform));
                // rpcParamBuff gathers "name = value" lines. The RPC's own properties are always
                // included, while asset properties are appended only when importBIM is 1.
                String rpcParamBuff = String.Empty;
                foreach (Property property in revitRPC.properties)
                {
                    rpcParamBuff += FormatParameter(property.name, property.value);
                }

                foreach (AssetPropertyExtractor.RevitAsset revitAsset in new AssetPropertyExtractor(revitRPC.asset, revitRPC.name))
                {
                    foreach (AssetPropertyExtractor.Property rpcAssetProp in revitAsset.properties)
                    {
                        String propName = rpcAssetProp.name;
                        String propValue = rpcAssetProp.value;
                        // RPCTypeId goes to the type id setter instead of the name:value parameter
                        // list, but it still enters the BIM buffer like any other property.
                        if (propName.Equals("RPCTypeId"))
                        {
                            Util.IEDB_RPC_SetTypeId(pRPC, propValue);
                        }
                        else
                        {
                            Util.IEDB_RPC_AddParam(pRPC, String.Format("{0}:{1}", propName, propValue));
                        }

                        // Export BIM Data to RPC
                        if (1 == Config.RevitImportOption.importBIM)
                        {
                            rpcParamBuff += FormatParameter(propName, propValue);
                        }
                    }
                }
                // The buffer is attached after all asset properties have been handled and may be
                // empty when nothing qualified.
                Util.IEDB_RPC_AddParamBuffer(pRPC, rpcParamBuff);

                Util.IEDB_SendRPC(Config.CommChannel, pRPC);
            }
        }

        private void ExportRooms()
        {
            // Rooms are exported only as BIM helpers, so the whole stage is skipped when importBIM
            // is 0.
            if (Config.RevitImportOption.importBIM == 0)
            {
                return;
            }

            Util.ReportProgressStage(Config.CommChannel, Config.Message.Stage_ExportRoomInfo);
            Int32 totalCount = mRoomList.Count;
            Int32 counter = 0;

            foreach (Room revitRoom in mRoomList)
            {
                // Helper names combine the room name and element id, as in Kitchen[1234], so rooms
                // that share a name stay distinct.
                String helpName = String.Format("{0}[{1}]", revitRoom.Name, revitRoom.Id);
                Util.Log(String.Format("Export room - {0}", helpName));
                Util.ReportProgressStatus(Config.CommChannel, mCancellable, ++counter * 100 / totalCount);
                IntPtr pRoom = Util.IEDB_CreateHelper(helpName);
                String roomBIMData = String.Empty;
                roomBIMData += FormatParameter("id", revitRoom.Id.ToString());
                // Rooms whose location is not a point get no Location line.
                LocationPoint localPoint = revitRoom.Location as LocationPoint;
                if (localPoint != null)
                {
                    roomBIMData += FormatParameter("Location", 
                        String.Format("({0},{1},{2})", localPoint.Point.X, localPoint.Point.Y, localPoint.Point.Z));
                }

                foreach (Parameter param in revitRoom.Parameters)
                {
                    String name = param.Definition.Name;
                    // A value that comes back null or empty is dropped by FormatParameter, so that
                    // parameter does not appear in the buffer.
                    String value = GetParameterValue(param);

                    roomBIMData += FormatParameter(name, value);
                }

                // Each boundary segment is written as {(x1,y1,z1)-(x2,y2,z2)}; followed by the
                // next, so a square room gives four entries. Loops are concatenated in order, and
                // where one loop ends and the next begins is not marked.
                IList<IList<BoundarySegment>> boundaries = revitRoom.GetBoundarySegments(new SpatialElementBoundaryOptions());
                if (boundaries != null)
                {
                    String curves = String.Empty;
                    foreach (IList<BoundarySegment> segmentLoop in boundaries)
                    {
                        foreach (BoundarySegment loop in segmentLoop)
                        {
                            XYZ pt1 = loop.GetCurve().GetEndPoint(0);
                            curves += ("{(" + pt1.X + "," + pt1.Y  +"," + pt1.Z  +")");
                            XYZ pt2 = loop.GetCurve().GetEndPoint(1);
                            curves += ("-(" + pt2.X + "," + pt2.Y + "," + pt2.Z + ")};");
                        }
                    }
                    // When no segments were found, the string is empty and FormatParameter leaves
                    // out the Curves line.
                    roomBIMData += FormatParameter("Curves", curves);
                }
                
                Util.IEDB_Helper_AddParamBuffer(pRoom, roomBIMData);
                Util.IEDB_SendHelper(Config.CommChannel, pRoom);
                
            }
        }

        /// <summary>
        /// Rooms are the only helper type sent from here.
        /// </summary>
        private void ExportHelpers()
        {
            ExportRooms();
        }

        private void ExportViews()
        {
            if (Config.RevitImportOption.importCamera == 0)
            {
                return;
            }

            Util.ReportProgressStage(Config.CommChannel, Config.Message.Stage_ExportCamera);
            Int32 totalCount = mViewList.Count;
            Int32 counter = 0;

            foreach (RevitView revitView in mViewList)
            {
                Util.Log(String.Format("Export view - {0}", revitView.name));
                Util.ReportProgressStatus(Config.CommChannel, mCancellable, ++counter * 100 / totalCount);
                // The view transform is passed as is, unlike lights and RPCs, whose transforms go
                // through Util.ConvertMatrix.
                IntPtr pCamera = Util.IEDB_CreateCamera(revitView.name, revitView.transform);

                Util.IEDB_Camera_SetProps(pCamera, revitView.isPespective,
                    revitView.targetDist, revitView.nearDist, revitView.farDist, revitView.fov);

                Util.IEDB_SendCamera(Config.CommChannel, pCamera);
            }
        }

        /// <summary>
        /// Apply points offset to may be combined meshes.
        /// </summary>
        /// <param name="todoElemList"></param>
        /// <param name="todoMeshList"></param>
        /// <returns>CombinedDatas.</returns>
        private IList<CombinedData> TransformMesh(IList<RevitElement> todoElemList, IList<RevitMesh> todoMeshList)
        {
            // Returns null when either list is null, which ExportGeometryWithCombined treats as
            // nothing to export. Otherwise, every mesh whose geoId matches one of an element's
            // geometries is cloned, its points are moved by that geometry's transform, and it is
            // wrapped with the element's category and family names.
            if (todoElemList == null || todoMeshList == null)
            {
                return null;
            }
            Util.ReportProgressStage(Config.CommChannel, Config.Message.Stage_TransformMesh);
            IList<CombinedData> combinedDataList = new List<CombinedData>();

            Int32 ElementCount = mElementList.Count;
            Int32 counter = 0;
            foreach (RevitElement pElement in todoElemList)
            {
                Util.ReportProgressStatus(Config.CommChannel, mCancellable, ++counter * 100 / ElementCount);
                // Each geometry scans the whole mesh list for a matching geoId, so the cost grows
                // with elements times meshes.
                foreach (RevitGeometry geometry in pElement.geometries)
                {
                    //Get all its submeshes
                    IEnumerable<RevitMesh> subMeshList = from RevitMesh in todoMeshList
                                                         where RevitMesh.geoId == geometry.id
                                                         select RevitMesh;
                    //Apply transform to each point of meshes and save them to the combined list
                    foreach (RevitMesh mesh in subMeshList)
                    {
                        RevitMesh combinedMesh = (RevitMesh)mesh.Clone();
                        // vertexArray is flat: point i starts at i * ConstDefinition.Dimension,
                        // and its x, y and z are read from the next three slots.
                        for (Int32 i = 0; i < mesh.numberOfPoints; i++)
                        {
                            Double[] newPointArray = Util.TransformPoint(
                                new Double[] { mesh.vertexArray[i * ConstDefinition.Dimension],
                                               mesh.vertexArray[i * ConstDefinition.Dimension + 1],
                                               mesh.vertexArray[i * ConstDefinition.Dimension + 2] },
                                geometry.transform);
                            combinedMesh.vertexArray[i * ConstDefinition.Dimension] = newPointArray[0];
                            combinedMesh.vertexArray[i * ConstDefinition.Dimension + 1] = newPointArray[1];
                            combinedMesh.vertexArray[i * ConstDefinition.Dimension + 2] = newPointArray[2];
                        }
                        // Attach the element information to its meshes
                        CombinedData combinedData = new CombinedData();
                        combinedData.category = pElement.category;
                        combinedData.familyName = pElement.familyName;
                        combinedData.familyType = pElement.familyType;
                        combinedData.polymesh = combinedMesh;
                        combinedDataList.Add(combinedData);
                    }
                }
            }
            return combinedDataList;
        }

        /// <summary>
        /// Get Bounding Box for all points
        /// Computer the model center and record the originOffset 
        /// </summary>
        /// <param name="meshList"></param>
        private GeometryCoordinate AjustCoordinate(IList<RevitMesh> meshList)
        {
            // Finds the bounding-box center of every point in meshList and returns it negated,
            // together with a transform that translates by the center itself. Example: min (0,0,0)
            // and max (10,4,2) give center (-5,-2,-1) and an offset_trans origin of (5,2,1).
            BoundingBox boundingBox = new BoundingBox();
            foreach (RevitMesh mesh in meshList)
            {
                boundingBox.IncludePoints(mesh.vertexArray, mesh.numberOfPoints);
            }

            // center is handed to Util.ToFloatArray for the vertices, while offset_trans goes into
            // the sub-geometry matrix, so the two carry opposite translations of the same amount.
            Double[] center = new Double[ConstDefinition.Dimension];
            for (Int32 i = 0; i < ConstDefinition.Dimension; i++)
            {
                center[i] = boundingBox.min[i] + boundingBox.max[i];
                center[i] *= 0.5;
                center[i] = -center[i];
            }

            // origin_offset is a separate array holding the same values. FillGeometryData stores
            // it in mInstanceIdList and later rebuilds offset_trans from it.
            Double[] originalOffset = { center[0], center[1], center[2] };
            Transform offsetTrans = Transform.Identity;
            offsetTrans.Origin = offsetTrans.Origin - new XYZ(center[0], center[1], center[2]);
            GeometryCoordinate geomCoord;
            geomCoord.center = center;
            geomCoord.origin_offset = originalOffset;
            geomCoord.offset_trans = offsetTrans;
            return geomCoord;
        }

        /// <summary>
        /// Appends one sub-geometry to pGeometry for the element and sends mesh data only the first
        /// time a geometry id is seen. With a single geometry, that geometry's id and transform are
        /// used and its meshes are sent untransformed. With several, the element id and an identity
        /// transform are used, and each mesh is baked into element space with its own geometry's
        /// transform. Elements without geometries add nothing.
        /// </summary>
        private void FillGeometryData(IntPtr pGeometry, RevitElement element)
        {
            //Fill Geometry with meshdata
            if (element.geometries.Count() == 0)
            {
                return;
            }

            // needTrans is true for two or more geometries; the zero case has already returned.
            Boolean needTrans = element.geometries.Count() != 1;

            //If there is only one RevitGeometry in this element, 
            //just transform points with its transform. 
            RevitGeometry subGeometry = element.geometries.First();
            //Otherwise, must transform points to local space
            if (needTrans)
            {
                subGeometry = new RevitGeometry();
                subGeometry.id = element.id;
                subGeometry.name = element.name;
                subGeometry.transform = Transform.Identity;
            }

            String geometryId = subGeometry.id;

            // Need to find the RPC Family's Id and check if we have exported this mesh
            if (mInstanceIdList.ContainsKey(geometryId))
            {
                // A repeated geometry id reuses mesh data that was already sent. Subtracting the
                // stored origin_offset (the negated center) from the origin rebuilds the same
                // offset_trans as on the first export.
                Double[] offset = new Double[3];
                mInstanceIdList.TryGetValue(geometryId, out offset);
                Transform offsetTrans = Transform.Identity;
                offsetTrans.Origin = offsetTrans.Origin - new XYZ(offset[0], offset[1], offset[2]);
                // In a Revit transform product the right-hand transform applies first, so points
                // are shifted by the offset and then by the geometry transform.
                Util.IEDB_AppendSubGeometry(pGeometry, geometryId, subGeometry.name, String.Empty,
                    Util.ConvertMatrix(subGeometry.transform * offsetTrans));
                return;
            }
            

            //Otherwise, process these meshes
            IList<RevitMesh> todoMeshList = new List<RevitMesh>();
            //Combine meshes that have the same materialID inside a element
            foreach (RevitGeometry pSubGeometry in element.geometries)
            {
                // Meshes are matched to sub-geometries by geoId, and the same scan over mMeshList
                // runs once per sub-geometry.
                IEnumerable<RevitMesh> combList = from RevitMesh in mMeshList
                                                  where RevitMesh.geoId == pSubGeometry.id
                                                  select RevitMesh;
                foreach (RevitMesh pCombine in combList)
                {
                    if (needTrans)
                    {
                        RevitMesh tempMesh = (RevitMesh)pCombine.Clone();
                        //Apply transform to these meshes' points
                        for (Int32 i = 0; i < pCombine.numberOfPoints; i++)
                        {
                            Double[] newPointArray = Util.TransformPoint(
                                new Double[] { pCombine.vertexArray[i * ConstDefinition.Dimension],
                                               pCombine.vertexArray[i * ConstDefinition.Dimension + 1],
                                               pCombine.vertexArray[i * ConstDefinition.Dimension + 2] },
                                pSubGeometry.transform);
                            tempMesh.vertexArray[i * ConstDefinition.Dimension] = newPointArray[0];
                            tempMesh.vertexArray[i * ConstDefinition.Dimension + 1] = newPointArray[1];
                            tempMesh.vertexArray[i * ConstDefinition.Dimension + 2] = newPointArray[2];
                            // Re-tagging the copies with the element id ties the baked meshes to
                            // the merged sub-geometry rather than to their source geometry.
                            tempMesh.geoId = subGeometry.id;
                        }
                        todoMeshList.Add(tempMesh);
                    }
                    else
                    {
                        todoMeshList.Add(pCombine);
                    }
                }
            }

            // Always send geometry data
            if (todoMeshList.Count() > 0)
            {
                // Mesh data is named by geometryId, the same key later passed to
                // IEDB_AppendSubGeometry and recorded in mInstanceIdList.
                IntPtr pMeshData = Util.IEDB_CreateMeshData(geometryId);

                // Centering is computed over all meshes of this geometry together, so they share
                // one offset.
                GeometryCoordinate geometryCoordinate = AjustCoordinate(todoMeshList);

                foreach (RevitMesh pMesh in todoMeshList)
                {
                    Util.IEDB_AppendMeshData(pMeshData,
                    Util.ToFloatArray(pMesh.vertexArray, pMesh.numberOfPoints, geometryCoordinate.center), pMesh.numberOfPoints,
                    pMesh.faceIdxArray, pMesh.numberOfFacet,
                    pMesh.normalxArray, pMesh.numberOfNormals, pMesh.normalFaceIndex,
                    pMesh.uvArray, pMesh.numberOfUVs, pMesh.uvFaceIndex,
                    pMesh.matId);
                }
                Util.IEDB_SendMeshData(Config.CommChannel, pMeshData);
                Util.IEDB_AppendSubGeometry(pGeometry, geometryId, subGeometry.name, String.Empty,
                    Util.ConvertMatrix(subGeometry.transform * geometryCoordinate.offset_trans));
                // The early return above means the id is new here, so Add cannot hit a duplicate
                // key. If no meshes matched, nothing is recorded and no sub-geometry is appended.
                mInstanceIdList.Add(geometryId, geometryCoordinate.origin_offset);
            }
        }

        /// <summary>
        /// Produces one CRLF-terminated line such as "Width = 2.5\r\n". A null or empty value
        /// yields an empty string, so the parameter is dropped; an empty name is still written.
        /// </summary>
        private String FormatParameter(String name, String value)
        {
            if (String.IsNullOrEmpty(value))
            {
                return String.Empty;
            }
            return String.Format("{0} = {1}\r\n", name, value);
        }

        /// <summary>
        /// Concatenates the element's precomputed name/value properties; a null element gives an
        /// empty string.
        /// </summary>
        private String AddPlusParamerterToGeometry(RevitElement element)
        {
            String rtnBuffer = String.Empty;
            if (element != null)
            {
                //Add the Location Information into the geometry
                foreach (Property value in element.properties)
                {
                    rtnBuffer += FormatParameter(value.name, value.value);
                }
            }
            return rtnBuffer;
        }

        /// <summary>
        /// Double, String and ElementId parameters use the display string from AsValueString.
        /// Integers of YesNo type become False for 0 and True for any other value, and other
        /// integers use the display string. Any other storage type reports the fixed text
        /// "Unexposed parameter.".
        /// </summary>
        private String GetParameterValue(Parameter param)
        {
            String rtnValue;
            switch (param.StorageType)
            {
                case StorageType.Double:
                case StorageType.String:
                case StorageType.ElementId:
                    {
                        rtnValue = param.AsValueString();
                        break;
                    }
                case StorageType.Integer:
                    {
                        if (ParameterType.YesNo == param.Definition.ParameterType)
                        {
                            rtnValue = (param.AsInteger() == 0) ? "False" : "True";
                        }
                        else
                        {
                            rtnValue = param.AsValueString();
                        }
                        break;
                    }
                default:
                    {
                        rtnValue = "Unexposed parameter.";
                        break;
                    }
            }
            return rtnValue;
        }

        /// <summary>
        /// Writes instance parameters first, then type parameters, skipping any whose name was
        /// already written, compared in upper case. So an instance parameter Mark hides a type
        /// parameter named MARK. Parameters without a definition are skipped.
        /// </summary>
        private String AddParameterToGeometry(RevitElement element)
        {
            String rtnBuffer = String.Empty;
            if (element != null)
            {
                //Add the Location Information into the geometry
                foreach (Parameter value in element.instanceProps)
                {
                    if (value.Definition == null)
                    {
                        continue;
                    }
                    String paramName = value.Definition.Name;
                    if (false == paramNameList.Contains(paramName.ToUpper()))
                    {
                        String strValue = GetParameterValue(value);
                        rtnBuffer += FormatParameter(paramName, strValue);
                        paramNameList.Add(paramName.ToUpper());
                    }


                }

                foreach (Parameter value in element.typeProps)
                {
                    if (value.Definition == null)
                    {
                        continue;
                    }
                    String paramName = value.Definition.Name;
                    if (false == paramNameList.Contains(paramName.ToUpper()))
                    {
                        String strValue = GetParameterValue(value);
                        rtnBuffer += FormatParameter(paramName, strValue);
                        paramNameList.Add(paramName.ToUpper());
                    }
                }

                // Clearing here keeps the de-duplication per element; without it, names from one
                // element would suppress the same names on the next.
                paramNameList.Clear();
            }
            return rtnBuffer;
        }

        /// <summary>
        /// Exports every material in mMaterialDict, then one instance and one geometry object per
        /// element, both keyed by the element id. The geometry object is sent before the instance.
        /// The instance carries the element's properties followed by its de-duplicated instance and
        /// type parameters.
        /// </summary>
        private void ExportGeometryWithNoCombined()
        {
            IList<String> matList = new List<String>(mMaterialDict.Keys);
            ExportMaterials(matList);

            Util.ReportProgressStage(Config.CommChannel, Config.Message.Stage_ExportGeometry);
            Int32 totalCount = mElementList.Count;
            Int32 counter = 0;
            foreach (RevitElement revitElement in mElementList)
            {
                Util.Log(String.Format("Export element - {0}", revitElement.name));
                Util.ReportProgressStatus(Config.CommChannel, mCancellable, ++counter * 100 / totalCount);
                String nameId = revitElement.id;
                // The instance gets an identity matrix; placement is carried by the sub-geometry
                // transform set in FillGeometryData.
                IntPtr pInstance = Util.IEDB_CreateInstance(revitElement.name,
                    Util.ConvertMatrix(Transform.Identity), nameId, String.Empty);
                IntPtr pGeometry = Util.IEDB_CreateGeomObject(nameId);

                FillGeometryData(pGeometry, revitElement);

                // Sent even when FillGeometryData appended nothing, as for an element without
                // geometries.
                Util.IEDB_SendGeomObject(Config.CommChannel, pGeometry);

                //Add Parameter to Geometry
                String parameterValue = AddPlusParamerterToGeometry(revitElement);

                parameterValue += AddParameterToGeometry(revitElement);

                Util.IEDB_Instance_AddParamBuffer(pInstance, parameterValue);
                Util.IEDB_SendInstance(Config.CommChannel, pInstance);
            }
            return;
        }

        /// <summary>
        /// Chooses the group names to combine by: category names, family type names, every material
        /// key, or, for AsOneObject, a single name from the Revit file name (C:\models\tower.rvt
        /// gives tower.rvt). Any other option returns null.
        /// </summary>
        private IList<String> GetFilterList()
        {
            IList<String> filterList = null;
            switch (mCombineOption)
            {
                case Config.CombineOption.ByCategory:
                    filterList = mCategoryList;
                    break;
                case Config.CombineOption.ByFamilyType:
                    filterList = mFamilyList;
                    break;
                case Config.CombineOption.ByMaterial:
                    // A fresh copy of the keys, so later changes to this list leave mMaterialDict
                    // untouched.
                    filterList = new List<String>(mMaterialDict.Keys);
                    break;
                case Config.CombineOption.AsOneObject:
                    filterList = new List<String>();
                    filterList.Add(Path.GetFileName(Config.RevitFileName));
                    break;
            }
            return filterList;
        }

        /// <summary>
        /// Sends the names over the channel as a filter list and gets back a pointer to one Int32
        /// per name, in the same order; names whose value is 1 are kept. Example: Walls, Doors,
        /// Roofs with 1, 0, 1 yields Walls and Roofs. An empty input returns null without any round
        /// trip.
        /// </summary>
        private IList<String> GetSelectFilterList(IList<String> filterList)
        {
            if (filterList.Count == 0)
            {
                return null;
            }

            IList<String> newFilterList = new List<String>();

            IntPtr pFilterData = Util.IEDB_CreateRevitImportFilters();

            foreach (String name in filterList)
            {
                Util.IEDB_AddFilterItem(pFilterData, name);
            }

            IntPtr pFilterValue = Util.IEDB_SendRevitImportFilters(Config.CommChannel, pFilterData);

            Int32[] filterValue = new Int32[filterList.Count];
            // Marshal.Copy reads exactly filterList.Count integers from the returned pointer, so
            // the reply must hold at least that many.
            Marshal.Copy(pFilterValue, filterValue, 0, filterList.Count);

            Int32 i = 0;
            foreach (String name in filterList)
            {
                if (1 == filterValue[i++])
                {
                    newFilterList.Add(name);
                }
            }

            // User does not select an filed and return
            if (newFilterList.Count == 0)
            {
                // An empty selection marks the whole export as cancelled through Config.Cancelled;
                // the empty list is still returned.
                Config.Cancelled = true;
            }
            return newFilterList;
        }

        /// <summary>
        /// Keeps the elements whose category or family type is among the selected names. It returns
        /// null for any other combine option and for an empty name list.
        /// </summary>
        private IList<RevitElement> GetFilterElementList(IList<String> filterList)
        {
            if (filterList.Count == 0)
            {
                return null;
            }

            IList<RevitElement> todoElemList = null;
            if (Config.CombineOption.ByCategory == mCombineOption)
            {
                todoElemList = mElementList.Where(RevitElement => filterList.Contains(RevitElement.category)).ToList();
            }
            else if (Config.CombineOption.ByFamilyType == mCombineOption)
            {
                todoElemList = mElementList.Where(RevitElement => filterList.Contains(RevitElement.familyType)).ToList();
            }
            return todoElemList;
        }

        private IList<RevitMesh> GetFilterMeshList(IList<String> filterList)
        {
            // Keeps meshes whose material id was selected. This serves the ByMaterial option,
            // where all elements stay in play and only the mesh list is narrowed.
            return mMeshList.Where(RevitMesh => filterList.Contains(RevitMesh.matId)).ToList();
        }

        /// <summary>
        /// Returns the first combined entry for the group name under category or family type
        /// grouping, and null under material or single-object grouping. First would throw if
        /// nothing matched, but the caller asks only after finding meshes with the same predicate.
        /// </summary>
        private CombinedData GetCombinedPlusInfo(IList<CombinedData> combinedDataList, String queryStr)
        {
            CombinedData rtnValue = null;
            switch (mCombineOption)
            {
                case Config.CombineOption.ByCategory:
                    rtnValue = combinedDataList.Where(CombinedData => CombinedData.category == queryStr).First<CombinedData>();
                    break;
                case Config.CombineOption.ByFamilyType:
                    rtnValue = combinedDataList.Where(CombinedData => CombinedData.familyType == queryStr).First<CombinedData>();
                    break;
            }
            return rtnValue;
        }

        /// <summary>
        /// Builds three labelled lines for category, family and type. A null input, as under
        /// material or single-object grouping, gives an empty result, and the caller then adds no
        /// buffer.
        /// </summary>
        private String AddParameterToCombinedGeometry(CombinedData combineData)
        {
            String rtnValue = String.Empty;
            if (combineData != null)
            {
                rtnValue += FormatParameter("Category Name", combineData.category);
                rtnValue += FormatParameter("Family Name", combineData.familyName);
                rtnValue += FormatParameter("Type Name", combineData.familyType);
            }
            return rtnValue;
        }

        /// <summary>
        /// Collects the meshes of one group: by category, by family type, or by the mesh's material
        /// id; for AsOneObject it takes every mesh regardless of the name. Any other option returns
        /// null.
        /// </summary>
        private IList<RevitMesh> GetFilterMeshList(IList<CombinedData> combinedDataList, String queryStr)
        {
            IList<RevitMesh> rtnValue = null;
            switch (mCombineOption)
            {
                case Config.CombineOption.ByCategory:
                    rtnValue = combinedDataList.Where(CombinedData => CombinedData.category == queryStr).Select(CombinedData => CombinedData.polymesh).ToList();
                    break;
                case Config.CombineOption.ByFamilyType:
                    rtnValue = combinedDataList.Where(CombinedData => CombinedData.familyType == queryStr).Select(CombinedData => CombinedData.polymesh).ToList();
                    break;
                case Config.CombineOption.ByMaterial:
                    rtnValue = combinedDataList.Where(CombinedData => CombinedData.polymesh.matId == queryStr).Select(CombinedData => CombinedData.polymesh).ToList();
                    break;
                case Config.CombineOption.AsOneObject:
                    rtnValue = combinedDataList.Select(CombinedData => CombinedData.polymesh).ToList();
                    break;
            }
            return rtnValue;
        }

        /// <summary>
        /// Picks the group names and lets the user choose among them (except for AsOneObject), then
        /// narrows the elements or meshes. Next it bakes geometry transforms through TransformMesh
        /// and exports the materials in use. Finally it sends one merged instance, geometry object
        /// and mesh data set per selected group.
        /// </summary>
        private void ExportGeometryWithCombined()
        {
            IList<String> todoFilterList = GetFilterList();
            // These defaults are used as they are for AsOneObject: all elements, all meshes and
            // the file-name list.
            IList<RevitElement> todoElemList = mElementList;
            IList<String> todoFilterList1 = todoFilterList;
            IList<RevitMesh> todoMeshList = mMeshList;
            //If it is combined by Category or Family Type, firstly get the element list
            if (Config.CombineOption.ByCategory == mCombineOption ||
                Config.CombineOption.ByFamilyType == mCombineOption)
            {
                todoFilterList1 = GetSelectFilterList(todoFilterList);
                // Filtering works on elements here, so every mesh of a kept element follows it
                // into TransformMesh.
                todoElemList = GetFilterElementList(todoFilterList1);
            }
            //otherwise get the mesh list just filter the mesh the has different tex name
            else if (Config.CombineOption.ByMaterial == mCombineOption)
            {
                todoFilterList1 = GetSelectFilterList(todoFilterList);
                // For material grouping, the elements stay whole and the mesh list is narrowed
                // instead.
                todoMeshList = GetFilterMeshList(todoFilterList1);
            }
            IList<CombinedData> combinedDataList = TransformMesh(todoElemList, todoMeshList);
            if (combinedDataList == null)
            {
                return;
            }
            // Only materials actually used by the combined meshes are exported, except for
            // AsOneObject, which exports every material.
            if (Config.CombineOption.AsOneObject != mCombineOption)
            {
                //All the mesh below to mCombinedList will be export as a Mesh, which should be related to a Material
                IEnumerable<String> combinedMatList = combinedDataList.Select(CombinedData => CombinedData.polymesh.matId).Distinct();
                ExportMaterials(combinedMatList.ToList());
            }
            else
            {
                IList<String> matList = new List<String>(mMaterialDict.Keys);
                ExportMaterials(matList);
            }
            //Export properties for each mesh list with the same filter condition
            //Such as the same Material, or the same Category or the same Family Type.
            //Also export element's geometries
            Int32 totalCount = combinedDataList.Count;
            Int32 counter = 0;
            Util.ReportProgressStage(Config.CommChannel, Config.Message.Stage_ExportGeometry);
            //Filter the element list
            if (todoFilterList1 == null)
            {
                return;
            }
            foreach (String name in todoFilterList1)
            {
                String nameId = name;
                Util.Log(String.Format("Export combined element - {0}", nameId));
                // The group's instance, geometry object and mesh data all use the group name as
                // their id.
                IntPtr pInstance = Util.IEDB_CreateInstance(nameId, Util.ConvertMatrix(Transform.Identity), nameId, String.Empty);
                IntPtr pGeometry = Util.IEDB_CreateGeomObject(nameId);

                IntPtr pMeshData = Util.IEDB_CreateMeshData(nameId);

                IList<RevitMesh> filterMeshList = GetFilterMeshList(combinedDataList, name);

                //Just export non empty geometry
                if (filterMeshList.Count() != 0)
                {
                    // Each group is centered on its own bounding box. The sub-geometry gets only
                    // the offset transform, since TransformMesh has already baked the points into
                    // model space.
                    GeometryCoordinate geometryCoordinate = AjustCoordinate(filterMeshList);

                    foreach (RevitMesh mesh in filterMeshList)
                    {
                        // Progress counts meshes across all groups against the total number of
                        // combined entries, so the 10th mesh of 40 reports 25.
                        Util.ReportProgressStatus(Config.CommChannel, mCancellable, ++counter * 100 / totalCount);

                        Util.IEDB_AppendMeshData(pMeshData,
                        Util.ToFloatArray(mesh.vertexArray, mesh.numberOfPoints, geometryCoordinate.center), mesh.numberOfPoints,
                        mesh.faceIdxArray, mesh.numberOfFacet,
                        mesh.normalxArray, mesh.numberOfNormals, mesh.normalFaceIndex,
                        mesh.uvArray, mesh.numberOfUVs, mesh.uvFaceIndex,
                        mesh.matId);
                    }

                    Util.IEDB_SendMeshData(Config.CommChannel, pMeshData);

                    Util.IEDB_AppendSubGeometry(pGeometry, nameId, nameId, String.Empty,
                        Util.ConvertMatrix(geometryCoordinate.offset_trans));
                    Util.IEDB_SendGeomObject(Config.CommChannel, pGeometry);

                    CombinedData combinedDatum = GetCombinedPlusInfo(combinedDataList, name);

                    String combinedParameter = AddParameterToCombinedGeometry(combinedDatum);

                    if (!String.IsNullOrEmpty(combinedParameter))
                    {
                        Util.IEDB_Instance_AddParamBuffer(pInstance, combinedParameter);
                    }

                    // Groups with no meshes send neither a geometry object nor an instance,
                    // although handles for both were created above.
                    Util.IEDB_SendInstance(Config.CommChannel, pInstance);
                }
            }
            return;
        }

        /// <summary>
        /// Runs the stages in a fixed order. Materials are sent inside the geometry stage, ahead of
        /// the meshes that name them, and each later stage checks its own import flag. The view
        /// supplies the sun, rendering and exposure settings.
        /// </summary>
        public void SendToMax(View3D view)
        {
            if ((Int32)mCombineOption == 0)
            {
                ExportGeometryWithNoCombined();
            }
            else
            {
                ExportGeometryWithCombined();
            }

            ExportLights();

            ExportRPCs();

            ExportViews();

            ExportDayLight(view);

            ExportHelpers();
        }

        /// <summary>
        /// Result of AjustCoordinate: center and origin_offset hold the same negated bounding-box
        /// center in separate arrays, and offset_trans translates by the opposite amount.
        /// </summary>
        private struct GeometryCoordinate
        {
            public Double[] center;
            public Double[] origin_offset;
            public Transform offset_trans;
        }
    }
}
