using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml.Linq;
using ViperEngine.Serialization;

namespace ViperEngine
{
    /// <summary>
    /// A graph file held in memory: its root element and the file (or package entry) it came
    /// from.
    /// </summary>
    public class GraphXML
    {
        public XElement xElement;
        public string fileName;

        public GraphXML(string file)
        {
            fileName = file;
            xElement = XElement.Load(file);
        }

        public GraphXML(XElement element, string name)
        {
            xElement = element;
            fileName = name;
        }
    }

    /// <summary>
    /// A saved graph used as an operator: its inputs are the operator's arguments, its
    /// "Output: compound" node gives the result. Where it is used, its graph is compiled in
    /// place, so inputs of any type take the types they are given.
    /// </summary>
    public class ViperCompound : ViperOp
    {
        public ViperGraph Graph { get; private set; }

        /// <summary>
        /// The file the compound was loaded from; empty for one built in memory.
        /// </summary>
        public string LoadingFileName = "";

        public ViperCompound(string name, ViperNode root)
            : this(new ViperGraph(root, root.NodeTree, name, Guid.Empty))
        {
        }

        private ViperCompound(ViperGraph graph)
            : base(graph.Identifier, string.IsNullOrEmpty(graph.Category) ? "Compounds" : graph.Category,
                  graph.RootNode == null ? new ViperPort[0] : graph.RootNode.GraphInputNodes.Select(n => new ViperPort(n.InputName, n.InputType)).ToArray())
        {
            Graph = graph;
            DisplayName = graph.DisplayName;
            Description = graph.Description;
            Deprecated = graph.Deprecated;
        }

        public override bool Impure
        {
            get { return Graph.RootNode != null && Graph.RootNode.NodeTree.Any(n => n.Op != null && n.Op.Impure); }
        }

        public override Type GetReturnType()
        {
            return typeof(object);
        }

        internal override Expression Apply(CompileScope scope, ViperNode node, Expression[] args)
        {
            return scope.Inline(this, args);
        }

        public void Validate()
        {
            Graph.Validate(true);
        }

        /// <summary>
        /// Reads a compound from its XML, resolving its operators (and the compounds it uses) in
        /// the context.
        /// </summary>
        public static ViperCompound Load(GraphXML xml, IOperatorContext context)
        {
            var gom = new GraphObjectModel();
            GomSerialization.LoadGraphObjectModelFromXElement(gom, xml, context);
            if (string.IsNullOrEmpty(gom.Identifier))
            {
                throw new ViperGraphException(string.Format("Compound file {0} has no identifier", xml.fileName));
            }
            var graph = GomUtilities.GomToViperGraph(gom, context);
            if (graph.RootNode == null || !(graph.RootNode.Op is ViperCompoundOutput))
            {
                throw new ViperGraphException(string.Format("{0} is not a compound: it has no compound output node", xml.fileName));
            }
            return new ViperCompound(graph) { LoadingFileName = xml.fileName ?? "" };
        }

        /// <summary>
        /// Loads and registers in the global context every compound file in the folder and its
        /// subfolders.
        /// </summary>
        public static void LoadAndRegisterCompounds(string folder, bool replaceExistentCompounds)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }
            var compounds = new Dictionary<string, GraphXML>();
            var messages = new StringBuilder();
            foreach (var file in Directory.GetFiles(folder, ViperFileExtensions.Instance.CompoundFilesFilter, SearchOption.AllDirectories).OrderBy(f => f))
            {
                try
                {
                    var xml = new GraphXML(file);
                    var identifier = GomSerialization.GetIdentifierFromXml(xml.xElement);
                    if (string.IsNullOrEmpty(identifier))
                    {
                        messages.AppendLine(string.Format("Compound file {0} has no identifier", file));
                        continue;
                    }
                    compounds[identifier] = xml;
                }
                catch (Exception e)
                {
                    messages.AppendLine(string.Format("Failed to read compound file {0}: {1}", file, e.Message));
                }
            }
            LoadAndRegisterCompounds(compounds, ViperContext.GlobalContext, messages, replaceExistentCompounds);
            if (messages.Length > 0)
            {
                Trace.Write(messages);
            }
        }

        /// <summary>
        /// Registers the compounds in the context. A compound that uses another one of the set is
        /// registered after it, whatever the order given. An existing compound is kept unless
        /// replacing is asked for; compounds that cannot be loaded are reported in the messages.
        /// </summary>
        public static void LoadAndRegisterCompounds(Dictionary<string, GraphXML> compounds, IOperatorContext context, StringBuilder messages, bool replaceExistentCompounds)
        {
            var pending = compounds.Where(e => replaceExistentCompounds || !context.HasOp(e.Key)).ToList();
            foreach (var skipped in compounds.Where(e => !replaceExistentCompounds && context.HasOp(e.Key)))
            {
                messages.AppendLine(string.Format("Compound '{0}' is already registered; {1} was not loaded", skipped.Key, skipped.Value.fileName));
            }
            var errors = new Dictionary<string, string>();
            bool progress = true;
            while (pending.Count > 0 && progress)
            {
                progress = false;
                foreach (var entry in pending.ToList())
                {
                    var uses = entry.Value.xElement.Elements("nodes").Elements("node").Select(n => (string)n.Attribute("op"));
                    if (uses.Any(op => op != entry.Key && pending.Any(p => p.Key == op)))
                    {
                        // loaded once the compounds it uses are
                        errors[entry.Key] = "it uses a compound that could not be loaded";
                        continue;
                    }
                    try
                    {
                        var compound = Load(entry.Value, context);
                        context.RegisterOp(compound, true);
                        pending.Remove(entry);
                        progress = true;
                    }
                    catch (Exception e)
                    {
                        errors[entry.Key] = e.Message;
                    }
                }
            }
            foreach (var entry in pending)
            {
                messages.AppendLine(string.Format("Failed to load compound '{0}' from {1}: {2}", entry.Key, entry.Value.fileName, errors[entry.Key]));
            }
        }
    }
}
