// Stand-in for the host's MaxCustomControls assembly (not available here): the host's form base,
// its docking frame, the explorer container, the Boolean explorer dialog and the rich scene
// explorer control. Docking into the host's frame is not modelled: a container shows as a
// floating window.
using System;
using System.Drawing;
using System.Windows.Forms;
using ExplorerFramework;
using ExplorerManagement;
using SceneExplorer;

namespace MaxCustomControls
{
    public class MaxForm : Form
    {
        public void RemoveFrame()
        {
            FormBorderStyle = FormBorderStyle.None;
        }
    }

    public class WinFormDockingFrame
    {
        private bool mLayoutRestored;

        public int DockState { get; private set; }

        public bool IsLayoutRestored()
        {
            return mLayoutRestored;
        }

        public void SetDockState(int dockState)
        {
            DockState = dockState;
            mLayoutRestored = true;
        }
    }

    public class ExplorerContainer : MaxForm
    {
        private ExplorerControl mExplorerControl;

        public ExplorerContainer()
        {
            Frame = new WinFormDockingFrame();
            StartPosition = FormStartPosition.Manual;
        }

        public ExplorerControl ExplorerControl
        {
            get { return mExplorerControl; }
            set
            {
                if (mExplorerControl != null)
                {
                    Controls.Remove(mExplorerControl);
                }
                mExplorerControl = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                }
            }
        }

        public WinFormDockingFrame Frame { get; private set; }

        public void ShowInFrame()
        {
            Show();
        }

        public void SetFloatingPosition(Point location)
        {
            Location = location;
        }

        public void SetFloatingSize(Size size)
        {
            Size = size;
        }
    }
}

namespace MaxCustomControls.BooleanExplorerControls
{
    public class BooleanExplorerCustomizationState : ExplorerCustomizationState
    {
    }

    public class DefaultBooleanExplorerCustomizationState : BooleanExplorerCustomizationState
    {
        public DefaultBooleanExplorerCustomizationState()
        {
            TopLevelControlState.FormLocation = new Point(100, 100);
            TopLevelControlState.FormSize = new Size(980, 320);
        }
    }

    public class BooleanExplorerDialog : ExplorerContainer
    {
        public BooleanExplorerDialog(ExplorerControl explorerControl)
        {
            Text = "Boolean Explorer";
            ExplorerControl = explorerControl;
            SaveLayoutAsDefaultMenuItem = new ToolStripMenuItem("Save Current Layout As Default");
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(SaveLayoutAsDefaultMenuItem);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        public ToolStripMenuItem SaveLayoutAsDefaultMenuItem { get; private set; }

        public ICustomizationState SaveState()
        {
            BooleanExplorerCustomizationState state = new BooleanExplorerCustomizationState();
            state.TopLevelControlState.FormLocation = Location;
            state.TopLevelControlState.FormSize = Size;
            ExplorerControl.SaveState(state);
            return state;
        }

        public void LoadState(ICustomizationState state)
        {
            ExplorerCustomizationState explorerState = state as ExplorerCustomizationState;
            if (explorerState != null)
            {
                Location = explorerState.TopLevelControlState.FormLocation;
                Size = explorerState.TopLevelControlState.FormSize;
            }
            ExplorerControl.LoadState(state);
        }

        public void ShowModeless()
        {
            Show();
        }
    }
}

namespace MaxCustomControls.SceneExplorerControls
{
    public class RichSceneExplorerControl : ExplorerControl
    {
        private ViewType mOrganizeViewBy;
        private string[] mVisibleColumns = new string[0];

        public RichSceneExplorerControl(string name, DataFacade dataFacade) : base(dataFacade)
        {
            Name = name;
        }

        public event EventHandler UserSelectionChanged;

        public event EventHandler NameChanged;

        public event EventHandler NameChanging;

        public event EventHandler ViewModified;

        public ViewType OrganizeViewBy
        {
            get { return mOrganizeViewBy; }
            set
            {
                mOrganizeViewBy = value;
                OnViewModified();
            }
        }

        public void SetVisibleColumns(string[] columns)
        {
            mVisibleColumns = (string[])columns.Clone();
            OnViewModified();
        }

        public string[] GetVisibleColumns()
        {
            return (string[])mVisibleColumns.Clone();
        }

        public void SelectNodes(params TraversalNode[] nodes)
        {
            SelectedNodes.Clear();
            SelectedNodes.AddRange(nodes);
            if (UserSelectionChanged != null)
            {
                UserSelectionChanged(this, EventArgs.Empty);
            }
        }

        public void Rename(string newName)
        {
            if (NameChanging != null)
            {
                NameChanging(this, EventArgs.Empty);
            }
            Name = newName;
            if (NameChanged != null)
            {
                NameChanged(this, EventArgs.Empty);
            }
        }

        private void OnViewModified()
        {
            if (ViewModified != null)
            {
                ViewModified(this, EventArgs.Empty);
            }
        }
    }
}
