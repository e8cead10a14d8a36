using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ViperEngine.Serialization;

namespace ViperEngine.Util
{
    /// <summary>
    /// Helpers for tests of operators and graphs: build nodes by operator name (resolved in the
    /// global context), evaluate them, save graphs and compounds.
    /// </summary>
    public class ViperTestFramework
    {
        private static readonly SortedSet<string> TestedOperators = new SortedSet<string>();

        public static bool IsRunningFromNUnit
        {
            get
            {
                return AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name.StartsWith("nunit.framework", StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// The folder the engine was loaded from (the test output folder under a test run).
        /// </summary>
        public static string AssemblyDirectory
        {
            get { return Path.GetDirectoryName(typeof(ViperTestFramework).Assembly.Location); }
        }

        /// <summary>
        /// A node of the named operator; arguments that are not nodes become constant nodes.
        /// </summary>
        public static ViperNode Node(string opName, params object[] args)
        {
            var op = ViperContext.GlobalContext.GetOp(opName);
            lock (TestedOperators)
            {
                TestedOperators.Add(op.Identifier);
            }
            return new ViperNode(op, args.Select(a => a as ViperNode ?? new ViperConstantNode(a)).ToArray());
        }

        /// <summary>
        /// An input node of the type ("any" takes any type), e.g. Input("Single", "radius").
        /// </summary>
        public static ViperInputNode Input(string typeName, string name)
        {
            return new ViperInputNode((ViperInputBaseOp)ViperContext.GlobalContext.GetOp("Input: " + typeName), name);
        }

        /// <summary>
        /// A parameter node, e.g. Param("Single", "height").
        /// </summary>
        public static ViperInputNode Param(string typeName, string name)
        {
            return new ViperInputNode((ViperInputBaseOp)ViperContext.GlobalContext.GetOp("Parameter: " + typeName), name);
        }

        /// <summary>
        /// A constant written as text: "100" is an int, "100.0" a float, "true" a bool.
        /// </summary>
        public static ViperConstantNode Constant(string value)
        {
            return new ViperConstantNode(ViperConstant.ParseValue(value));
        }

        /// <summary>
        /// Compiles the node as a graph without inputs, evaluates it and throws when the result
        /// differs from the expected value.
        /// </summary>
        public static void TestNode(ViperNode node, object expected)
        {
            var graph = new ViperGraph(node, node.NodeTree, "TestNode", Guid.Empty);
            var function = Util.MethodToDelegate(ViperCompiler.CompileToMethodInfo(graph, "TestNode", false));
            object result;
            try
            {
                result = function.DynamicInvoke(new InstanceState());
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            if (!Equals(result, expected))
            {
                throw new Exception(string.Format("Node {0} gave {1}, expected {2}", node, result, expected));
            }
        }

        /// <summary>
        /// Throws when the action does not.
        /// </summary>
        public static void ExpectThrow(Action action)
        {
            try
            {
                action();
            }
            catch (Exception)
            {
                return;
            }
            throw new Exception("Expected an exception, but none was thrown");
        }

        /// <summary>
        /// Writes the operators the tests built nodes of.
        /// </summary>
        public static void LogTestedOperators(TextWriter writer)
        {
            lock (TestedOperators)
            {
                writer.WriteLine("Tested operators ({0}): {1}", TestedOperators.Count, string.Join(", ", TestedOperators));
            }
        }

        /// <summary>
        /// Saves the compound into the folder as &lt;identifier&gt;.maxcompound and returns the
        /// file's path.
        /// </summary>
        public static string CompoundSaveToFolder(ViperCompound compound, string folder)
        {
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, compound.Identifier + ViperFileExtensions.Instance.CompoundFileExt);
            SaveViperGraph(compound.Graph, file);
            compound.LoadingFileName = file;
            return file;
        }

        public static void SaveViperGraph(ViperGraph graph, string file)
        {
            GomSerialization.SaveGraphObjectModelToXElement(GomUtilities.ViperGraphToGom(graph)).Save(file);
        }
    }
}
