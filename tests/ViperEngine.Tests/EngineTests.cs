/*
 * Registers a fixed set of operators into the global Viper context the first time SetUp runs. Each
 * test then builds graphs with the Node, Param and Input helpers, compiles them to methods and
 * invokes them. ProbeOps operators, through their shared Calls counter, show when a node is
 * evaluated, cached or given a whole array. The tests cover registration and operator metadata,
 * input order and array mapping, validation errors, caching of pure parts, graph file and compound
 * serialization, and packages. Each test gets its own folder under the temp path, named after the
 * test and emptied before use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Autodesk.Sequences;
using NUnit.Framework;
using ViperEngine.Serialization;
using ViperEngine.Util;

namespace ViperEngine.EngineTests
{
    /// <summary>
    /// Operators the tests build graphs of: a counter that is impure, one that is not, and an
    /// operator that must not be mapped.
    /// </summary>
    public static class ProbeOps
    {
        /// <summary>
        /// The counter is static and never reset, so tests compare results with each other rather
        /// than with fixed numbers.
        /// </summary>
        public static int Calls;

        public static float Square(float x) { return x * x; }

        [Impure]
        public static int NextImpure(int seed) { return seed + ++Calls; }

        /// <summary>
        /// The body matches NextImpure but lacks [Impure], so the engine may cache its result, as
        /// the caching test shows.
        /// </summary>
        public static int NextPure(int seed) { return seed + ++Calls; }

        [NotMappable]
        public static int ProbeLength(object value) { return value is IArray<float> ? ((IArray<float>)value).Count : -1; }

        /// <summary>
        /// The If test relies on this throwing whenever the operator actually runs.
        /// </summary>
        public static float Fail(float x) { throw new ViperInvalidArgumentException("fail called"); }
    }

    [TestFixture]
    public class EngineTests : ViperTestFramework
    {
        /// <summary>
        /// Registration goes into the global context, which outlives each test. This static flag
        /// makes the registration block run only in the first SetUp.
        /// </summary>
        private static bool _registered;
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            if (!_registered)
            {
                ViperOp.RegisterPrimitiveOperators();
                ViperOp.RegisterTypeAsParameter<float>();
                ViperOp.RegisterTypeAsParameter<int>();
                ViperOp.RegisterTypeAsInput<float>();
                ViperOp.RegisterArrayTypeAsParameter<float>();
                // Output is found by reflection as a non-public static method and wrapped as the
                // "Output: value" op.
                ViperOp.Register(new ViperOutputBaseOp("Output: value", typeof(EngineTests).GetMethod("Output", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)));
                ViperOp.RegisterStaticMethods(typeof(ProbeOps));
                ViperOp.RegisterStaticMethods(typeof(Autodesk.ViperGeometry3D.ViperGeometryOps));
                _registered = true;
            }
            // A folder left by an earlier run of the same test is deleted first, so file
            // assertions start from empty.
            _dir = Path.Combine(Path.GetTempPath(), "ViperEngineTests", TestContext.CurrentContext.Test.Name);
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
            Directory.CreateDirectory(_dir);
        }

        /// <summary>
        /// The op is built from this method's signature. The body throws
        /// NotIntendedTobeCalledException if anything invokes it directly.
        /// </summary>
        private static void Output<T>(T value)
        {
            throw new NotIntendedTobeCalledException();
        }

        /// <summary>
        /// Compiles the graph to a method and turns it into a delegate. It is invoked with a new
        /// InstanceState first, then the inputs in graph input order. The fresh state means no
        /// cache carries over between Evaluate calls.
        /// </summary>
        private static object Evaluate(ViperGraph graph, params object[] inputs)
        {
            var function = Util.Util.MethodToDelegate(ViperCompiler.CompileToMethodInfo(graph, graph.Identifier, false));
            return function.DynamicInvoke(new object[] { new InstanceState() }.Concat(inputs).ToArray());
        }

        /// <summary>
        /// Every tool's root is the "Output: value" op over the result, with an empty content Guid.
        /// </summary>
        private static ViperGraph Tool(string name, ViperNode result)
        {
            var root = Node("Output: value", result);
            return new ViperGraph(root, root.NodeTree, name, Guid.Empty);
        }

        [Test]
        public void RegisteredOperatorsHaveUniqueNamesAndCategories()
        {
            var ops = ViperContext.GlobalContext.GetAllOps().Values.ToList();
            // Identifiers and display names must each be unique across every registered op.
            Assert.That(ops.Select(o => o.Identifier), Is.Unique);
            Assert.That(ops.Select(o => o.DisplayName), Is.Unique);
            // The display name is the identifier with the underscore turned into a space, and the
            // ops's category and port names are checked too.
            var cycle = ViperContext.OpContext.GetOp("Cycle_Index");
            Assert.AreEqual("Cycle Index", cycle.DisplayName);
            Assert.AreEqual("Array", cycle.Category);
            Assert.AreEqual(new[] { "index", "count" }, cycle.InputPorts.Select(p => p.Name).ToArray());
            Assert.AreEqual("IArray<Single>", ViperContext.OpContext.GetOp("Parameter: IArray<Single>").TypeName);
        }

        [Test]
        public void MetaInfoAndTypeRenamingApply()
        {
            var metaFile = Path.Combine(_dir, "OperatorMetaInfo.xml");
            // The meta info renames Square's display name, category, description and first port,
            // and marks it deprecated. The entry for an unknown identifier is reported in errors
            // instead of throwing.
            File.WriteAllText(metaFile, @"<operators>
  <operator><identifier>Square</identifier><displayName>Square of x</displayName><category>Probe</category>
    <description>x times x</description><arg0>value</arg0><deprecated>true</deprecated><deprecatedMessage>use Multiply</deprecatedMessage></operator>
  <operator><identifier>NoSuchOperator</identifier></operator>
</operators>");
            var errors = new StringBuilder();
            ViperContext.LoadOperatorMetaInfo(metaFile, ViperContext.OpContext, errors);
            var square = ViperContext.OpContext.GetOp("Square");
            Assert.AreEqual(new object[] { "Square of x", "Probe", "x times x", "value", true, "use Multiply" },
                new object[] { square.DisplayName, square.Category, square.Description, square.InputPorts[0].Name, square.Deprecated, square.DeprecationMessage });
            StringAssert.Contains("NoSuchOperator", errors.ToString());

            var renameFile = Path.Combine(_dir, "MCGTypeRenaming.xml");
            File.WriteAllText(renameFile, @"<types><type name=""Single"" display=""Float""/><type name=""IArray"" display=""Array""/></types>");
            // Single becomes Float and IArray becomes Array, while names not listed, such as
            // Int32, stay as they are.
            Util.ViperServices.TypeRenamer = ViperTypeRenamer.FromFile(renameFile);
            try
            {
                Assert.AreEqual("Array<Float>", ViperContext.OpContext.GetOp("Parameter: IArray<Single>").TypeName);
                Assert.AreEqual("Int32", ViperEngine.ViperServices.TypeRenamer.Rename("Int32"));
            }
            finally
            {
                Util.ViperServices.TypeRenamer = ViperTypeRenamer.FromFile(Path.Combine(_dir, "missing.xml"));
            }
            Assert.AreEqual("IArray<Single>", ViperContext.OpContext.GetOp("Parameter: IArray<Single>").TypeName);
        }

        [Test]
        public void ScalarGraphEvaluatesWithInputsInOrder()
        {
            var graph = Tool("scalar", Node("Subtract", Node("Square", Param("Single", "a")), Param("Single", "b")));
            // Inputs are ordered a, b as they appear in the graph, so Evaluate(4, 5) gives 4 * 4 -
            // 5 = 11.
            Assert.AreEqual(new[] { "a", "b" }, graph.RootNode.GraphInputNodes.Select(n => n.InputName).ToArray());
            Assert.AreEqual(16f - 5f, (float)Evaluate(graph, 4f, 5f));
            // an int constant meets a float input as a float
            Assert.AreEqual(7.5f, (float)Evaluate(Tool("mixed", Node("Add", Param("Single", "a"), 5)), 2.5f));
        }

        [Test]
        public void ArrayArgumentsAreMappedUnlessNotMappable()
        {
            var squares = Tool("squares", Node("Square", Param("IArray<Single>", "xs")));
            // Square is applied to each element: [1, 2, 3] becomes [1, 4, 9].
            var result = (IArray<float>)Evaluate(squares, ImmutableArray.Create(1f, 2f, 3f));
            Assert.AreEqual(new[] { 1f, 4f, 9f }, result.ToArray());

            // two arrays are zipped, to the shorter length; a single value meets every element
            var zipped = (IArray<int>)Evaluate(Tool("zip", Node("Add", Node("Range", 4), Node("Multiply", Node("Range", 3), 10))));
            // Range(4) is 0..3 and Range(3) * 10 is 0, 10, 20. Zipping to the shorter length 3
            // gives 0, 11, 22.
            Assert.AreEqual(new[] { 0, 11, 22 }, zipped.ToArray());

            // Being NotMappable, ProbeLength sees the whole three-element array and returns 3.
            Assert.AreEqual(3, Evaluate(Tool("length", Node("ProbeLength", Param("IArray<Single>", "xs"))), ImmutableArray.Create(1f, 2f, 3f)));
        }

        [Test]
        public void MeshGraphUsesGeometryOperators()
        {
            var radius = Param("Single", "radius");
            // An icosahedron has 20 faces whatever its radius.
            Assert.AreEqual(20, Evaluate(Tool("faces", Node("FaceCount", Node("Icosahedron", radius))), 2f));
            // one mesh per radius, one face count per mesh
            var counts = (IArray<int>)Evaluate(Tool("facesEach", Node("FaceCount", Node("Icosahedron", Param("IArray<Single>", "radii")))), ImmutableArray.Create(1f, 2f));
            Assert.AreEqual(new[] { 20, 20 }, counts.ToArray());
            // operators defined by the value type itself (vector sum, vector times number)
            var sum = Evaluate(Tool("vectors", Node("Multiply", Node("Add", Node("Vector3", 1f, 2f, 3f), Node("Vector3", 1f, 0f, 0f)), 2)));
            // (1, 2, 3) + (1, 0, 0) = (2, 2, 3), and times 2 that is (4, 4, 6).
            Assert.AreEqual(new Microsoft.Xna.Framework.Vector3(4f, 4f, 6f), sum);
        }

        [Test]
        public void TypeMismatchIsReportedWithTheOperator()
        {
            // A float input fed to AndAlso fails validation, and the error message names the
            // operator.
            var graph = Tool("bad", Node("AndAlso", Param("Single", "a"), true));
            var e = Assert.Throws<ViperGraphException>(() => graph.Validate(false));
            StringAssert.Contains("AndAlso", e.Message);
            // A graph whose root is not an output op also fails validation.
            Assert.Throws<ViperGraphException>(() => new ViperGraph(Node("Add", 1, 2), null, "noOutput", Guid.Empty).Validate(false));
        }

        [Test]
        public void IfEvaluatesOnlyTheChosenBranch()
        {
            var x = Param("Single", "x");
            // With x = 2 the condition is false and x is returned without running Fail. With x =
            // -1, Fail runs and throws.
            var graph = Tool("if", Node("If", Node("LessThan", x, 0f), Node("Fail", x), x));
            Assert.AreEqual(2f, Evaluate(graph, 2f));
            ExpectThrow(() => Evaluate(graph, -1f));
        }

        [Test]
        public void PureConstantPartsAreCachedPerInstanceImpureAreNot()
        {
            // Both graphs call their counter with the constant 100.
            var pure = Tool("pure", Node("NextPure", 100));
            var impure = Tool("impure", Node("NextImpure", 100));
            foreach (var graph in new[] { pure, impure })
            {
                var function = Util.Util.MethodToDelegate(ViperCompiler.CompileToMethodInfo(graph, graph.Identifier, false));
                var state = new InstanceState();
                var first = (int)function.DynamicInvoke(state);
                var second = (int)function.DynamicInvoke(state);
                // Only the pure graph returns the same value twice on one state, because its
                // result is kept in the state's cache buffers.
                Assert.AreEqual(graph == pure, first == second, graph.Identifier);
                foreach (var buffer in state.CacheBuffers.Values)
                {
                    // Clearing every cache buffer forces the pure graph to run its counter again,
                    // so the third call differs for both graphs.
                    buffer.ResetCache();
                }
                Assert.AreNotEqual(first, (int)function.DynamicInvoke(state));
            }
        }

        [Test]
        public void SharedNodeIsEvaluatedOncePerEvaluation()
        {
            // One node feeds both operands. Subtract gives 0 only if that node runs once per
            // evaluation; two runs would differ by 1.
            var shared = Node("NextImpure", Param("Int32", "seed"));
            var graph = Tool("shared", Node("Subtract", shared, shared));
            Assert.AreEqual(0, Evaluate(graph, 1));
        }

        [Test]
        public void GraphFileRoundTrips()
        {
            var tool = Tool("roundTrip", Node("Add", Param("Single", "a"), Constant("0.5")));
            tool.Version = new Version(1, 2);
            ((ViperInputNode)tool.RootNode.GraphInputNodes[0]).DefaultValue = "3";
            var file = Path.Combine(_dir, "roundTrip.maxtool");
            SaveViperGraph(tool, file);

            var xml = new GraphXML(file);
            // Version and class id are read straight from the saved XML, and the class id matches
            // the tool's ContentId.
            Assert.AreEqual(new Version(1, 2), GomSerialization.GetVersionFromXml(xml.xElement));
            var id = Guid.Empty;
            Assert.IsTrue(GomSerialization.GetClassIdFromXml(xml.xElement, ref id));
            Assert.AreEqual(tool.ContentId, id);

            var gom = new GraphObjectModel();
            GomSerialization.LoadGraphObjectModelFromXElement(gom, xml, ViperContext.GlobalContext);
            Assert.AreEqual(0, gom.GetErrorCount());
            var loaded = GomUtilities.GomToViperGraph(gom, ViperContext.GlobalContext);
            Assert.AreEqual("3", loaded.RootNode.GraphInputNodes[0].DefaultValue);
            // The loaded graph computes 2 + 0.5 = 2.5.
            Assert.AreEqual(2.5f, Evaluate(loaded, 2f));

            // an unknown operator marks its node invalid in the model and fails the graph
            xml.xElement.Element("nodes").Elements("node").First(n => (string)n.Attribute("op") == "Add").SetAttributeValue("op", "NoSuchOp");
            // The XML changed in memory now names an unknown op. Loading records one error and
            // marks that node invalid, and converting the model to a graph throws.
            var broken = new GraphObjectModel();
            GomSerialization.LoadGraphObjectModelFromXElement(broken, xml, ViperContext.GlobalContext);
            Assert.AreEqual(1, broken.GetErrorCount());
            Assert.IsFalse(broken.Nodes.Single(n => n.OpIdentifier == "NoSuchOp").GetValidity());
            Assert.Throws<ViperGraphException>(() => GomUtilities.GomToViperGraph(broken, ViperContext.GlobalContext));
        }

        [Test]
        public void CompoundIsSavedRegisteredAndUsedWithAnyType()
        {
            // An input of type "any" lets the same compound be used with floats, ints and arrays
            // below.
            var x = Input("any", "x");
            var twice = new ViperCompound("test_Twice", Node("Output: compound", Node("Add", x, x)));
            // test_Twice is registered before test_Quad is built because Quad names it as an
            // operator.
            ViperContext.GlobalContext.RegisterOp(twice, true);
            var quad = new ViperCompound("test_Quad", Node("Output: compound", Node("test_Twice", Node("test_Twice", Input("any", "y")))));
            CompoundSaveToFolder(twice, _dir);
            CompoundSaveToFolder(quad, _dir);
            // After clearing, both compounds must come back from the saved files, and the loaded
            // one records its file path.
            ViperContext.GlobalContext.ClearAllCompounds();
            Assert.IsFalse(ViperContext.GlobalContext.HasOp("test_Twice"));

            ViperCompound.LoadAndRegisterCompounds(_dir, false);
            var loaded = (ViperCompound)ViperContext.GlobalContext.GetOp("test_Quad");
            Assert.AreEqual(Path.Combine(_dir, "test_Quad.maxcompound"), loaded.LoadingFileName);
            loaded.Validate();

            var tool = Tool("useQuad", Node("test_Quad", Param("Single", "a")));
            // The tool depends on test_Quad and on test_Twice through it, making two dependencies.
            Assert.AreEqual(2, tool.Dependencies.Count);
            // Quad is Twice applied twice, so it multiplies by 4: 1.5 gives 6, 3 gives 12, and
            // Range(3) gives 0, 4, 8.
            Assert.AreEqual(6f, Evaluate(tool, 1.5f));
            // the same compound on ints, and mapped over an array
            Assert.AreEqual(12, Evaluate(Tool("useQuadInt", Node("test_Quad", 3))));
            Assert.AreEqual(new[] { 0, 4, 8 }, ((IArray<int>)Evaluate(Tool("useQuadArray", Node("test_Quad", Node("Range", 3))))).ToArray());

            // a compound cannot take the place of a built-in operator
            Assert.Throws<ViperGraphException>(() => ViperContext.GlobalContext.RegisterOp(new ViperCompound("Add", Node("Output: compound", 1)), true));
        }

        [Test]
        public void PackageIsCreatedValidatedInstalledAndUnpacked()
        {
            var inc = new ViperCompound("pkg_Inc", Node("Output: compound", Node("Add", Input("any", "x"), 1f)));
            CompoundSaveToFolder(inc, _dir);
            ViperContext.GlobalContext.RegisterOp(inc, true);
            var toolFile = Path.Combine(_dir, "pkgTool.maxtool");
            SaveViperGraph(Tool("pkgTool", Node("pkg_Inc", Param("Single", "a"))), toolFile);
            var packageFile = Path.Combine(_dir, "pkgTool.mcg");
            var messages = new StringBuilder();
            // CreatePackage returns false here and true for a missing tool at the end of this
            // test, so true marks a failure.
            Assert.IsFalse(ViperPackage.CreatePackage(toolFile, packageFile, messages), messages.ToString());
            Assert.IsTrue(ViperPackage.IsPackageValid(packageFile, messages), messages.ToString());

            // the package keeps its own compound when the global one changes
            ViperContext.GlobalContext.RegisterOp(new ViperCompound("pkg_Inc", Node("Output: compound", Node("Subtract", Input("any", "x"), 1f))), true);
            // The global pkg_Inc now subtracts 1, yet the package's own context still adds it, so
            // 10 evaluates to 11.
            var package = new ViperPackage(packageFile, messages);
            Assert.IsFalse(package.Failed, messages.ToString());
            Assert.AreEqual("pkgTool", package.ToolName);
            Assert.AreEqual(1, package.PackageContext.GetAllCompounds().Count);
            var gom = new GraphObjectModel();
            GomSerialization.LoadGraphObjectModelFromXElement(gom, new GraphXML(package.ToolXml, package.ToolName), package.PackageContext);
            Assert.AreEqual(11f, Evaluate(GomUtilities.GomToViperGraph(gom, package.PackageContext), 10f));

            var installed = Path.Combine(_dir, "installed", "pkgTool.mcg");
            Assert.IsTrue(ViperPackage.InstallPackage(packageFile, installed, messages));
            Assert.IsTrue(File.Exists(installed));
            var files = new List<string>();
            Assert.IsTrue(ViperPackage.UnpackPackage(packageFile, Path.Combine(_dir, "unpacked"), files, messages));
            // OrderByDescending on the tool extension puts the tool file first, so the assertion
            // does not depend on unpack order.
            Assert.AreEqual(new[] { "pkgTool.maxtool", "pkg_Inc.maxcompound" }, files.Select(Path.GetFileName).OrderByDescending(f => f.EndsWith(".maxtool")).ToArray());

            // a damaged zip, and a package with a stray entry, are refused
            var damaged = Path.Combine(_dir, "damaged.mcg");
            // Keeping only the first 40 bytes damages the zip, and validation, install and loading
            // all refuse it.
            File.WriteAllBytes(damaged, File.ReadAllBytes(packageFile).Take(40).ToArray());
            Assert.IsFalse(ViperPackage.IsPackageValid(damaged, messages));
            Assert.IsFalse(ViperPackage.InstallPackage(damaged, Path.Combine(_dir, "installed", "damaged.mcg"), messages));
            Assert.IsTrue(new ViperPackage(damaged, messages).Failed);
            var stray = Path.Combine(_dir, "stray.mcg");
            File.Copy(packageFile, stray);
            // Disposing the archive commits the extra entry before validity is checked.
            using (var archive = ZipFile.Open(stray, ZipArchiveMode.Update))
            {
                archive.CreateEntry("notes.txt");
            }
            Assert.IsFalse(ViperPackage.IsPackageValid(stray, messages));
            Assert.IsTrue(ViperPackage.CreatePackage(Path.Combine(_dir, "missing.maxtool"), Path.Combine(_dir, "missing.mcg"), messages));
        }

        [Test]
        public void SampleExtensionRegistersThroughTheInterface()
        {
            var before = ViperContext.OpContext.GetAllOps().Count;
            // Every concrete exported type in the engine assembly that implements IViperExtension
            // is found, and only ViperExtensionOps is expected.
            var extensions = typeof(ViperOp).Assembly.ExportedTypes.Where(t => typeof(IViperExtension).IsAssignableFrom(t) && !t.IsInterface).ToList();
            Assert.AreEqual(new[] { typeof(ViperExtensionOps) }, extensions.ToArray());
            foreach (var type in extensions)
            {
                ((IViperExtension)Activator.CreateInstance(type)).RegisterOps();
            }
            // the sample declares no operator methods of its own
            Assert.AreEqual(before, ViperContext.OpContext.GetAllOps().Count);
        }
    }
}
