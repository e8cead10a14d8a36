/*
 * Runs jobs of the bridge that work without the host application. Most tests build operator graphs
 * with the fixture's Node helpers, and Eval compiles each graph into a method and invokes it with
 * a fresh InstanceState. Tool tests first save a compound and register it in the global context
 * through SaveSumPlusTenTool, then pass the saved tool file to Wrapper for validation, dependency
 * listing and packaging. Mesh, host-conversion and profiler tests call the operator classes
 * directly, and the physics tests build a world, step it, and read back a body's height.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Autodesk.Sequences;
using Microsoft.Xna.Framework;
using NUnit.Framework;
using ViperEngine;
using ViperEngine.Util;

namespace Viper3dsMaxBridge.Tests
{
    /// <summary>
    /// One test a job of the bridge that runs without the host: graph validation and
    /// dependencies, compound versions, packaging through the wrapper, evaluating a compiled
    /// script-function graph, and the computing operators.
    /// </summary>
    [TestFixture]
    public class BridgeJobTests : TempFolderFixture
    {
        /// <summary>
        /// Compiles node into a standalone graph and runs it, returning the value of its output.
        /// Each call compiles again and gets its own InstanceState, so separate calls share no
        /// simulation or bitmap state.
        /// </summary>
        private static object Eval(ViperNode node)
        {
            var graph = new ViperGraph(node, node.NodeTree, "BridgeJobTest", Guid.Empty);
            try
            {
                // DynamicInvoke wraps anything thrown inside the compiled method in a
                // TargetInvocationException.
                return Util.MethodToDelegate(ViperCompiler.CompileToMethodInfo(graph, "BridgeJobTest", false)).DynamicInvoke(new InstanceState());
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception lets callers see the operator's own exception
                // type rather than the reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>A script-function tool (a + b) + 10, the 10 added by a compound it depends on.</summary>
        private string SaveSumPlusTenTool(string compoundIdentifier)
        {
            // The compound is saved and registered before the tool graph is built, because that
            // graph refers to it by compoundIdentifier. Registration goes into
            // ViperContext.GlobalContext, so each caller passes an identifier of its own.
            var compounds = Path.Combine(dir, "Compounds");
            Directory.CreateDirectory(compounds);
            CompoundSaveToFolder(new ViperCompound(compoundIdentifier,
                Node("Output: compound", Node("Add", Input("any", "in_Value"), Constant("10.0")))), compounds);
            Main.LoadAndRegisterCompoundsByFolder(compounds, ViperContext.GlobalContext, false);
            // For a = 1 and b = 2, the tool returns (1 + 2) + 10 = 13.
            var output = Node("Output: MAXScript function", Node(compoundIdentifier, Node("Add", Param("Single", "a"), Param("Single", "b"))));
            var toolFile = Path.Combine(dir, "SumPlusTen" + ViperFileExtensions.Instance.ToolFileExt);
            SaveViperGraph(new ViperGraph(output, output.NodeTree, "SumPlusTen", Guid.NewGuid()), toolFile);
            return toolFile;
        }

        [Test]
        public void ValidateAndListDependencies()
        {
            var tool = SaveSumPlusTenTool("bridgeTest_AddTenA");
            var log = new StringBuilder();
            // The validation log is passed as the failure message, so a failing run shows why.
            Assert.IsTrue(Wrapper.ValidateGraph(tool, log), log.ToString());

            var deps = new StringBuilder();
            Assert.IsTrue(Wrapper.ListDependencies(tool, ref deps));
            StringAssert.Contains("bridgeTest_AddTenA", deps.ToString());

            var missing = new StringBuilder();
            // A path with no file behind it returns false, and the log names that file.
            Assert.IsFalse(Wrapper.ValidateGraph(Path.Combine(dir, "none.maxtool"), missing));
            StringAssert.Contains("none.maxtool", missing.ToString());
        }

        [Test]
        public void PackageAssetWritesPackageWithItsTool()
        {
            var tool = SaveSumPlusTenTool("bridgeTest_AddTenC");
            var package = Path.Combine(dir, "SumPlusTen" + Wrapper.GetPackageFileExt());
            var log = new StringBuilder();
            Assert.IsTrue(Wrapper.PackageAsset(tool, package, ref log), log.ToString());
            Assert.IsTrue(File.Exists(package));
            // The package must name its tool, and its stem must match the saved SumPlusTen file.
            Assert.AreEqual("SumPlusTen", Path.GetFileNameWithoutExtension(Wrapper.GetToolNameFromPackage(package, ref log)));
        }

        [Test]
        public void HighestCompoundVersionIsRegistered()
        {
            var folder = Path.Combine(dir, "Versions");
            Directory.CreateDirectory(folder);
            // The versions are saved in the order 1, 3, 2, so the highest one is neither the first
            // nor the last file written.
            foreach (var version in new[] { 1, 3, 2 })
            {
                var file = CompoundSaveToFolder(new ViperCompound("bridgeTest_Versioned",
                    Node("Output: compound", Node("Add", Input("any", "in_Value"), Constant(version + ".0")))), folder);
                var versioned = Path.Combine(folder, "v" + version + Path.GetExtension(file));
                // This rewrite expects the saved text to contain exactly
                // "<graph_version>1.0</graph_version>"; otherwise Replace changes nothing and all
                // three files keep the same version.
                File.WriteAllText(versioned, File.ReadAllText(file).Replace("<graph_version>1.0</graph_version>", "<graph_version>" + version + ".0</graph_version>"));
                File.Delete(file);
            }
            Main.LoadAndRegisterCompoundsByFolder(folder, ViperContext.GlobalContext, true);
            // An input of 1 gives 1 + 3 = 4 only if version 3 was registered; version 1 or 2 would
            // give 2 or 3.
            Assert.AreEqual(4f, Eval(Node("bridgeTest_Versioned", 1f)));
        }

        [Test]
        public void MeshChannelOperatorsRoundTrip()
        {
            var mesh = (Autodesk.Geometry3D.TriMesh)Eval(Node("Icosahedron", 1.0f));
            // Face i gets material ID i % 3, so IDs 0, 1 and 2 repeat over the faces.
            var ids = ImmutableArray.Range(mesh.NumFaces).Select(i => i % 3).ToIArray();
            var withIds = ViperMaxOperators.GeometryOps.SetMaterialIds(mesh, ids);
            CollectionAssert.AreEqual(ids.ToArray(), ViperMaxOperators.GeometryOps.MaterialIds(withIds).ToArray());
            Assert.IsTrue(ViperMaxOperators.GeometryOps.IsChannelAvailable(withIds, ViperMaxOperators.GeometryOps.AvailableChannelNames(withIds).First()));
            // The operator is called directly rather than through Eval, so its exception arrives
            // unwrapped; 101 is a channel ID outside the accepted range.
            var e = Assert.Throws<Exception>(() => ViperMaxOperators.GeometryOps.PerVertexData(mesh, 101));
            Assert.AreEqual(Resources.Resource.PerVertexDataChannelIDOutOfRange, e.Message);
        }

        [Test]
        public void WriteBackKeepsTheFaceChannelsTheOriginalShares()
        {
            var mesh = (Autodesk.Geometry3D.TriMesh)Eval(Node("Icosahedron", 1.0f));
            var faces = ImmutableArray.Range(mesh.NumFaces);
            mesh = ViperMaxOperators.GeometryOps.SetMaterialIds(mesh, faces.Select(i => 2).ToIArray());
            mesh = ViperMaxOperators.GeometryOps.SetSmoothingGroups(mesh, faces.Select(i => 4).ToIArray());
            // Edge flags are indexed face × 3 + edge, so i % 3 != 2 hides edge 2 of every face.
            mesh = ViperMaxOperators.GeometryOps.SetVisibleEdges(mesh, ImmutableArray.Range(mesh.NumFaces * 3).Select(i => i % 3 != 2).ToIArray());
            var hostMesh = Autodesk.Max.MaxPlus.Factory.CreateNewMesh();
            Converters.TriMeshToMaxMesh(mesh, hostMesh);
            // The second conversion runs into the same host mesh, this time passing the mesh
            // itself as the third argument.
            Converters.TriMeshToMaxMesh(mesh, hostMesh, mesh);
            // Face 1's edge flags sit at indices 3, 4 and 5 (true, true, false), so edge 2 must
            // come through hidden, with ID 2 and smoothing group 4 kept.
            Assert.AreEqual(new object[] { 2, 4, false }, new object[] { hostMesh.GetFaceMatID(1), hostMesh.GetFaceSmoothGroup(1), hostMesh.GetFaceEdgeVis(1, 2) });
        }

        [Test]
        public void BoxHidesTheDiagonalOfEachSide()
        {
            // Range(2).Skip(1) keeps only face 1 of the box.
            var face = ViperMaxTriMeshOps.CreateBox(1, 1, 1).RemapFaces(ImmutableArray.Range(2).Skip(1).ToIArray());
            CollectionAssert.AreEqual(new[] { false, true, true }, ViperMaxOperators.GeometryOps.VisibleEdges(face).ToArray());
        }

        [Test]
        public void ProfilingLogsItsTimeStampsAndStaysOffWhenTheLogCannotOpen()
        {
            // A log in a missing folder throws, and profiling must stay off afterwards.
            Assert.Throws<DirectoryNotFoundException>(() => Profiler.TurnOnProfiling(Path.Combine(dir, "missing", "profile.log")));
            Assert.IsFalse(Profiler.IsProfiling);
            // TurnOffProfiling is called even though profiling never started.
            Profiler.TurnOffProfiling();

            var log = Path.Combine(dir, "profile.log");
            Profiler.TurnOnProfiling(log);
            Profiler.TimeStamp("Evaluated");
            Profiler.TurnOffProfiling();
            // The label is written after a tab, so the test looks for "\tEvaluated" rather than
            // the bare word.
            StringAssert.Contains("\tEvaluated", File.ReadAllText(log));
        }

        [Test]
        public void BitmapOperatorsSaveAndLoadPixels()
        {
            var file = Path.Combine(dir, "pixels.png");
            // A 4 × 3 bitmap with pixel (1, 2) set to (1, 0, 1) is saved as PNG, then loaded back
            // in the next line.
            Eval(Node("SaveBitmapToFile", Node("SetPixel", Node("CreateBitmap", 4, 3), 1, 2, Node("Vector3", 1f, 0f, 1f)), file));
            Assert.AreEqual(new Vector3(1f, 0f, 1f), Eval(Node("GetPixel", Node("LoadBitmapFromFile", file), 1, 2)));
            // x = 4 lies past the last column of a 4-wide bitmap; GetPixel returns the zero vector
            // there rather than throwing.
            Assert.AreEqual(default(Vector3), Eval(Node("GetPixel", Node("LoadBitmapFromFile", file), 4, 0)));
        }

        /// <summary>A body pinned at its centre by a point constraint stays put, also after a reset; a free one falls.</summary>
        [Test]
        public void PointConstraintHoldsBodyThroughReset()
        {
            // Each call builds and evaluates a new graph, so the four variants share no world.
            Func<bool, bool, float> heightAfterOneSecond = (pinned, reset) =>
            {
                // The body starts at z 10 with a first dynamics value of 1, which the anchor in
                // the next test sets to 0.
                var body = Node("CreateRigidBody", Node("TranslationMatrix", Node("Vector3", 0f, 0f, 10f)), Node("Vector3", 0f, 0f, 0f),
                    Node("Icosahedron", 1.0f), Node("CreateRigidBodyDynamics", 1f, 0.5f, 0f, 0f, 0f, 0f), Node("Vector3", 0f, 0f, 0f), false);
                var world = Node("AddRigidBody", Node("CreateWorld", 0), body);
                if (pinned)
                    world = Node("AddConstraint", world, Node("CreatePointConstraint", body, Node("Vector3", 0f, 0f, 0f), 0.3f, 1f));
                world = Node("SetGravity", world, Node("Vector3", 0f, 0f, -10f));
                if (reset)
                    world = Node("ResetWorld", Node("StepSimulation", world, 2400));
                var stepped = Node("StepSimulation", world, 4800);
                return ((Matrix)Eval(Node("GetRigidBodyWorldTransform", stepped, Node("GetRigidBodyByIndex", stepped, 0)))).Translation.Z;
            };
            Assert.AreEqual(10f, heightAfterOneSecond(true, false), 0.05f);
            Assert.AreEqual(10f, heightAfterOneSecond(true, true), 0.05f);
            // Without the constraint, the same body under gravity −10 must end below z 5.
            Assert.Less(heightAfterOneSecond(false, false), 5f);
        }

        /// <summary>A body hung from a static one by a 6-dof constraint: locked it stays, with a linear limit it drops to the limit.</summary>
        [Test]
        public void Generic6DofConstraintLocksAndLimits()
        {
            Func<bool, float> heightAfterOneSecond = limited =>
            {
                // The anchor's first dynamics value is 0 where the hanging body's is 1, which
                // matches the summary's static anchor.
                var anchor = Node("CreateRigidBody", Node("TranslationMatrix", Node("Vector3", 0f, 0f, 10f)), Node("Vector3", 0f, 0f, 0f),
                    Node("Icosahedron", 0.5f), Node("CreateRigidBodyDynamics", 0f, 0.5f, 0f, 0f, 0f, 0f), Node("Vector3", 0f, 0f, 0f), false);
                var hanging = Node("CreateRigidBody", Node("TranslationMatrix", Node("Vector3", 0f, 0f, 8f)), Node("Vector3", 0f, 0f, 0f),
                    Node("Icosahedron", 0.5f), Node("CreateRigidBodyDynamics", 1f, 0.5f, 0f, 0f, 0f, 0f), Node("Vector3", 0f, 0f, 0f), false);
                // The anchor's frame sits at 10 − 1 = 9 and the hanging body's at 8 + 1 = 9, so
                // the frames meet and a locked constraint holds the body at 8.
                var constraint = Node("CreateGeneric6DofConstraint", anchor, Node("TranslationMatrix", Node("Vector3", 0f, 0f, -1f)),
                    hanging, Node("TranslationMatrix", Node("Vector3", 0f, 0f, 1f)), 0);
                if (limited)
                    constraint = Node("SetGeneric6DofConstraintLinearLimit", constraint, Node("Vector3", 0f, 0f, -1f), Node("Vector3", 0f, 0f, 1f));
                var world = Node("AddConstraint", Node("AddRigidBody", Node("AddRigidBody", Node("CreateWorld", 0), anchor), hanging), constraint);
                var stepped = Node("StepSimulation", Node("SetGravity", world, Node("Vector3", 0f, 0f, -10f)), 4800);
                // Index 1 is the hanging body, the second one added.
                return ((Matrix)Eval(Node("GetRigidBodyWorldTransform", stepped, Node("GetRigidBodyByIndex", stepped, 1)))).Translation.Z;
            };
            Assert.AreEqual(8f, heightAfterOneSecond(false), 0.05f);
            Assert.AreEqual(7f, heightAfterOneSecond(true), 0.05f);
        }

        /// <summary>Each 6-dof frame is placed by its own body's offset: the hanging body's offset does not move the anchor's frame.</summary>
        [Test]
        public void Generic6DofFramesUseOwnBodyOffsets()
        {
            var anchor = Node("CreateRigidBody", Node("TranslationMatrix", Node("Vector3", 0f, 0f, 10f)), Node("Vector3", 0f, 0f, 0f),
                Node("Icosahedron", 0.5f), Node("CreateRigidBodyDynamics", 0f, 0.5f, 0f, 0f, 0f, 0f), Node("Vector3", 0f, 0f, 0f), false);
            // This test differs from the locked case above only in the hanging body's second
            // vector, (0, 0, 0.5).
            var hanging = Node("CreateRigidBody", Node("TranslationMatrix", Node("Vector3", 0f, 0f, 8f)), Node("Vector3", 0f, 0f, 0.5f),
                Node("Icosahedron", 0.5f), Node("CreateRigidBodyDynamics", 1f, 0.5f, 0f, 0f, 0f, 0f), Node("Vector3", 0f, 0f, 0f), false);
            var constraint = Node("CreateGeneric6DofConstraint", anchor, Node("TranslationMatrix", Node("Vector3", 0f, 0f, -1f)),
                hanging, Node("TranslationMatrix", Node("Vector3", 0f, 0f, 1f)), 0);
            var world = Node("AddConstraint", Node("AddRigidBody", Node("AddRigidBody", Node("CreateWorld", 0), anchor), hanging), constraint);
            var stepped = Node("StepSimulation", Node("SetGravity", world, Node("Vector3", 0f, 0f, -10f)), 4800);
            // The body is expected at the same z of 8 as in the locked case above.
            Assert.AreEqual(8f, ((Matrix)Eval(Node("GetRigidBodyWorldTransform", stepped, Node("GetRigidBodyByIndex", stepped, 1)))).Translation.Z, 0.05f);
        }
    }
}
