using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Autodesk.Geometry3D;
using Autodesk.ViperGeometry3D;
using ViperEngine;
using ViperEngine.Serialization;
using ViperEngine.Util;

namespace GraphEngineExample
{
    /// <summary>
    /// Does the host's part around the graph engine: registers operators and an output node,
    /// saves a compound and a tool that uses it, loads the tool back from its file, compiles and
    /// evaluates it, and packs it. Usage: GraphEngine [folder] (default: a temp folder).
    /// </summary>
    public static class Program
    {
        // The host's output node: what the tool gives back is a mesh.
        private static void MeshOutput(TriMesh mesh)
        {
            throw new NotIntendedTobeCalledException();
        }

        public static int Main(string[] args)
        {
            var folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "GraphEngineExample");
            Directory.CreateDirectory(folder);

            ViperOp.RegisterPrimitiveOperators();
            ViperOp.RegisterTypeAsParameter<float>();
            ViperOp.RegisterStaticMethods(typeof(ViperGeometryOps));
            ViperOp.Register(new ViperOutputBaseOp("Output: mesh", typeof(Program).GetMethod("MeshOutput", BindingFlags.NonPublic | BindingFlags.Static)));
            Console.WriteLine("Operators registered: {0}", ViperContext.GlobalContext.GetAllOps().Count);

            // a compound: twice its input, whatever the input's type
            var x = ViperTestFramework.Input("any", "x");
            var twice = new ViperCompound("example_Twice", ViperTestFramework.Node("Output: compound", ViperTestFramework.Node("Add", x, x)));
            var compoundFile = ViperTestFramework.CompoundSaveToFolder(twice, folder);
            ViperCompound.LoadAndRegisterCompounds(folder, true);
            Console.WriteLine("Compound saved and registered: {0}", compoundFile);

            // a tool: an icosahedron of twice the radius parameter
            var radius = ViperTestFramework.Param("Single", "radius");
            radius.DefaultValue = "1.0";
            var root = ViperTestFramework.Node("Output: mesh", ViperTestFramework.Node("Icosahedron", ViperTestFramework.Node("example_Twice", radius)));
            var toolFile = Path.Combine(folder, "example_Ball" + ViperFileExtensions.Instance.ToolFileExt);
            ViperTestFramework.SaveViperGraph(new ViperGraph(root, root.NodeTree, "example_Ball", Guid.Empty), toolFile);
            Console.WriteLine("Tool saved: {0}", toolFile);

            // load it back as a host would, validate, compile and evaluate
            var gom = new GraphObjectModel();
            GomSerialization.LoadGraphObjectModelFromXElement(gom, new GraphXML(toolFile), ViperContext.GlobalContext);
            var graph = GomUtilities.GomToViperGraph(gom, ViperContext.GlobalContext);
            graph.Validate(false);
            Console.WriteLine("Loaded '{0}' (version {1}), inputs: {2}, uses: {3}", graph.Identifier, graph.Version,
                string.Join(", ", graph.RootNode.GraphInputNodes.Select(n => n.InputName + ":" + n.Op.TypeName)),
                string.Join(", ", graph.Dependencies.Select(d => d.Identifier)));
            var function = Util.MethodToDelegate(ViperCompiler.CompileToMethodInfo(graph, toolFile, true));
            var mesh = (TriMesh)function.DynamicInvoke(new InstanceState(), 1.5f);
            var vertices = ViperGeometryOps.TriMeshOps.MeshVertices(mesh);
            Console.WriteLine("Mesh: {0} faces, {1} vertices, farthest vertex at {2:0.###}",
                ViperGeometryOps.TriMeshOps.FaceCount(mesh), vertices.Count, vertices.Max(v => v.Length()));

            // pack the tool with its compound and read the package back
            var messages = new StringBuilder();
            var packageFile = Path.ChangeExtension(toolFile, ViperFileExtensions.Instance.PackageFileExt);
            if (ViperPackage.CreatePackage(toolFile, packageFile, messages))
            {
                Console.WriteLine(messages);
                return 1;
            }
            var package = new ViperPackage(packageFile, messages);
            Console.WriteLine("Package {0}: valid {1}, tool '{2}', compounds: {3}", packageFile,
                ViperPackage.IsPackageValid(packageFile, messages), package.ToolName,
                string.Join(", ", package.PackageContext.GetAllCompounds().Select(c => c.Identifier)));
            return package.Failed ? 1 : 0;
        }
    }
}
