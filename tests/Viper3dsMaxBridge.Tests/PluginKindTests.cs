/*
 * Builds small Viper graphs and saves each as a tool file in the fixture's temporary folder.
 * Plug-in instances are created from those files, each with its own class id. Every test calls the
 * instance's update or value method with host objects and arguments, then checks the mesh, shape
 * or returned value. A graph that throws during evaluation is either written to trace output,
 * leaving the host object as it was, or rethrown, depending on the plug-in kind. Traced captures
 * that output for the assertions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Autodesk.Max.MaxPlus;
using NUnit.Framework;
using ViperEngine;
using ViperEngine.Util;
using Matrix = Microsoft.Xna.Framework.Matrix;
using Vector3 = Microsoft.Xna.Framework.Vector3;

namespace Viper3dsMaxBridge.Tests
{
    /// <summary>
    /// Each plug-in kind evaluates its tool the way its generated script calls it: CreateInstance,
    /// then UpdateMesh, UpdateShape, GetValue or Execute at a time with the tool's arguments. The
    /// host objects come from the native stand-in stubs/MaxPlusNative.
    /// </summary>
    [TestFixture]
    public class PluginKindTests : TempFolderFixture
    {
        /// <summary>
        /// Each CreateInstance takes the next id after a post-increment. The counter is a fixture
        /// field, so ids keep rising across the fixture's tests.
        /// </summary>
        private uint nextClassId = 0x180000;

        private string Tool(string name, ViperNode root)
        {
            // The file is named from the tool name plus the tool extension, and each saved graph
            // gets a new content Guid.
            var file = Path.Combine(dir, name + ViperFileExtensions.Instance.ToolFileExt);
            SaveViperGraph(new ViperGraph(root, root.NodeTree, name, Guid.NewGuid()), file);
            return file;
        }

        private static ViperInputNode Implicit(string opName, string name)
        {
            // The looked-up op must be an input op; any other op makes this cast throw
            // InvalidCastException.
            return new ViperInputNode((ViperInputBaseOp)ViperContext.GlobalContext.GetOp(opName), name);
        }

        /// <summary>Runs the action with the engine's trace output caught; returns that output.</summary>
        private static string Traced(Action action)
        {
            var text = new StringWriter();
            var listener = new TextWriterTraceListener(text);
            // The listener is added to the global Trace.Listeners and removed in finally, so a
            // throwing action cannot leave it attached for later tests.
            Trace.Listeners.Add(listener);
            try
            {
                action();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            return text.ToString();
        }

        [Test]
        public void MeshPluginsWriteTheHostMeshAndKeepItWhenTheGraphThrows()
        {
            // geometry: an icosahedron with material ids, map channel 3, vertex-data channel 1, a
            // vertex selection and the vertex level
            var ico = Node("Icosahedron", Param("Single", "radius"));
            // Range over the vertex count gives the indices 0..11 for the icosahedron's 12
            // vertices, reused below for per-vertex data and selection.
            var vertexIds = Node("Range", Node("Mesh_Vertex_Count", ico));
            var withIds = Node("SetMaterialIds", ico, Node("Range", Node("FaceCount", ico)));
            var withMap = Node("SetMapChannel", withIds, 3, Node("MeshVertices", ico), Node("MeshIndices", ico));
            var withData = Node("SetPerVertexData", withMap, 1, Node("Multiply", vertexIds, 0.5f));
            var selected = Node("SetVertexSelection", withData, Node("LessThan", vertexIds, 2));
            var geometry = GeometryPluginInstance.CreateInstance(nextClassId++, 1, Tool("Ico", Node("Output: geometry", Node("Mesh_Set_SubObject_Level", selected, 1))), null);
            var hostMesh = Factory.CreateNewMesh();
            Core.SetCurrentTimeContext(7);
            geometry.UpdateMesh(4800, hostMesh, new object[] { 2f });
            Assert.AreEqual(7, Core.GetCurrentTimeContext());
            // The expected values are 12 vertices and 20 faces. Face 19 has material id 19 from
            // the Range over face indices. The sub-object level set as 1 in the graph reads back
            // as 2 from the host mesh.
            Assert.AreEqual(new[] { 12, 20, 19, 2 }, new[] { hostMesh.NumVertices, hostMesh.NumFaces, hostMesh.GetFaceMatID(19), (int)hostMesh.GetSelLevel() });
            // LessThan(vertexIds, 2) selects vertices 0 and 1 only.
            Assert.AreEqual(new[] { true, true, false }, new[] { hostMesh.VertSel().__getitem__(0), hostMesh.VertSel().__getitem__(1), hostMesh.VertSel().__getitem__(2) });
            var v0 = new Vector3(hostMesh.GetVertexFloat(0, 0), hostMesh.GetVertexFloat(0, 1), hostMesh.GetVertexFloat(0, 2));
            // Icosahedron vertices lie on the sphere of the given radius, so vertex 0 has length
            // 2.
            Assert.AreEqual(2f, v0.Length(), 1e-5f);

            // modifier: moves the mesh it is given by its vertex number i; the channels read from
            // the host mesh are written back
            var input = Implicit("Modifier: TriMesh", "mesh");
            var modifier = ModifierPluginInstance.CreateInstance(nextClassId++, 1, Tool("Move", Node("Output: modifier",
                Node("Offset_Mesh", input, Node("Mesh_Vertex", input, Param("Int32", "i"))))), null);
            // The arguments are the host mesh as the implicit "mesh" input and i = 0. Every vertex
            // is offset by vertex 0, so vertex 0 becomes 2 * v0.
            modifier.UpdateMesh(0, hostMesh, new object[] { hostMesh, 0 });
            Assert.AreEqual(2f * v0.X, hostMesh.GetVertexFloat(0, 0), 1e-5f);
            Assert.AreEqual(new[] { 19, 2 }, new[] { hostMesh.GetFaceMatID(19), (int)hostMesh.GetSelLevel() });
            Assert.IsTrue(hostMesh.VertSel().__getitem__(1));
            // Per-vertex data is index * 0.5, so vertex 4 carries 2.
            Assert.AreEqual(2f, hostMesh.GetVChannel(1, 4));
            var map = hostMesh.GetCustomMap(1);
            // The map channel keeps the geometry's 12 vertices and 20 faces and the same face
            // indices. Its vertex 0 is the pre-move position, so its X is v0.X.
            Assert.AreEqual(new[] { 12, 20, hostMesh.GetFaceVertexIndex(19, 2) }, new[] { map.GetNumTextureVertices(), map.GetNumFaces(), map.GetTextureFaceVertexIndex(19, 2) });
            Assert.AreEqual(v0.X, map.GetTextureVertexFloat(0, 0), 1e-5f);

            // a throwing graph is reported and leaves the mesh as it was
            var report = Traced(() => modifier.UpdateMesh(0, hostMesh, new object[] { hostMesh, 99 }));
            StringAssert.Contains("An error occurred in Move", report);
            Assert.AreEqual(2f * v0.X, hostMesh.GetVertexFloat(0, 0), 1e-5f);
        }

        [Test]
        public void ShapePluginWritesTheSplineKnots()
        {
            var count = Param("Int32", "count");
            // With count = 3, the knots are at x = 0, 1.5 and 3, so knot 2 has X = 3.
            var knots = Node("Vector3", Node("Multiply", Node("Range", count), 1.5f), 0f, 0f);
            var plugin = ShapePluginInstance.CreateInstance(nextClassId++, 1, Tool("Line", Node("Output: shape", Node("CreateSplineFromKnots", knots, true))), null);
            // The shape is created over IntPtr.Zero.
            var shape = BezierShape._CreateWrapper(IntPtr.Zero);
            plugin.UpdateShape(0, shape, new object[] { 3 });
            var spline = shape.GetSpline(0);
            Assert.AreEqual(new object[] { 1, 3, true, 3f }, new object[] { shape.GetNumSplines(), spline.KnotCount(), spline.Closed(), spline.GetKnotPoint(2).X });
            Assert.AreEqual(SplineKnot.KnotType.CornerKnot, spline.GetKnotType(1));

            // one knot makes no spline: the error is reported and the shape keeps its spline
            plugin.UpdateShape(0, shape, new object[] { 1 });
            Assert.AreEqual(3, shape.GetSpline(0).KnotCount());
        }

        [Test]
        public void ControllersReturnTheGraphValueAtTheTime()
        {
            var frameTimesRate = Node("Multiply", Node("TicksToFrames", Implicit("Time: Int32", "currentTime")), Param("Single", "rate"));
            var floatController = FloatControllerPlugin.CreateInstance(nextClassId++, 1, Tool("Ramp", Node("Output: Float Controller", frameTimesRate)), null);
            // The first argument feeds the implicit currentTime input: 4800 ticks give 30 frames,
            // and 30 * 0.5 = 15.
            Assert.AreEqual(15f, floatController.GetValue(4800, new object[] { 4800, 0.5f }));

            var color = ColorControllerPlugin.CreateInstance(nextClassId++, 1, Tool("Tint", Node("Output: Color Controller", Param("Color", "c"))), null);
            // The color (1, 0.5, 0) comes back scaled by 255, giving (255, 127.5, 0).
            Assert.AreEqual(new Vector3(255f, 127.5f, 0f), color.GetValue(0, new object[] { new Point3(1f, 0.5f, 0f) }));

            var transform = TransformControllerPlugin.CreateInstance(nextClassId++, 1, Tool("Move", Node("Output: Transform Controller",
                Node("TranslationMatrix", Param("Vector3", "at")))), null);
            Assert.AreEqual(Matrix.CreateTranslation(1f, 2f, 3f), Converters.ToXnaMatrix(transform.GetValue(0, new object[] { new Point3(1f, 2f, 3f) })));
        }

        [Test]
        public void ScriptFunctionRethrowsAndUtilityReportsGraphErrors()
        {
            var frames = Node("Multiply", Node("TicksToFrames", Implicit("Time: Int32", "currentTime")), Param("Single", "a"));
            var function = MAXScriptFunctionPlugin.CreateInstance(Tool("Frames", Node("Output: MAXScript function", frames)));
            // 4800 ticks is 30 frames, and 30 * 2 = 60.
            Assert.AreEqual(60f, function.Execute(4800, new object[] { 4800, 2f }));
            var failing = MAXScriptFunctionPlugin.CreateInstance(Tool("Fails", Node("Output: MAXScript function",
                Node("Mesh_Vertex", Node("Icosahedron", 1f), Param("Int32", "i")))));
            // Unlike the other kinds, the function kind lets a graph error escape, wrapped in
            // TargetInvocationException. Here index 99 is outside the icosahedron's vertices.
            Assert.Throws<TargetInvocationException>(() => failing.Execute(0, new object[] { 99 }));

            // a utility saving a bitmap of the given width; a width of 0 fails and is only reported
            var file = Path.Combine(dir, "utility.png");
            var utility = UtilityPluginInstance.CreateInstance(Tool("Save", Node("Output: utility",
                Node("SaveBitmapToFile", Node("CreateBitmap", Param("Int32", "width"), 3), Param("String", "file")))));
            // The arguments are width 4 and the file path; the bitmap height is fixed at 3 in the
            // graph.
            utility.Execute(0, new object[] { 4, file });
            // Disposing the bitmap releases its lock on the file before TearDown deletes the
            // folder.
            using (var bitmap = new System.Drawing.Bitmap(file))
            {
                Assert.AreEqual(4, bitmap.Width);
            }
            // Width 0 makes bitmap creation fail. The utility writes the error to trace instead of
            // throwing.
            StringAssert.Contains("An error occurred in Save", Traced(() => utility.Execute(0, new object[] { 0, file })));
        }
    }
}
