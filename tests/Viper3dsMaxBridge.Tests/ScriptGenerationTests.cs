using System;
using System.IO;
using System.Linq;
using System.Text;
using NUnit.Framework;
using ViperEngine;
using ViperEngine.Util;

namespace Viper3dsMaxBridge.Tests
{
    /// <summary>
    /// Compiling a tool into its host plug-in script (Wrapper.Compile without evaluation). The
    /// host's answers to the name checks come from the native stand-in stubs/MaxPlusNative.
    /// </summary>
    [TestFixture]
    public class ScriptGenerationTests : TempFolderFixture
    {
        /// <summary>Saves a tool of the output op fed by the value and compiles it; returns the script.</summary>
        private string CompileTool(string identifier, string output, ViperNode value)
        {
            var root = Node(output, value);
            var tool = Path.Combine(dir, identifier + ViperFileExtensions.Instance.ToolFileExt);
            SaveViperGraph(new ViperGraph(root, root.NodeTree, identifier, Guid.NewGuid()), tool);
            var log = new StringBuilder();
            Assert.IsTrue(Wrapper.Compile(tool, false, log), output + ": " + log);
            var script = Path.ChangeExtension(tool, "ms");
            StringAssert.Contains(script, log.ToString());
            return File.ReadAllText(script);
        }

        [Test]
        public void ToolCompilesToScriptForEachPluginKind()
        {
            var kinds = new[]
            {
                Tuple.Create("Output: geometry", Node("Icosahedron", Param("Single", "radius")), "plugin simpleObject Geometry_kind"),
                Tuple.Create("Output: modifier", Node("Icosahedron", Param("Single", "radius")), "plugin simpleMeshMod Modifier_kind"),
                Tuple.Create("Output: shape", Node("CreateEmptySpline"), "plugin simpleSpline Shape_kind"),
                Tuple.Create("Output: utility", (ViperNode)Param("Single", "a"), "utility Utility_kind"),
                Tuple.Create("Output: MAXScript function", (ViperNode)Param("Single", "a"), "Function_kind = (_WrapperStruct_"),
                Tuple.Create("Output: Float Controller", (ViperNode)Param("Single", "a"), "plugin FloatController Float_kind"),
                Tuple.Create("Output: Color Controller", (ViperNode)Param("Color", "a"), "plugin ColorController Color_kind"),
                Tuple.Create("Output: Point3 Controller", (ViperNode)Param("Vector3", "a"), "plugin Point3Controller Point3_kind"),
                Tuple.Create("Output: Point4 Controller", Node("Vector4", 1f, 2f, 3f, 4f), "plugin Point4Controller Point4_kind"),
                Tuple.Create("Output: Position Controller", (ViperNode)Param("Vector3", "a"), "plugin PositionController Position_kind"),
                Tuple.Create("Output: Rotation Controller", Node("QuaternionIdentity"), "plugin RotationController Rotation_kind"),
                Tuple.Create("Output: Scale Controller", (ViperNode)Param("Vector3", "a"), "plugin ScaleController Scale_kind"),
                Tuple.Create("Output: Transform Controller", Node("MatrixIdentity"), "plugin TransformController Transform_kind"),
            };
            foreach (var kind in kinds)
            {
                var name = kind.Item3.Split(' ').First(word => word.EndsWith("_kind"));
                StringAssert.Contains(kind.Item3, CompileTool(name, kind.Item1, kind.Item2), kind.Item1);
            }
        }

        [Test]
        public void ReservedScriptNamesAreRenamed()
        {
            // A reserved word gets a leading underscore (in any letter case); a global the host
            // refuses to set gets the first suffix it accepts; a name starting with a digit is quoted.
            StringAssert.Contains("\n_while = (_WrapperStruct_", CompileTool("while", "Output: MAXScript function", Param("Single", "a")));
            StringAssert.Contains("\npi_1 = (_WrapperStruct_", CompileTool("pi", "Output: MAXScript function", Param("Single", "a")));
            Assert.AreEqual("_IF", ViperToMAXScript.ToMAXScriptIdentifier("IF"));
            Assert.AreEqual("pi", ViperToMAXScript.ToMAXScriptIdentifier("pi"));
            Assert.AreEqual("'3d_box'", ViperToMAXScript.ToMAXScriptIdentifier("3d box", true));
            Assert.AreEqual("my_tool", ViperToMAXScript.ToMAXScriptIdentifier("my-tool", true));
        }

        [Test]
        public void ParameterNamesInScriptMatchTheirLocals()
        {
            // A script function's parameters carry the formatted names its argument array uses.
            StringAssert.Contains("function _function my_value = (", CompileTool("Spaced_kind", "Output: MAXScript function", Param("Single", "my value")));
            // A text parameter's edit handler hands over the parameter itself.
            StringAssert.Contains("on label_EditText changed arg do ( mcgOps.StringParameterEdit label_EditText label )",
                CompileTool("Text_kind", "Output: utility", Param("String", "label")));
        }
    }
}
