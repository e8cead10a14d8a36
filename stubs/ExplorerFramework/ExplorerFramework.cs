// Stand-in for the host's ExplorerFramework assembly (not available here): traversal nodes and
// traversals, commands, property registries, the data facade and a plain explorer control that
// shows the traversal's tree in a TreeView and, beside it, the registry's columns in a ListView.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ExplorerManagement;

namespace ExplorerFramework
{
    public class TraversalNode
    {
        private readonly List<TraversalNode> mChildren = new List<TraversalNode>();

        public IList<TraversalNode> Children
        {
            get { return mChildren; }
        }

        public TraversalNode ParentNode { get; set; }
    }

    public abstract class Traversal
    {
        private TraversalNode mRootNode;

        public TraversalNode CurrentRootNode
        {
            get
            {
                if (mRootNode == null)
                {
                    mRootNode = GetRootNode();
                }
                return mRootNode;
            }
        }

        protected abstract TraversalNode GetRootNode();

        public virtual void UpdateChildList(TraversalNode parent)
        {
        }
    }

    public abstract class Command
    {
        public ExplorerControl Explorer { get; set; }

        public abstract string Name { get; }

        public abstract bool Cancelable { get; }

        public virtual bool IsValid()
        {
            return true;
        }

        public abstract void Cancel();
    }

    public abstract class NodeCommand : Command
    {
        public abstract TraversalNode Node { get; set; }
    }

    /// <summary>
    /// A column of the explorer: a named value read from each node.
    /// </summary>
    public abstract class NodeProperty
    {
        protected NodeProperty(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public abstract object GetValue(TraversalNode node);
    }

    public class PropertyRegistry
    {
        private readonly List<NodeProperty> mProperties = new List<NodeProperty>();

        public IList<NodeProperty> Properties
        {
            get { return mProperties; }
        }

        public void AddProperty(NodeProperty property)
        {
            mProperties.Add(property);
        }
    }

    /// <summary>
    /// The icon shown in the first column for each node.
    /// </summary>
    public abstract class IconPropertyReader
    {
        public abstract Image GetIcon(TraversalNode node);
    }

    public class DataFacade
    {
        public DataFacade()
        {
        }

        public DataFacade(Traversal traversal)
        {
            Traversal = traversal;
        }

        public DataFacade(Traversal traversal, PropertyRegistry propertyRegistry, IconPropertyReader iconPropertyReader)
        {
            Traversal = traversal;
            PropertyRegistry = propertyRegistry;
            IconPropertyReader = iconPropertyReader;
        }

        public Traversal Traversal { get; set; }

        public PropertyRegistry PropertyRegistry { get; set; }

        public IconPropertyReader IconPropertyReader { get; set; }

        public event EventHandler NodePropertyChanged;

        public void HandleNodePropertyChanged(TraversalNode node, EventArgs args)
        {
            EventHandler handler = NodePropertyChanged;
            if (handler != null)
            {
                handler(node, args);
            }
        }
    }

    public class ExplorerTreeListHitInfo
    {
        public ExplorerTreeListHitInfo(Point position)
        {
            ExplorerTreeListPosition = position;
        }

        public Point ExplorerTreeListPosition { get; private set; }
    }

    public class BeforeDragDropNodeEventArgs : EventArgs
    {
    }

    public class QueryContinueDragNodeEventArgs : EventArgs
    {
    }

    public class TopLevelControlState
    {
        public Point FormLocation { get; set; }

        public Size FormSize { get; set; }
    }

    public class ExplorerCustomizationState : ICustomizationState
    {
        public ExplorerCustomizationState()
        {
            TopLevelControlState = new TopLevelControlState();
        }

        public TopLevelControlState TopLevelControlState { get; private set; }

        public string SortColumn { get; set; }

        public SortOrder SortOrder { get; set; }
    }

    /// <summary>
    /// Shows the traversal's tree (node texts from ToString) and keeps the selection, the sort
    /// column and the scroll position. With a property registry, a list beside the tree shows one
    /// row a node in tree order: the icon reader's icon and each property's value.
    /// </summary>
    public class ExplorerControl : UserControl
    {
        private readonly TreeView mTree = new TreeView();
        private readonly ListView mProperties = new ListView();
        private DataFacade mDataFacade;

        public ExplorerControl(DataFacade dataFacade)
        {
            mProperties.Dock = DockStyle.Fill;
            mProperties.View = View.Details;
            mProperties.SmallImageList = new ImageList();
            Controls.Add(mProperties);
            mTree.Width = 150;
            Controls.Add(mTree);
            SelectedNodes = new List<TraversalNode>();
            DataFacade = dataFacade;
        }

