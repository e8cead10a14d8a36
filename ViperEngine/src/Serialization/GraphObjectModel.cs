using System;
using System.Collections.Generic;

namespace ViperEngine.Serialization
{
    /// <summary>
    /// The editor's model of a graph file: what the graph is, its nodes with their places on
    /// the canvas, the connections between their slots and the group boxes.
    /// </summary>
    public class GraphObjectModel
    {
        public string Identifier = "";
        public string DisplayName = "";
        public string Category = "";
        public string Description = "";
        public string CustomUI = "";
        public Guid ClassId;
        public Version Version = new Version(1, 0);
        public bool IsSimulationGraph;
        public bool GraphEditorButtonUi = true;
        public bool DeprecatedStatus;
        public List<Node> Nodes = new List<Node>();
        public List<Connection> Connections = new List<Connection>();
        public List<GroupNode> Groups = new List<GroupNode>();
        public List<string> Errors = new List<string>();

        public void ClearErrorList() { Errors.Clear(); }
        public void LogError(string message) { Errors.Add(message); }
        public int GetErrorCount() { return Errors.Count; }

        public bool GetIsSimulationGraph() { return IsSimulationGraph; }
        public void SetIsSimulationGraph(bool isSimulation) { IsSimulationGraph = isSimulation; }
        public bool GetGraphEditorButtonUi() { return GraphEditorButtonUi; }
        public void SetGraphEditorButtonUi(bool enableButton) { GraphEditorButtonUi = enableButton; }
        public bool GetGraphDeprecatedStatus() { return DeprecatedStatus; }
        public void SetGraphDeprecatedStatus(bool deprecated) { DeprecatedStatus = deprecated; }
    }

    /// <summary>
    /// A node on the canvas: its operator, its constant value or input settings, and editor
    /// state.
    /// </summary>
    public class Node
    {
        public long NodeId;
        public string OpIdentifier = "";
        /// <summary>The value of a constant node, as text, and its type name (Int32, Single, Boolean, String).</summary>
        public string Value;
        public string ValueType;
        public InputNodeData InputData;
        public double XPos, YPos, Width = 150, Height = 60;
        public bool IsClosed, IsCompound, IsConstantNode, IsInputNode, IsOutputNode, DeprecatedStatus;
        public bool Validity = true;
        public List<Slot> Slots = new List<Slot>();

        public long GetNodeId() { return NodeId; }
        public void SetNodeId(long id) { NodeId = id; foreach (var slot in Slots) slot.NodeId = id; }
        public int GetSlotCount() { return Slots.Count; }
        public bool GetValidity() { return Validity; }
        public void SetValidity(bool valid) { Validity = valid; }
        public double GetXPos() { return XPos; }
        public void SetXPos(double xPos) { XPos = xPos; }
        public double GetYPos() { return YPos; }
        public void SetYPos(double yPos) { YPos = yPos; }
        public double GetWidth() { return Width; }
        public void SetWidth(double w) { Width = w; }
        public double GetHeight() { return Height; }
        public bool GetIsClosed() { return IsClosed; }
        public void SetIsClosed(bool closed) { IsClosed = closed; }
        public bool GetIsCompound() { return IsCompound; }
        public void SetIsCompound(bool isCompound) { IsCompound = isCompound; }
        public bool GetDeprecatedStatus() { return DeprecatedStatus; }
        public bool GetIsConstantNode() { return IsConstantNode; }
        public void SetIsConstantNode(bool isConstantNode) { IsConstantNode = isConstantNode; }
        public bool GetIsOutputNode() { return IsOutputNode; }
        public void SetIsOutputNode(bool isOutputNode) { IsOutputNode = isOutputNode; }
        public bool GetIsInputNode() { return IsInputNode; }
        public void SetIsInputNode(bool isInputNode) { IsInputNode = isInputNode; }
    }

    /// <summary>
    /// The settings of an input node: its name, default, range and units.
    /// </summary>
    public class InputNodeData
    {
        public string Name = "";
        public string DefaultValue = "";
        public string MinValue = "";
        public string MaxValue = "";
        public bool UseSystemUnits;

        public bool GetUseSystemUnits() { return UseSystemUnits; }
        public void SetUseSystemUnits(bool useSystemUnits) { UseSystemUnits = useSystemUnits; }
    }

    /// <summary>
    /// A row of a node: slot i takes argument i; slot 0 also gives the node's result.
    /// </summary>
    public class Slot
    {
        public long NodeId;
        public int SlotIndex;
        public bool InputSocket;
        public bool OutputSocket;

        public Slot(long nodeId, int slotIndex, bool inputSocket, bool outputSocket)
        {
            NodeId = nodeId;
            SlotIndex = slotIndex;
            InputSocket = inputSocket;
            OutputSocket = outputSocket;
        }

        public long GetNodeId() { return NodeId; }
        public int GetSlotIndex() { return SlotIndex; }
        public bool HasInputSocket() { return InputSocket; }
        public bool HasOutputSocket() { return OutputSocket; }
    }

    /// <summary>
    /// One end of a connection: a slot of a node.
    /// </summary>
    public class Socket
    {
        public long NodeId;
        public int SlotIndex;

        public Socket(long nodeId, int slotIndex)
        {
            NodeId = nodeId;
            SlotIndex = slotIndex;
        }
    }

    /// <summary>
    /// The result of the Source node feeds argument Target.SlotIndex of the Target node.
    /// </summary>
    public class Connection
    {
        public Socket Source;
        public Socket Target;

        public Connection(Socket source, Socket target)
        {
            Source = source;
            Target = target;
        }
    }

    /// <summary>
    /// A group box on the canvas around some nodes.
    /// </summary>
    public class GroupNode
    {
        public long NodeId;
        public double XPos, YPos, Width, Height;
        public bool AutoFitToContent = true;
        public int A = 255, R = 128, G = 128, B = 128;
        public List<long> NodeIds = new List<long>();

        public long GetNodeId() { return NodeId; }
        public void SetNodeId(long id) { NodeId = id; }
        public void AddNodeIdToGroupBox(long nodeId) { if (!NodeIds.Contains(nodeId)) NodeIds.Add(nodeId); }
        public bool GetAutoFitToContent() { return AutoFitToContent; }
        public void SetAutoFitToContent(bool autoFit) { AutoFitToContent = autoFit; }
        public double GetXPos() { return XPos; }
        public void SetXPos(double xPos) { XPos = xPos; }
        public double GetYPos() { return YPos; }
        public void SetYPos(double yPos) { YPos = yPos; }
        public double GetWidth() { return Width; }
        public void SetWidth(double w) { Width = w; }
        public double GetHeight() { return Height; }
        public void SetHeight(double h) { Height = h; }
        public void SetBackgroundColor(int a, int r, int g, int b) { A = a; R = r; G = g; B = b; }
        public void GetBackgroundColor(ref int a, ref int r, ref int g, ref int b) { a = A; r = R; g = G; b = B; }
    }
}
