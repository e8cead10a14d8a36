using System;
using System.Collections.Generic;
using System.Linq;

namespace ViperEngine
{
    /// <summary>
    /// A node of a graph: an operator applied to the results of its argument nodes. A node may
    /// feed several others; it is then evaluated once per evaluation.
    /// </summary>
    public class ViperNode
    {
        public ViperOp Op;
        public List<ViperNode> Children;
        public int Id;

        public ViperNode(ViperOp op, params ViperNode[] children)
        {
            Op = op;
            Children = children.ToList();
        }

        /// <summary>
        /// This node and every node under it, each once, parents before their arguments.
        /// </summary>
        public List<ViperNode> NodeTree
        {
            get
            {
                var result = new List<ViperNode>();
                var seen = new HashSet<ViperNode>();
                var stack = new Stack<ViperNode>();
                stack.Push(this);
                while (stack.Count > 0)
                {
                    var node = stack.Pop();
                    if (node == null || !seen.Add(node))
                    {
                        continue;
                    }
                    result.Add(node);
                    for (var i = node.Children.Count - 1; i >= 0; i--)
                    {
                        stack.Push(node.Children[i]);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The input nodes under this node in the order they are first reached: the arguments
        /// of the compiled graph, or of the compound.
        /// </summary>
        public List<ViperInputNode> GraphInputNodes
        {
            get { return NodeTree.OfType<ViperInputNode>().ToList(); }
        }

        public override string ToString()
        {
            return Op == null ? "(no operator)" : Op.Identifier;
        }
    }

    /// <summary>
    /// A graph input: a tool parameter, a host-supplied value or a compound argument.
    /// </summary>
    public class ViperInputNode : ViperNode
    {
        public string InputName;
        public string DefaultValue = "";
        public string MinValue = "";
        public string MaxValue = "";
        public bool SystemUnits;

        public ViperInputNode(ViperInputBaseOp op, string inputName)
            : base(op)
        {
            InputName = inputName;
        }

        public Type InputType
        {
            get { return ((ViperInputBaseOp)Op).InputType; }
        }
    }

    /// <summary>
    /// A constant value (int, float, bool or text) written into the graph.
    /// </summary>
    public class ViperConstantNode : ViperNode
    {
        private static readonly ViperConstant ConstantOp = new ViperConstant();

        public object Value;

        public ViperConstantNode(object value)
            : base(ConstantOp)
        {
            Value = value;
        }
    }

    /// <summary>
    /// A tool or compound graph: its output node, its nodes and what the file says about it.
    /// </summary>
    public class ViperGraph
    {
        public string Identifier;
        public string DisplayName;
        public string Category = "";
        public string Description = "";
        public string CustomUI = "";
        public Guid ContentId;
        public Version Version = new Version(1, 0);
        public bool IsSimulationGraph;
        public bool AddGraphEditorRollout = true;
        public bool Deprecated;
        public ViperNode RootNode;
        public List<ViperNode> Nodes;

        public ViperGraph(ViperNode root, IEnumerable<ViperNode> nodes, string identifier, Guid contentId)
        {
            RootNode = root;
            Nodes = nodes == null ? new List<ViperNode>() : nodes.ToList();
            Identifier = identifier;
            DisplayName = identifier;
            ContentId = contentId == Guid.Empty ? Guid.NewGuid() : contentId;
        }

        /// <summary>
        /// The compounds the graph uses, directly or through other compounds, each once.
        /// </summary>
        public List<ViperCompound> Dependencies
        {
            get
            {
                var result = new List<ViperCompound>();
                CollectDependencies(RootNode, result);
                return result;
            }
        }

        private static void CollectDependencies(ViperNode root, List<ViperCompound> result)
        {
            if (root == null)
            {
                return;
            }
            foreach (var compound in root.NodeTree.Select(n => n.Op).OfType<ViperCompound>())
            {
                if (!result.Contains(compound))
                {
                    result.Add(compound);
                    CollectDependencies(compound.Graph.RootNode, result);
                }
            }
        }

        /// <summary>
        /// Throws ViperGraphException when the graph cannot be compiled: no output node, an
        /// output of the wrong kind, a node with the wrong number of arguments, an untyped input
        /// in a tool, or arguments an operator does not take.
        /// </summary>
        public void Validate(bool isCompound)
        {
            if (RootNode == null)
            {
                throw new ViperGraphException(string.Format("Graph '{0}' has no output node", Identifier));
            }
            if (isCompound ? !(RootNode.Op is ViperCompoundOutput) : !(RootNode.Op is ViperOutputBaseOp))
            {
                throw new ViperGraphException(string.Format("Graph '{0}' ends in '{1}', which is not a {2} output node",
                    Identifier, RootNode.Op, isCompound ? "compound" : "tool"));
            }
            foreach (var node in RootNode.NodeTree)
            {
                if (node.Op == null)
                {
                    throw new ViperGraphException(string.Format("Node {0} of graph '{1}' has no operator", node.Id, Identifier));
                }
                if (!(node is ViperInputNode) && !(node is ViperConstantNode) && node.Children.Count != node.Op.InputPorts.Length)
                {
                    throw new ViperGraphException(string.Format("Node {0} ({1}) of graph '{2}' has {3} of its {4} arguments connected",
                        node.Id, node.Op.Identifier, Identifier, node.Children.Count(c => c != null), node.Op.InputPorts.Length));
                }
                if (node.Children.Any(c => c == null))
                {
                    throw new ViperGraphException(string.Format("Node {0} ({1}) of graph '{2}' has an unconnected argument",
                        node.Id, node.Op.Identifier, Identifier));
                }
            }
            if (!isCompound)
            {
                // type-checks the whole graph
                ViperCompiler.CompileToLambda(this);
            }
        }
    }
}