        public DataFacade DataFacade
        {
            get { return mDataFacade; }
            set
            {
                if (mDataFacade != null)
                {
                    mDataFacade.NodePropertyChanged -= HandleNodePropertyChanged;
                }
                mDataFacade = value;
                if (mDataFacade != null)
                {
                    mDataFacade.NodePropertyChanged += HandleNodePropertyChanged;
                }
                RefreshTree();
            }
        }

        public TreeView TreeList
        {
            get { return mTree; }
        }

        public ListView PropertyList
        {
            get { return mProperties; }
        }

        public List<TraversalNode> SelectedNodes { get; private set; }

        public int ScrollPosition { get; private set; }

        public string SortColumn { get; private set; }

        public SortOrder SortOrder { get; private set; }

        public Size ExplorerTreeListSize
        {
            get { return mTree.ClientSize; }
        }

        public event EventHandler<BeforeDragDropNodeEventArgs> BeforeDragNode;

        public event EventHandler<QueryContinueDragNodeEventArgs> QueryContinueDragNode;

        public event EventHandler DragCancelNode;

        /// <summary>
        /// The stand-in keeps one selection; the three filter flags of the host are not modelled.
        /// </summary>
        public TraversalNode[] GetSelectedNodes(bool includeHidden, bool includeChildren, bool includeReferences)
        {
            return SelectedNodes.ToArray();
        }

        public ExplorerTreeListHitInfo CalcExplorerTreeListHitInfo(Point screenPoint)
        {
            return new ExplorerTreeListHitInfo(mTree.PointToClient(screenPoint));
        }

        public void ScrollTreeList(int lines)
        {
            ScrollPosition = Math.Max(0, ScrollPosition + lines);
        }

        public void SortByColumnFieldName(string fieldName, SortOrder order)
        {
            SortColumn = fieldName;
            SortOrder = order;
            RefreshTree();
        }

        public void SortByColumnCaption(string caption, SortOrder order)
        {
            SortByColumnFieldName(caption, order);
        }

        public virtual void LoadState(ICustomizationState state)
        {
            ExplorerCustomizationState explorerState = state as ExplorerCustomizationState;
            if (explorerState != null)
            {
                SortByColumnFieldName(explorerState.SortColumn, explorerState.SortOrder);
            }
        }

        public virtual void SaveState(ExplorerCustomizationState state)
        {
            state.SortColumn = SortColumn;
            state.SortOrder = SortOrder;
        }

        public void RefreshTree()
        {
            PropertyRegistry registry = mDataFacade == null ? null : mDataFacade.PropertyRegistry;
            mTree.Dock = registry == null ? DockStyle.Fill : DockStyle.Left;
            mProperties.Visible = registry != null;
            mTree.BeginUpdate();
            mProperties.BeginUpdate();
            mTree.Nodes.Clear();
            mProperties.Clear();
            mProperties.SmallImageList.Images.Clear();
            if (registry != null)
            {
                foreach (NodeProperty property in registry.Properties)
                {
                    mProperties.Columns.Add(property.Name, 100);
                }
            }
            if (mDataFacade != null && mDataFacade.Traversal != null)
            {
                AddNodes(mTree.Nodes, mDataFacade.Traversal.CurrentRootNode.Children);
            }
            mProperties.EndUpdate();
            mTree.EndUpdate();
        }

        private void AddRow(TraversalNode node)
        {
            var values = new List<string>();
            foreach (NodeProperty property in mDataFacade.PropertyRegistry.Properties)
            {
                values.Add(Convert.ToString(property.GetValue(node)));
            }
            var row = new ListViewItem(values.ToArray());
            Image icon = mDataFacade.IconPropertyReader == null ? null : mDataFacade.IconPropertyReader.GetIcon(node);
            if (icon != null)
            {
                mProperties.SmallImageList.Images.Add(icon);
                row.ImageIndex = mProperties.SmallImageList.Images.Count - 1;
            }
            mProperties.Items.Add(row);
        }

        private void AddNodes(TreeNodeCollection target, IEnumerable<TraversalNode> nodes)
        {
            var sorted = new List<TraversalNode>(nodes);
            if (SortOrder != SortOrder.None)
            {
                sorted.Sort((a, b) => string.CompareOrdinal(a.ToString(), b.ToString()) * (SortOrder == SortOrder.Descending ? -1 : 1));
            }
            foreach (TraversalNode node in sorted)
            {
                TreeNode treeNode = target.Add(node.ToString());
                treeNode.Tag = node;
                if (mDataFacade.PropertyRegistry != null)
                {
                    AddRow(node);
                }
                AddNodes(treeNode.Nodes, node.Children);
            }
        }

        private void HandleNodePropertyChanged(object sender, EventArgs args)
        {
            RefreshTree();
        }
    }
}
