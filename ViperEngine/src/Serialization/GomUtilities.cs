/*
 * Converts between the editor's GraphObjectModel and the engine's ViperGraph in both directions.
 * GomToViperGraph first creates one engine node per model node, keyed by model node id: constants
 * are parsed from text, input nodes take their settings, and other nodes get one empty child per
 * operator input port. It then wires each connection into its target's child slot and takes the
 * single output node as the root. ViperGraphToGom numbers nodes from 1 in walk order, lays them
 * out in columns by depth, and emits one connection per non-null child. Both that path and editor
 * code call Describe to set a model node's kind flags and slots from its operator.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ViperEngine.Serialization
{
    /// <summary>
    /// Converts between the editor model and the engine's graph.
    /// </summary>
    public static class GomUtilities
    {
        /// <summary>
        /// Builds the graph the model describes, resolving operators in the context; throws
        /// ViperGraphException for an unknown operator or a connection to a missing node or slot.
        /// </summary>
        public static ViperGraph GomToViperGraph(GraphObjectModel gom, IOperatorContext context)
        {
            // Nodes are keyed by model id so that connections can be resolved once every node
            // exists; a repeated id replaces the earlier node.
            var nodes = new Dictionary<long, ViperNode>();
            foreach (var n in gom.Nodes)
            {
                ViperNode node;
                // Either the flag or the identifier makes a constant, and no operator is looked up
                // for it.
                if (n.IsConstantNode || n.OpIdentifier == ViperConstant.ConstantIdentifier)
                {
                    node = new ViperConstantNode(ParseValue(n.Value, n.ValueType));
                }
                else
                {
                    var op = context.GetOp(n.OpIdentifier);
                    var input = op as ViperInputBaseOp;
                    if (input != null)
                    {
                        // A missing InputData falls back to default settings, so the input's name
                        // is empty.
                        var data = n.InputData ?? new InputNodeData();
                        node = new ViperInputNode(input, data.Name)
                        {
                            DefaultValue = data.DefaultValue,
                            MinValue = data.MinValue,
                            MaxValue = data.MaxValue,
                            SystemUnits = data.UseSystemUnits,
                        };
                    }
                    else
                    {
                        // Every child starts null; only the connections below fill them, so an
                        // unconnected argument stays null.
                        node = new ViperNode(op, new ViperNode[op.InputPorts.Length]);
                    }
                }
                node.Id = (int)n.NodeId;
                nodes[n.NodeId] = node;
            }
            foreach (var c in gom.Connections)
            {
                ViperNode source, target;
                // Only the source node is looked up; the source slot index is not read, because a
                // node has a single result.
                if (!nodes.TryGetValue(c.Source.NodeId, out source) || !nodes.TryGetValue(c.Target.NodeId, out target))
                {
                    throw new ViperGraphException(string.Format("Connection from node {0} to node {1} names a missing node", c.Source.NodeId, c.Target.NodeId));
                }
                // A node with two input ports accepts slots 0 and 1, and slot 2 throws; a second
                // connection into the same slot replaces the first.
                if (c.Target.SlotIndex < 0 || c.Target.SlotIndex >= target.Children.Count)
                {
                    throw new ViperGraphException(string.Format("Node {0} ({1}) has no argument {2}", c.Target.NodeId, target.Op.Identifier, c.Target.SlotIndex));
                }
                target.Children[c.Target.SlotIndex] = source;
            }
            var roots = nodes.Values.Where(n => n.Op is ViperOutputBaseOp || n.Op is ViperCompoundOutput).ToList();
            // More than one output node throws, but none is allowed, and FirstOrDefault then
            // passes a null root.
            if (roots.Count > 1)
            {
                throw new ViperGraphException(string.Format("Graph '{0}' has {1} output nodes", gom.Identifier, roots.Count));
            }
            return new ViperGraph(roots.FirstOrDefault(), nodes.Values, gom.Identifier, gom.ClassId)
            {
                DisplayName = string.IsNullOrEmpty(gom.DisplayName) ? gom.Identifier : gom.DisplayName,
                Category = gom.Category,
                Description = gom.Description,
                CustomUI = gom.CustomUI,
                Version = gom.Version,
                IsSimulationGraph = gom.IsSimulationGraph,
                AddGraphEditorRollout = gom.GraphEditorButtonUi,
                Deprecated = gom.DeprecatedStatus,
            };
        }

        /// <summary>
        /// The model of a graph, nodes laid out in columns by their distance from the output.
        /// </summary>
        public static GraphObjectModel ViperGraphToGom(ViperGraph graph)
        {
            var gom = new GraphObjectModel
            {
                Identifier = graph.Identifier,
                DisplayName = graph.DisplayName,
                Category = graph.Category,
                Description = graph.Description,
                CustomUI = graph.CustomUI,
                ClassId = graph.ContentId,
                Version = graph.Version,
                IsSimulationGraph = graph.IsSimulationGraph,
                GraphEditorButtonUi = graph.AddGraphEditorRollout,
                DeprecatedStatus = graph.Deprecated,
            };
            // Nodes reached from the root come first, then any remaining graph nodes, so every
            // node gets an id.
            var all = graph.RootNode == null ? new List<ViperNode>() : graph.RootNode.NodeTree;
            all.AddRange(graph.Nodes.Where(n => !all.Contains(n)));
            var ids = new Dictionary<ViperNode, long>();
            var depth = new Dictionary<ViperNode, int>();
            foreach (var node in all)
            {
                // Ids run 1, 2, 3 in walk order; the connections below refer to nodes by these
                // ids.
                ids[node] = ids.Count + 1;
                int d;
                // A node not yet seen as anyone's child keeps depth 0, since TryGetValue leaves d
                // at its default.
                depth.TryGetValue(node, out d);
                foreach (var child in node.Children.Where(c => c != null))
                {
                    int cd;
                    // A child takes the greatest parent depth plus one among the parents already
                    // visited, e.g. root 0, its child 1, grandchild 2.
                    if (!depth.TryGetValue(child, out cd) || cd < d + 1)
                    {
                        depth[child] = d + 1;
                    }
                }
            }
            // Counts how many nodes each depth column holds so far, which gives the next row in
            // that column.
            var rows = new Dictionary<int, int>();
            foreach (var node in all)
            {
                int d, row;
                depth.TryGetValue(node, out d);
                rows.TryGetValue(d, out row);
                rows[d] = row + 1;
                // The column lies left of the output by 200 per level, and the row steps down by
                // 100; the third node at depth 2 lands at (-400, 200).
                var n = new Node { OpIdentifier = node.Op.Identifier, XPos = d == 0 ? 0 : -200.0 * d, YPos = 100.0 * row };
                var constant = node as ViperConstantNode;
                if (constant != null)
                {
                    n.Value = ViperConstant.FormatValue(constant.Value);
                    // A null value is recorded as String, which ParseValue reads back as text or
                    // an empty string.
                    n.ValueType = constant.Value == null ? "String" : constant.Value.GetType().Name;
                }
                var input = node as ViperInputNode;
                if (input != null)
                {
                    n.InputData = new InputNodeData
                    {
                        Name = input.InputName,
                        DefaultValue = input.DefaultValue,
                        MinValue = input.MinValue,
                        MaxValue = input.MaxValue,
                        UseSystemUnits = input.SystemUnits,
                    };
                }
                // The id is set before Describe so that the slots it creates carry it.
                n.NodeId = ids[node];
                Describe(n, null, gom, node.Op);
                gom.Nodes.Add(n);
                for (var i = 0; i < node.Children.Count; i++)
                {
                    if (node.Children[i] != null)
                    {
                        // Source slot 0 is the child's result and target slot i is argument i, the
                        // same pairing GomToViperGraph reads back.
                        gom.Connections.Add(new Connection(new Socket(ids[node.Children[i]], 0), new Socket(ids[node], i)));
                    }
                }
            }
            return gom;
        }

        /// <summary>
        /// Fills in what the node's operator makes it: its kind, its slots, whether it is valid
        /// and deprecated.
        /// </summary>
        internal static void Describe(Node node, IOperatorContext context, GraphObjectModel gom, ViperOp op = null)
        {
            node.IsConstantNode = node.OpIdentifier == ViperConstant.ConstantIdentifier;
            if (op == null && !node.IsConstantNode)
            {
                // An unknown operator marks the node invalid and logs to the model, then continues
                // with op null and so with zero ports.
                if (context != null && context.HasOp(node.OpIdentifier))
                {
                    op = context.GetOp(node.OpIdentifier);
                }
                else
                {
                    node.Validity = false;
                    gom.LogError(string.Format("Node {0}: unknown operator '{1}'", node.NodeId, node.OpIdentifier));
                }
            }
            node.IsInputNode = op is ViperInputBaseOp;
            node.IsOutputNode = op is ViperOutputBaseOp || op is ViperCompoundOutput;
            node.IsCompound = op is ViperCompound;
            node.DeprecatedStatus = op != null && op.Deprecated;
            node.Slots.Clear();
            // Input nodes and unresolved nodes get no argument slots.
            var ports = op == null || node.IsInputNode ? 0 : op.InputPorts.Length;
            // At least one slot is made so slot 0 always exists; with zero ports it has no input
            // socket, and it gives an output socket except on output nodes.
            for (var i = 0; i < System.Math.Max(1, ports); i++)
            {
                node.Slots.Add(new Slot(node.NodeId, i, i < ports, i == 0 && !node.IsOutputNode));
            }
        }

        /// <summary>
        /// Type names match Type.Name as written by ViperGraphToGom; numbers use the invariant
        /// culture, so "1.5" reads the same under any locale, and any other type name is passed to
        /// ViperConstant.ParseValue.
        /// </summary>
        private static object ParseValue(string text, string type)
        {
            switch (type)
            {
                case "Int32": return int.Parse(text, CultureInfo.InvariantCulture);
                case "Single": return float.Parse(text, CultureInfo.InvariantCulture);
                case "Double": return double.Parse(text, CultureInfo.InvariantCulture);
                case "Boolean": return bool.Parse(text);
                case "String": return text ?? "";
                default: return ViperConstant.ParseValue(text ?? "");
            }
        }
    }
}
