/*
 * Walks the engine's export callbacks in order and keeps three pieces of state between them: a
 * stack of composed instance transforms, the element being visited and the material last set.
 * Start seeds the stack with the identity. Each OnInstanceBegin/End pair pushes and pops a
 * transform. OnMaterial sets the material that the following OnPolymesh calls tag their meshes
 * with. OnElementEnd either sends the gathered meshes at once or buffers them for combining.
 * Finish must come last: it sends the buffered RPC content and then builds and sends the combined
 * groups.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Revit_converter;

namespace RevitConverter
{
    /// <summary>
    /// The export context the engine walks over a 3D view: it turns elements, instances, polymeshes,
    /// materials, lights, RPC content and views into RevitElement/RevitMesh/material data and sends them to
    /// the host through the bridge, one object per element or, with a combine mode, one per combined group.
    /// </summary>
    public class MaxExportContext : IExportContext
    {
        /// <summary>
        /// Settings read by every callback; fields left unset keep their defaults, so everything is
        /// off and the scale factor is 1.
        /// </summary>
        public class ExporterOptions
        {
            public bool ExportGeometry;
            public bool ExportBIM;
            public bool ExportLights;
            public bool ExportRPCs;
            public bool ExportMaterials;
            public bool ExportCameras;
            public bool ImportFullScene;
            /// <summary>
            /// May be null, in which case nothing is skipped and the category and family lists are
            /// not filtered.
            /// </summary>
            public GeometryBlackList BlackList;
            public Config.CombineOption CombineMode;
            /// <summary>
            /// Only used by Finish to put the combined objects in the expected order; null keeps
            /// the order in which groups were first met.
            /// </summary>
            public IDictionary<string, HashSet<RevitElement>> ExpectedCombinedObjectsCompositions;
            public int DetailLevel;
            public float Revit2MaxScaleFactor = 1;
            public string IesFolder;
        }

        /// <summary> What the user left out of the combined objects </summary>
        public class GeometryBlackList
        {
            public HashSet<string> Categories = new HashSet<string>();
            public HashSet<string> FamilyTypes = new HashSet<string>();
            public HashSet<string> Materials = new HashSet<string>();
        }

        private readonly Document document;
        private readonly ExporterOptions options;
        /// <summary>
        /// Top is the placement of the geometry now being visited; Start puts the identity at the
        /// bottom so Peek works outside any instance.
        /// </summary>
        private readonly Stack<Transform> transforms = new Stack<Transform>();
        /// <summary>
        /// Integer ids of views whose camera was already sent, so a view visited twice yields one
        /// camera.
        /// </summary>
        private readonly HashSet<int> exportedViews = new HashSet<int>();
        /// <summary>
        /// Elements and meshes buffered across the whole export when a combine mode is set; Finish
        /// consumes them and clears them.
        /// </summary>
        private readonly List<RevitElement> combineElements = new List<RevitElement>();
        private readonly List<RevitMesh> combineMeshes = new List<RevitMesh>();
        /// <summary>
        /// Meshes of the current element only, cleared at each OnElementBegin.
        /// </summary>
        private readonly List<RevitMesh> elementMeshes = new List<RevitMesh>();
        private readonly List<RevitRPC> rpcs = new List<RevitRPC>();
        /// <summary>
        /// Filled only when BIM is on, for uncombined objects and lights; the caller reads it
        /// through BimQueries.
        /// </summary>
        private readonly List<Tuple<string, RevitElement>> bimQueries = new List<Tuple<string, RevitElement>>();
        private readonly HashSet<string> categories = new HashSet<string>();
        private readonly HashSet<string> families = new HashSet<string>();
        /// <summary>
        /// Null outside an element; OnPolymesh, OnRPC and OnLight rely on this to ignore nodes that
        /// belong to no element.
        /// </summary>
        private RevitElement currentElement;
        /// <summary>
        /// Name of the last material node, or "Default" when the node has no material element; it
        /// labels the meshes that follow.
        /// </summary>
        private string currentMaterial;

        public MaxExportContext(Document document, ExporterOptions options)
        {
            this.document = document;
            this.options = options;
            CombinedObjectCompositions = new Dictionary<string, HashSet<RevitElement>>();
            Materials = new Dictionary<string, RevitMaterial>();
        }

        /// <summary> Combined object name → the elements in it </summary>
        public IDictionary<string, HashSet<RevitElement>> CombinedObjectCompositions { get; }
        /// <summary> Materials met, by name </summary>
        public IDictionary<string, RevitMaterial> Materials { get; }
        /// <summary> Host object name and element whose BIM data is to be sent </summary>
        public IEnumerable<Tuple<string, RevitElement>> BimQueries { get { return bimQueries; } }

        /// <summary> Categories of the elements with geometry, sorted; without the black-listed ones unless asked </summary>
        public IList<string> GetCategories(bool includeBlackListed)
        {
            // A category is kept when the caller asks for black-listed entries, when there is no
            // black list, or when the list does not hold it; ordinal sorting makes the order
            // independent of culture.
            return categories.Where(c => includeBlackListed || options.BlackList == null || !options.BlackList.Categories.Contains(c))
                .OrderBy(c => c, StringComparer.Ordinal).ToList();
        }

        /// <summary> Family types of the elements with geometry, sorted; without the black-listed ones unless asked </summary>
        public IList<string> GetFamilies(bool includeBlackListed)
        {
            return families.Where(f => includeBlackListed || options.BlackList == null || !options.BlackList.FamilyTypes.Contains(f))
                .OrderBy(f => f, StringComparer.Ordinal).ToList();
        }

        /// <summary> The element's BIM text: its identity, then its properties and parameters </summary>
        public static string ExtractElementMetadata(RevitElement element)
        {
            var sb = new System.Text.StringBuilder();
            // The five identity lines come first in fixed order, then stored properties, instance
            // parameters and type parameters, each as one "name = value" line.
            sb.Append(Util.FormatParameter("Element Id", element.id));
            sb.Append(Util.FormatParameter("Name", element.name));
            sb.Append(Util.FormatParameter("Category Name", element.category));
            sb.Append(Util.FormatParameter("Family Name", element.familyName));
            sb.Append(Util.FormatParameter("Type Name", element.familyType));
            foreach (var p in element.properties)
                sb.Append(Util.FormatParameter(p.name, p.value));
            foreach (var p in element.instanceProps)
                sb.Append(Util.FormatParameter(p.Definition.Name, p.AsValueString()));
            foreach (var p in element.typeProps)
                sb.Append(Util.FormatParameter(p.Definition.Name, p.AsValueString()));
            return sb.ToString();
        }

        public bool Start()
        {
            // Clearing first lets the same context be started again without transforms left over
            // from an earlier run.
            transforms.Clear();
            transforms.Push(Transform.Identity);
            return true;
        }

        public void Finish()
        {
            // RPC content is sent whatever the combine mode, so it goes out even when the return
            // below skips the combining.
            ExportRPCs();
            if (options.CombineMode == Config.CombineOption.None || !options.ExportGeometry)
                return;

            // The combine data is built from every element and mesh buffered by OnElementEnd.
            var combinedData = CombineHelper.BuildCombineData(combineElements, combineMeshes);
            var names = CombinedObjectCompositions.Keys.ToList();
            if (options.ExpectedCombinedObjectsCompositions != null)
                names = options.ExpectedCombinedObjectsCompositions.Keys.Where(names.Contains).Concat(names.Except(options.ExpectedCombinedObjectsCompositions.Keys)).ToList();

            foreach (var name in names)
            {
                var meshes = CombinedMeshes(combinedData, name);
                // A group can come out empty, for instance when its material filter matches none
                // of the owner's meshes; such groups produce no host object.
                if (meshes == null || meshes.Count == 0)
                    continue;
                SendMesh(name, meshes);
                // Combined BIM text is only built when grouping is by category or by family type
                // alone; other modes send geometry without BIM.
                if (options.ExportBIM && (options.CombineMode == Config.CombineOption.ByCategory || options.CombineMode == Config.CombineOption.ByFamilyType))
                {
                    var info = CombineHelper.GetCombinedPlusInfo(combinedData, name, options.CombineMode);
                    MaxBridge.Instance.QueueBim(Util.IEDB_CreateBimData(name, CombineHelper.ExtractCombinedObjectMetadata(info)));
                }
            }
            // The buffers are only cleared when combining ran; with the early return they stay as
            // they are.
            combineElements.Clear();
            combineMeshes.Clear();
        }

        /// <summary>
        /// Sends the RPC content met: its type id and "name:value" parameters from the asset, and as BIM
        /// text its properties and, with BIM on, the asset's values.
        /// </summary>
        private void ExportRPCs()
        {
            if (rpcs.Count == 0)
                return;
            MaxBridge.Instance.QueueReportProgressStage(Config.Message.Stage_ExportRPC);
            foreach (var rpc in rpcs)
            {
                Util.Log("Export RPC - " + rpc.name);
                var item = Util.IEDB_CreateRPC(rpc.name, rpc.referringName, Util.ConvertMatrix(rpc.transform));
                // Element properties always go into the BIM buffer; asset values are added below
                // only when BIM is on.
                var paramBuffer = string.Concat(rpc.properties.Select(p => Util.FormatParameter(p.name, p.value)));
                foreach (var p in rpc.asset?.Properties ?? new List<Property>())
                {
                    // The type id is set through its own call instead of being a "name:value"
                    // parameter.
                    if (p.name == "RPCTypeId")
                        Util.IEDB_RPC_SetTypeId(item, p.value);
                    else
                        Util.IEDB_RPC_AddParam(item, p.name + ":" + p.value);
                    if (options.ExportBIM)
                        paramBuffer += Util.FormatParameter(p.name, p.value);
                }
                Util.IEDB_RPC_AddParamBuffer(item, paramBuffer);
                MaxBridge.Instance.QueueObject(item);
            }
            rpcs.Clear();
        }

        private IList<RevitMesh> CombinedMeshes(IList<CombinedData> combinedData, string name)
        {
            switch (options.CombineMode)
            {
                case Config.CombineOption.ByCategoryMaterial:
                case Config.CombineOption.ByFamilyMaterial:
                    // Every member of a group shares its category or family type, so the first
                    // member gives the owner part of the name.
                    var group = CombinedObjectCompositions[name].First();
                    var owner = options.CombineMode == Config.CombineOption.ByCategoryMaterial ? group.category : group.familyType;
                    // The owner and its "_" are cut off to leave the material. Example: owner
                    // "Walls" and name "Walls_Concrete" give Substring(6) = "Concrete".
                    var material = name.Substring(owner.Length + 1);
                    var mode = options.CombineMode == Config.CombineOption.ByCategoryMaterial ? Config.CombineOption.ByCategory : Config.CombineOption.ByFamilyType;
                    var ofOwner = CombineHelper.GetTransformedMeshList(combinedData, owner, mode);
                    // The owner's whole mesh list is fetched under the plain category or family
                    // mode and then filtered down to this material.
                    return ofOwner.Where(m => m.MatId == material).ToList();
                default:
                    return CombineHelper.GetTransformedMeshList(combinedData, name, options.CombineMode);
            }
        }

        public bool IsCanceled()
        {
            return Config.Cancelled;
        }

        public RenderNodeAction OnViewBegin(ViewNode node)
        {
            // Set before the view is walked so the engine tessellates at the configured detail
            // level.
            node.LevelOfDetail = options.DetailLevel;
            var view = document.GetElement(node.ViewId) as View3D;
            // The camera is only sent for 3D views, and HashSet.Add returns false for a view id
            // already seen.
            if (options.ExportCameras && view != null && exportedViews.Add(view.Id.IntegerValue))
            {
                var orientation = view.GetOrientation();
                var camera = node.GetCameraInfo();
                var s = options.Revit2MaxScaleFactor;
                var item = IEDB.Exchange.CreateObject("camera");
                IEDB.Exchange.SetValue(item, "name", view.Name);
                IEDB.Exchange.SetValue(item, "perspective", camera.IsPerspective ? "1" : "0");
                // Horizontal field of view in radians. Example: extent 2 and target distance 1
                // give 2·atan(1) = π/2, sent as "1.570796".
                IEDB.Exchange.SetValue(item, "fov", Number(2 * Math.Atan(camera.HorizontalExtent / (2 * camera.TargetDistance))));
                IEDB.Exchange.SetValue(item, "eye", Numbers(orientation.EyePosition.Multiply(s)));
                // The target lies on the forward direction at the target distance from the eye and
                // is scaled like the eye; the up vector is a direction and is not scaled.
                IEDB.Exchange.SetValue(item, "target", Numbers(orientation.EyePosition.Add(orientation.ForwardDirection.Multiply(camera.TargetDistance)).Multiply(s)));
                IEDB.Exchange.SetValue(item, "up", Numbers(orientation.UpDirection));
                MaxBridge.Instance.QueueObject(item);
            }
            return RenderNodeAction.Proceed;
        }

        public void OnViewEnd(ElementId elementId)
        {
        }

        public RenderNodeAction OnElementBegin(ElementId elementId)
        {
            var element = document.GetElement(elementId);
            var type = document.GetElement(element.GetTypeId()) as ElementType;
            // Built before the black-list test, so even a skipped element becomes currentElement.
            currentElement = new RevitElement
            {
                id = elementId.IntegerValue.ToString(CultureInfo.InvariantCulture),
                name = element.Name,
                category = element.Category?.Name ?? "",
                familyName = type?.FamilyName ?? "",
                familyType = type == null ? "" : type.FamilyName + ": " + type.Name,
            };
            foreach (var p in element.Parameters)
                currentElement.instanceProps.Insert(p);
            if (type != null)
                foreach (var p in type.Parameters)
                    currentElement.typeProps.Insert(p);
            elementMeshes.Clear();

            var blackList = options.BlackList;
            // Categories and family types are filtered here for the whole element; materials are
            // filtered per mesh in OnPolymesh.
            if (blackList != null && (blackList.Categories.Contains(currentElement.category) || blackList.FamilyTypes.Contains(currentElement.familyType)))
                return RenderNodeAction.Skip;
            return RenderNodeAction.Proceed;
        }

        public void OnElementEnd(ElementId elementId)
        {
            var element = currentElement;
            // Cleared first so that nodes after the element ends are not attributed to it.
            currentElement = null;
            // An element only gets hasGeometry from OnPolymesh, so one whose meshes were all
            // filtered out is not listed or sent.
            if (element == null || !element.hasGeometry)
                return;

            categories.Add(element.category);
            families.Add(element.familyType);
            // Example: element "Basic Wall" with id 1234 becomes "Basic Wall [1234]".
            var objectName = element.name + " [" + element.id + "]";

            if (options.CombineMode == Config.CombineOption.None)
            {
                if (options.ExportGeometry)
                {
                    var meshes = elementMeshes.Select(m =>
                    {
                        // Each mesh finds its geometry by GeoId, which OnPolymesh gave both. A
                        // negative determinant means the placement mirrors, so the winding is
                        // reversed to keep faces pointing outwards.
                        var placement = element.geometries.First(g => g.id == m.GeoId).transform;
                        return Util.TransformMesh(m, placement, placement.Determinant < 0);
                    }).ToList();
                    SendMesh(objectName, meshes);
                }
            }
            else
            {
                combineElements.Add(element);
                // Meshes are buffered untransformed, each keeping the geometry id that links it to
                // its placement in the element.
                combineMeshes.AddRange(elementMeshes);
                foreach (var mesh in elementMeshes)
                {
                    // Membership is recorded per mesh, so an element with two materials joins two
                    // groups in the material modes.
                    var name = CombinedObjectName(element, mesh.MatId);
                    if (!CombinedObjectCompositions.TryGetValue(name, out var members))
                        CombinedObjectCompositions[name] = members = new HashSet<RevitElement>();
                    members.Add(element);
                }
            }

            // Combined objects get their BIM text in Finish instead of through these queries.
            if (options.ExportBIM && options.CombineMode == Config.CombineOption.None)
                bimQueries.Add(Tuple.Create(objectName, element));
        }

        private string CombinedObjectName(RevitElement element, string material)
        {
            switch (options.CombineMode)
            {
                case Config.CombineOption.ByCategory: return element.category;
                case Config.CombineOption.ByFamilyType: return element.familyType;
                case Config.CombineOption.ByMaterial: return material;
                case Config.CombineOption.ByCategoryMaterial: return element.category + "_" + material;
                case Config.CombineOption.ByFamilyMaterial: return element.familyType + "_" + material;
                // Any other mode puts everything into one object named after the document.
                default: return document.Title;
            }
        }

        public RenderNodeAction OnInstanceBegin(InstanceNode node)
        {
            // The instance transform is composed onto its parent's, so nested instances add up.
            // Example: parent offset (10,0,0) and child offset (0,5,0) place the child's geometry
            // at (10,5,0).
            transforms.Push(transforms.Peek().Multiply(node.GetTransform()));
            return RenderNodeAction.Proceed;
        }

        public void OnInstanceEnd(InstanceNode node)
        {
            // Pops exactly what the matching OnInstanceBegin pushed, keeping the identity at the
            // bottom.
            transforms.Pop();
        }

        public void OnMaterial(MaterialNode node)
        {
            var material = document.GetElement(node.MaterialId) as Material;
            currentMaterial = material?.Name ?? "Default";
            // The first node of a material name defines it; later nodes with the same name only
            // make it current, so each material is sent once.
            if (Materials.ContainsKey(currentMaterial))
                return;

            var revitMaterial = new RevitMaterial
            {
                name = currentMaterial,
                color = node.Color,
                asset = material?.AppearanceAsset == null ? null : new AssetWrapper(material.AppearanceAsset),
                glossiness = node.Glossiness / 128f,
                transparency = (float)node.Transparency,
            };
            Materials[currentMaterial] = revitMaterial;

            // The material is recorded in Materials even when it is not sent.
            if (options.ExportMaterials && options.ExportGeometry)
            {
                var item = IEDB.Exchange.CreateObject("material");
                IEDB.Exchange.SetValue(item, "name", revitMaterial.name);
                IEDB.Exchange.SetValue(item, "color", string.Format("{0} {1} {2}", node.Color.Red, node.Color.Green, node.Color.Blue));
                IEDB.Exchange.SetValue(item, "glossiness", Number(revitMaterial.glossiness));
                IEDB.Exchange.SetValue(item, "transparency", Number(revitMaterial.transparency));
                if (revitMaterial.asset != null)
                {
                    IEDB.Exchange.SetValue(item, "asset", revitMaterial.asset.Name);
                    foreach (var p in revitMaterial.asset.Properties)
                        IEDB.Exchange.SetValue(item, "asset." + p.name, p.value);
                }
                MaxBridge.Instance.QueueObject(item);
            }
        }

        public void OnPolymesh(PolymeshTopology node)
        {
            // Meshes outside an element or with a black-listed material are dropped before they
            // create a geometry, so they do not mark the element as having geometry.
            if (currentElement == null || (options.BlackList != null && options.BlackList.Materials.Contains(currentMaterial)))
                return;

            var geometry = new RevitGeometry
            {
                id = currentElement.id + "_" + currentElement.geometries.Count,
                name = currentElement.name,
                transform = transforms.Peek(),
            };
            currentElement.geometries.Add(geometry);
            currentElement.hasGeometry = true;

            var s = options.Revit2MaxScaleFactor;
            // Points are scaled into host units and flattened to x, y, z triples.
            var vertices = node.GetPoints().SelectMany(p => new[] { p.X * s, p.Y * s, p.Z * s }).ToArray();
            var faces = node.GetFacets().SelectMany(f => new[] { f.V1, f.V2, f.V3 }).ToArray();
            var normals = node.GetNormals().SelectMany(n => new[] { (float)n.X, (float)n.Y, (float)n.Z }).ToArray();
            int[] normalFaces;
            switch (node.DistributionOfNormals)
            {
                case DistributionOfNormals.OnEachFacet:
                    // One normal per facet: facet i uses normal i at all three corners. Example:
                    // facet 2 gives 2, 2, 2.
                    normalFaces = Enumerable.Range(0, node.NumberOfFacets).SelectMany(i => new[] { i, i, i }).ToArray();
                    break;
                case DistributionOfNormals.OnePerFace:
                    // A zeroed array makes every corner use normal 0, the single normal of the
                    // face.
                    normalFaces = new int[faces.Length];
                    break;
                default:
                    // One normal per point, so each corner's normal index equals its vertex index.
                    normalFaces = (int[])faces.Clone();
                    break;
            }
            var uvs = node.GetUVs().SelectMany(uv => new[] { (float)uv.U, (float)uv.V }).ToArray();

            // The placement keeps the host's units: the origin is scaled here, the points above.
            var placement = new Transform(geometry.transform) { Origin = geometry.transform.Origin.Multiply(s) };
            geometry.transform = placement;
            // UVs are per point, so their face indices are a copy of the vertex indices, kept as a
            // separate array from the face list.
            elementMeshes.Add(new RevitMesh(geometry.id, currentMaterial, faces, vertices, normalFaces, uvs, (int[])faces.Clone(), normals));
        }

        public void OnLight(LightNode node)
        {
            if (!options.ExportLights || !options.ExportGeometry)
                return;
            var light = document.GetElement(node.SymbolId) as LightElement;
            if (light == null)
                return;

            // The light's own transform is composed onto the current instance transform, and only
            // the resulting origin is scaled.
            var position = transforms.Peek().Multiply(node.GetTransform()).Origin.Multiply(options.Revit2MaxScaleFactor);
            var item = IEDB.Exchange.CreateObject("light");
            IEDB.Exchange.SetValue(item, "name", light.Name);
            IEDB.Exchange.SetValue(item, "position", Numbers(position));
            IEDB.Exchange.SetValue(item, "color", string.Format("{0} {1} {2}", light.LightColor.Red, light.LightColor.Green, light.LightColor.Blue));
            IEDB.Exchange.SetValue(item, "intensity", Number(light.Intensity));
            if (!string.IsNullOrEmpty(light.PhotometricWeb) && !string.IsNullOrEmpty(options.IesFolder))
            {
                Directory.CreateDirectory(options.IesFolder);
                // Characters not allowed in file names are cut out and the pieces joined with "_".
                // Example: "Spot:A/B" becomes "Spot_A_B.ies". Lights with the same name share one
                // file.
                var iesFile = Path.Combine(options.IesFolder, string.Join("_", light.Name.Split(Path.GetInvalidFileNameChars())) + ".ies");
                File.WriteAllText(iesFile, light.PhotometricWeb);
                IEDB.Exchange.SetValue(item, "ies", iesFile);
            }
            MaxBridge.Instance.QueueObject(item);

            // The light's BIM query is named after the light but carries the enclosing element's
            // data.
            if (options.ExportBIM && currentElement != null)
                bimQueries.Add(Tuple.Create(light.Name + " [" + currentElement.id + "]", currentElement));
        }

        public void OnRPC(RPCNode node)
        {
            if (!options.ExportRPCs || currentElement == null)
                return;
            var placement = transforms.Peek().Multiply(node.GetTransform());
            // RPC content is buffered and only sent from Finish; its instance parameters are
            // captured as name and value pairs now.
            rpcs.Add(new RevitRPC
            {
                name = currentElement.name + " [" + currentElement.id + "]",
                referringName = currentElement.familyType,
                asset = node.GetAsset() == null ? null : new AssetWrapper(node.GetAsset()),
                transform = new Transform(placement) { Origin = placement.Origin.Multiply(options.Revit2MaxScaleFactor) },
                properties = currentElement.instanceProps.Select(p => new Property(p.Definition.Name, p.AsValueString())).ToList(),
            });
        }

        private void SendMesh(string name, IList<RevitMesh> meshes)
        {
            // Each mesh's arrays are written as space-separated text onto one host object named by
            // the caller.
            var item = IEDB.Exchange.CreateObject("mesh");
            IEDB.Exchange.SetValue(item, "name", name);
            foreach (var mesh in meshes)
            {
                IEDB.Exchange.SetValue(item, "material", mesh.MatId);
                IEDB.Exchange.SetValue(item, "vertices", string.Join(" ", mesh.VertexArray.Select(Number)));
                IEDB.Exchange.SetValue(item, "faces", string.Join(" ", mesh.FaceIdxArray));
                IEDB.Exchange.SetValue(item, "normals", string.Join(" ", mesh.NormalArray.Select(n => Number(n))));
                IEDB.Exchange.SetValue(item, "normalFaces", string.Join(" ", mesh.NormalFaceIndex));
                IEDB.Exchange.SetValue(item, "uvs", string.Join(" ", mesh.UvArray.Select(n => Number(n))));
                IEDB.Exchange.SetValue(item, "uvFaces", string.Join(" ", mesh.UvFaceIndex));
            }
            MaxBridge.Instance.QueueObject(item);
        }

        private static string Number(double v)
        {
            // The value is rounded to six decimals and written with the invariant culture, so the
            // decimal point never depends on locale. Example: 0.1234567 becomes "0.123457".
            return Math.Round(v, 6).ToString("R", CultureInfo.InvariantCulture);
        }

        private static string Numbers(XYZ p)
        {
            // Three numbers separated by spaces, in the same form as the mesh arrays.
            return Number(p.X) + " " + Number(p.Y) + " " + Number(p.Z);
        }
    }
}
