// Stand-in for the building-design host's API: the custom export walk (CustomExporter, IExportContext
// and its nodes). Written from the calls of RevitConverter; not the host's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum RenderNodeAction { Proceed, Skip }

    public enum DistributionOfNormals { AtEachPoint, OnePerFace, OnEachFacet }

    public class PolymeshFacet
    {
        public PolymeshFacet(int v1, int v2, int v3) { V1 = v1; V2 = v2; V3 = v3; }
        public int V1 { get; }
        public int V2 { get; }
        public int V3 { get; }
    }

    public class PolymeshTopology
    {
        private readonly IList<XYZ> points;
        private readonly IList<PolymeshFacet> facets;
        private readonly IList<XYZ> normals;
        private readonly IList<UV> uvs;

        /// <summary>Normals and UVs are given one per point.</summary>
        public PolymeshTopology(IList<XYZ> points, IList<PolymeshFacet> facets, IList<XYZ> normals, IList<UV> uvs)
        {
            this.points = points; this.facets = facets; this.normals = normals; this.uvs = uvs;
        }

        public int NumberOfPoints { get { return points.Count; } }
        public int NumberOfFacets { get { return facets.Count; } }
        public int NumberOfNormals { get { return normals.Count; } }
        public int NumberOfUVs { get { return uvs.Count; } }
        /// <summary>
        /// This stub fixes the value at AtEachPoint, so normals always come one per point; in Revit
        /// the distribution follows the mesh and may also be OnePerFace or OnEachFacet.
        /// </summary>
        public DistributionOfNormals DistributionOfNormals { get { return DistributionOfNormals.AtEachPoint; } }
        public IList<XYZ> GetPoints() { return points; }
        public IList<PolymeshFacet> GetFacets() { return facets; }
        public IList<XYZ> GetNormals() { return normals; }
        public IList<UV> GetUVs() { return uvs; }
    }

    public abstract class RenderNode
    {
        public string NodeName { get; internal set; }
    }

    public class CameraInfo
    {
        internal CameraInfo() { }
        public bool IsPerspective { get; internal set; }
        public double HorizontalExtent { get; internal set; }
        public double VerticalExtent { get; internal set; }
        public double TargetDistance { get; internal set; }
    }

    public class ViewNode : RenderNode
    {
        internal ViewNode(View3D view)
        {
            NodeName = view.Name;
            ViewId = view.Id;
            var extent = 2 * view.TargetDistance * Math.Tan(view.FieldOfView / 2);
            cameraInfo = new CameraInfo { IsPerspective = view.IsPerspective, HorizontalExtent = extent, VerticalExtent = extent * 0.75, TargetDistance = view.TargetDistance };
        }
        private readonly CameraInfo cameraInfo;
        public ElementId ViewId { get; }
        /// <summary>How finely the walk tessellates the view's geometry; the context may set it.</summary>
        public int LevelOfDetail { get; set; }
        public CameraInfo GetCameraInfo() { return cameraInfo; }
    }

    public class InstanceNode : RenderNode
    {
        private readonly Transform transform;
        internal InstanceNode(string name, Transform transform) { NodeName = name; this.transform = transform; }
        public Transform GetTransform() { return transform; }
    }

    public class MaterialNode : RenderNode
    {
        internal MaterialNode(ElementId materialId, Material material)
        {
            MaterialId = materialId;
            NodeName = material?.Name;
            Color = material?.Color ?? new Color(128, 128, 128);
            Transparency = (material?.Transparency ?? 0) / 100.0;
            Glossiness = material?.Shininess ?? 0;
        }
        public ElementId MaterialId { get; }
        public Color Color { get; }
        /// <summary>0 to 1.</summary>
        public double Transparency { get; }
        public int Glossiness { get; }
        /// <summary>
        /// This stub always gives false; in Revit it is true when the node's appearance has been
        /// overridden.
        /// </summary>
        public bool HasOverriddenAppearance { get { return false; } }
    }

    public class LightNode : RenderNode
    {
        private readonly Transform transform;
        internal LightNode(LightElement light, Transform transform) { NodeName = light.Name; SymbolId = light.Id; this.transform = transform; }
        public ElementId SymbolId { get; }
        public Transform GetTransform() { return transform; }
    }

    public class RPCNode : RenderNode
    {
        private readonly Visual.Asset asset;
        private readonly Transform transform;
        internal RPCNode(RPCElement rpc) { NodeName = rpc.Name; asset = rpc.RPCAsset; transform = rpc.Placement; }
        public Visual.Asset GetAsset() { return asset; }
        public Transform GetTransform() { return transform; }
    }

    /// <summary>
    /// Revit's interface also has OnFaceBegin, OnFaceEnd, OnLinkBegin and OnLinkEnd, so this stub's
    /// walk never reports faces or linked models.
    /// </summary>
    public interface IExportContext
    {
        bool Start();
        void Finish();
        bool IsCanceled();
        RenderNodeAction OnViewBegin(ViewNode node);
        void OnViewEnd(ElementId elementId);
        RenderNodeAction OnElementBegin(ElementId elementId);
        void OnElementEnd(ElementId elementId);
        RenderNodeAction OnInstanceBegin(InstanceNode node);
        void OnInstanceEnd(InstanceNode node);
        void OnMaterial(MaterialNode node);
        void OnPolymesh(PolymeshTopology node);
        void OnLight(LightNode node);
        void OnRPC(RPCNode node);
    }

    /// <summary>Walks the elements visible in a 3D view and reports them to the context, and its progress to the application.</summary>
    public class CustomExporter : IDisposable
    {
        private readonly Document document;
        private IExportContext context;

        public CustomExporter(Document document, IExportContext context)
        {
            this.document = document;
            this.context = context;
        }

        /// <summary>
        /// This stub's Export never reads the flag; in Revit it decides whether an error raised in
        /// a context callback ends the export.
        /// </summary>
        public bool ShouldStopOnError { get; set; } = true;

        public void Export(View3D view)
        {
            if (context == null)
                throw new Exceptions.InvalidOperationException("The exporter has been disposed.");
            if (!context.Start())
                return;
            var elements = new FilteredElementCollector(document, view.Id).ToElements();
            var application = document.Application;
            application?.Report(Events.ProgressStage.Started, 0, 0);
            application?.Report(Events.ProgressStage.RangeChanged, 0, elements.Count);
            try
            {
                var viewNode = new ViewNode(view);
                if (context.OnViewBegin(viewNode) == RenderNodeAction.Proceed)
                {
                    // This console line is the stub's own and Revit's exporter writes nothing
                    // there; the level of detail set by the context is only printed here, not used
                    // to tessellate.
                    Console.WriteLine("Engine: view '{0}' walked at level of detail {1}", view.Name, viewNode.LevelOfDetail);
                    for (int i = 0; i < elements.Count; i++)
                    {
                        var element = elements[i];
                        application?.Report(Events.ProgressStage.PositionChanged, i + 1, elements.Count);
                        if (context.IsCanceled())
                            break;
                        if (element.Geometry.Count == 0 && !(element is LightElement) && !(element is RPCElement))
                            continue;
                        if (context.OnElementBegin(element.Id) == RenderNodeAction.Proceed)
                        {
                            foreach (var part in element.Geometry)
                            {
                                var instance = new InstanceNode(element.Name, part.Transform);
                                if (context.OnInstanceBegin(instance) == RenderNodeAction.Proceed)
                                {
                                    context.OnMaterial(new MaterialNode(part.MaterialId, document.GetElement(part.MaterialId) as Material));
                                    context.OnPolymesh(part.Mesh);
                                }
                                context.OnInstanceEnd(instance);
                            }
                            var light = element as LightElement;
                            if (light != null)
                                context.OnLight(new LightNode(light, light.Placement));
                            var rpc = element as RPCElement;
                            if (rpc != null)
                                context.OnRPC(new RPCNode(rpc));
                        }
                        context.OnElementEnd(element.Id);
                    }
                }
                context.OnViewEnd(view.Id);
            }
            finally
            {
                context.Finish();
                application?.Report(Events.ProgressStage.Finished, elements.Count, elements.Count);
            }
        }

        public void Dispose() { context = null; }
    }
}
