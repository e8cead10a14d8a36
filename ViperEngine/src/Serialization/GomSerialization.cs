/*
 * Reads and writes the XML form of a graph model: a header of graph properties, then nodes,
 * connections and groups. Loading fills a GraphObjectModel in place. Missing optional elements and
 * attributes fall back to defaults, such as version 1.0, a node size of 150 by 60 and a grey group
 * color. Required ids, target slots and member ids throw when absent. Saving writes every element
 * back in the shape the loader reads, so a save followed by a load keeps the same values. The
 * small Get*FromXml readers are also used on their own to inspect package entries without building
 * a model.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace ViperEngine.Serialization
{
    /// <summary>
    /// Reads and writes graph files (tools, compounds, the tool inside a package). A file is one
    /// &lt;graph&gt; element: its identifier, display_name, class_id, graph_version, category,
    /// description, custom_ui, simulation, graph_editor_button and deprecated elements, then
    /// &lt;nodes&gt; (node: id, op, x, y, width, height, closed; an &lt;input&gt; with name,
    /// default, min, max, system_units for input nodes; a &lt;value type=".."&gt; for constants),
    /// &lt;connections&gt; (connection: from, to, slot) and &lt;groups&gt; (group: id, x, y, width,
    /// height, auto_fit, color "a,r,g,b", member node ids).
    /// </summary>
    public static class GomSerialization
    {
        /// <summary>
        /// Returns null when the element is missing or is not a version string; for example, " 2.1
        /// " is trimmed and parsed as 2.1.
        /// </summary>
        public static Version GetVersionFromXml(XElement graph)
        {
            Version version;
            var text = (string)graph?.Element("graph_version");
            return text != null && Version.TryParse(text.Trim(), out version) ? version : null;
        }

        /// <summary>
        /// Leaves id unchanged and returns false when class_id is missing or is not a GUID, so
        /// callers choose their own default.
        /// </summary>
        public static bool GetClassIdFromXml(XElement graph, ref Guid id)
        {
            Guid parsed;
            var text = (string)graph?.Element("class_id");
            if (text == null || !Guid.TryParse(text.Trim(), out parsed))
            {
                return false;
            }
            id = parsed;
            return true;
        }

        /// <summary>
        /// A null graph or a missing identifier element gives null; an empty element gives an empty
        /// string, which callers treat as present.
        /// </summary>
        public static string GetIdentifierFromXml(XElement graph)
        {
            return ((string)graph?.Element("identifier"))?.Trim();
        }

        /// <summary>
        /// Reads only what the graph is (identifier, names, id, version, flags), not its nodes.
        /// </summary>
        public static void LoadGraphInformationFromXml(XElement graph, GraphObjectModel gom)
        {
            // Rejects any other root element before a field is touched, so a wrong file leaves the
            // model unchanged.
            if (graph == null || graph.Name != "graph")
            {
                throw new FormatException("Not a graph file: the root element must be <graph>");
            }
            gom.Identifier = GetIdentifierFromXml(graph) ?? "";
            // The display name falls back to the identifier, which was just read.
            gom.DisplayName = (string)graph.Element("display_name") ?? gom.Identifier;
            Guid id = Guid.Empty;
            GetClassIdFromXml(graph, ref id);
            gom.ClassId = id;
            // Files without a graph_version are read as version 1.0.
            gom.Version = GetVersionFromXml(graph) ?? new Version(1, 0);
            gom.Category = (string)graph.Element("category") ?? "";
            gom.Description = (string)graph.Element("description") ?? "";
            gom.CustomUI = (string)graph.Element("custom_ui") ?? "";
            // The nullable bool casts throw a FormatException on text that is not a boolean, and
            // give the default only when the element is absent.
            gom.IsSimulationGraph = (bool?)graph.Element("simulation") ?? false;
            gom.GraphEditorButtonUi = (bool?)graph.Element("graph_editor_button") ?? true;
            gom.DeprecatedStatus = (bool?)graph.Element("deprecated") ?? false;
        }

        /// <summary>
        /// Reads the whole graph; nodes whose operator the context lacks are kept but marked
        /// invalid, and the model's error list says which.
        /// </summary>
        public static void LoadGraphObjectModelFromXElement(GraphObjectModel gom, GraphXML xml, IOperatorContext context)
        {
            var graph = xml.xElement;
            LoadGraphInformationFromXml(graph, gom);
            // The lists are cleared so the same model can be loaded again without mixing in the
            // earlier contents.
            gom.Nodes.Clear();
            gom.Connections.Clear();
            gom.Groups.Clear();
            foreach (var element in graph.Elements("nodes").Elements("node"))
            {
                // The id attribute is required, since casting a missing attribute to long throws;
                // every other attribute has a default.
                var node = new Node
                {
                    NodeId = (long)element.Attribute("id"),
                    OpIdentifier = (string)element.Attribute("op") ?? "",
                    XPos = (double?)element.Attribute("x") ?? 0,
                    YPos = (double?)element.Attribute("y") ?? 0,
                    Width = (double?)element.Attribute("width") ?? 150,
                    Height = (double?)element.Attribute("height") ?? 60,
                    IsClosed = (bool?)element.Attribute("closed") ?? false,
                };
                var value = element.Element("value");
                if (value != null)
                {
                    // The constant is kept as raw text with its type name and is not parsed here.
                    node.Value = value.Value;
                    node.ValueType = (string)value.Attribute("type");
                }
                var input = element.Element("input");
                if (input != null)
                {
                    node.InputData = new InputNodeData
                    {
                        Name = (string)input.Attribute("name") ?? "",
                        DefaultValue = (string)input.Attribute("default") ?? "",
                        MinValue = (string)input.Attribute("min") ?? "",
                        MaxValue = (string)input.Attribute("max") ?? "",
                        UseSystemUnits = (bool?)input.Attribute("system_units") ?? false,
                    };
                }
                // The node's operator is looked up in the given context before the node joins the
                // model, which is how nodes with unknown operators are marked.
                GomUtilities.Describe(node, context, gom);
                gom.Nodes.Add(node);
            }
            foreach (var element in graph.Elements("connections").Elements("connection"))
            {
                // Connections store only the source node id, so every connection is read as
                // leaving output slot 0; the target slot is required.
                gom.Connections.Add(new Connection(
                    new Socket((long)element.Attribute("from"), 0),
                    new Socket((long)element.Attribute("to"), (int)element.Attribute("slot"))));
            }
            foreach (var element in graph.Elements("groups").Elements("group"))
            {
                var group = new GroupNode
                {
                    NodeId = (long)element.Attribute("id"),
                    XPos = (double?)element.Attribute("x") ?? 0,
                    YPos = (double?)element.Attribute("y") ?? 0,
                    Width = (double?)element.Attribute("width") ?? 0,
                    Height = (double?)element.Attribute("height") ?? 0,
                    AutoFitToContent = (bool?)element.Attribute("auto_fit") ?? true,
                };
                // The color is a,r,g,b in invariant-culture integers, with opaque grey as the
                // default; text with fewer than four parts throws when color[3] is indexed.
                var color = ((string)element.Attribute("color") ?? "255,128,128,128").Split(',').Select(c => int.Parse(c.Trim(), CultureInfo.InvariantCulture)).ToArray();
                group.SetBackgroundColor(color[0], color[1], color[2], color[3]);
                foreach (var member in element.Elements("member"))
                {
                    // Each member element's text is cast to a node id, and text that is not a
                    // number throws.
                    group.AddNodeIdToGroupBox((long)member);
                }
                gom.Groups.Add(group);
            }
        }

        /// <summary>
        /// Null value or input data produce no element, because XElement skips null content; a
        /// value without a type is written as String, and the group color is written in the A,R,G,B
        /// order that the loader splits.
        /// </summary>
        public static XElement SaveGraphObjectModelToXElement(GraphObjectModel gom)
        {
            return new XElement("graph",
                new XElement("identifier", gom.Identifier),
                new XElement("display_name", gom.DisplayName),
                new XElement("class_id", gom.ClassId.ToString()),
                new XElement("graph_version", gom.Version.ToString()),
                new XElement("category", gom.Category),
                new XElement("description", gom.Description),
                new XElement("custom_ui", gom.CustomUI),
                new XElement("simulation", gom.IsSimulationGraph),
                new XElement("graph_editor_button", gom.GraphEditorButtonUi),
                new XElement("deprecated", gom.DeprecatedStatus),
                new XElement("nodes", gom.Nodes.Select(n => new XElement("node",
                    new XAttribute("id", n.NodeId),
                    new XAttribute("op", n.OpIdentifier),
                    new XAttribute("x", n.XPos),
                    new XAttribute("y", n.YPos),
                    new XAttribute("width", n.Width),
                    new XAttribute("height", n.Height),
                    new XAttribute("closed", n.IsClosed),
                    n.Value == null ? null : new XElement("value", new XAttribute("type", n.ValueType ?? "String"), n.Value),
                    n.InputData == null ? null : new XElement("input",
                        new XAttribute("name", n.InputData.Name),
                        new XAttribute("default", n.InputData.DefaultValue ?? ""),
                        new XAttribute("min", n.InputData.MinValue ?? ""),
                        new XAttribute("max", n.InputData.MaxValue ?? ""),
                        new XAttribute("system_units", n.InputData.UseSystemUnits))))),
                new XElement("connections", gom.Connections.Select(c => new XElement("connection",
                    new XAttribute("from", c.Source.NodeId),
                    new XAttribute("to", c.Target.NodeId),
                    new XAttribute("slot", c.Target.SlotIndex)))),
                new XElement("groups", gom.Groups.Select(g => new XElement("group",
                    new XAttribute("id", g.NodeId),
                    new XAttribute("x", g.XPos),
                    new XAttribute("y", g.YPos),
                    new XAttribute("width", g.Width),
                    new XAttribute("height", g.Height),
                    new XAttribute("auto_fit", g.AutoFitToContent),
                    new XAttribute("color", string.Join(",", g.A, g.R, g.G, g.B)),
                    g.NodeIds.Select(id => new XElement("member", id))))));
        }
    }
}
