/*
 * Sets up the manager's auto-scroll timer and builds the Boolean explorer dialog. An
 * ExplorerControl fed by a data facade over the scene's Boolean traversal goes inside the dialog,
 * which loads a customization state; the manager's handlers are then attached to the dialog's
 * lifecycle, layout-saving and node-drag events. DisposeManagedResources closes the explorer and
 * then disposes the timer.
 */
using ExplorerFramework;
using ExplorerManagement;
using MaxBooleanBindings;
using MaxCustomControls.BooleanExplorerControls;
using System.Windows.Forms;

namespace BooleanExplorerView
{
    internal partial class BooleanExplorerManager
    {
        private BooleanExplorerManager()
        {
            // A WinForms timer ticks on the UI thread; at 50 ms it fires up to 20 times a second
            // once running, and this constructor only configures it without starting it.
            mAutoScrollTimer = new Timer();
            mAutoScrollTimer.Interval = 50;
            mAutoScrollTimer.Tick += HandleAutoScrollTimerTick;
        }

        /// <summary>
        /// Builds the dialog over the scene's Boolean tree; without a cached state it starts from
        /// the saved default layout, or the built-in one when none was saved.
        /// </summary>
        private unsafe BooleanExplorerDialog BuildBooleanExplorer(ICustomizationState state)
        {
            if (null == state)
            {
                BooleanExplorerCustomizationState defaults = new DefaultBooleanExplorerCustomizationState();
                // The explorer IO fills the default-state object in place, so that same object
                // becomes the state loaded below.
                Module1.CreateDefaultExplorerIO(Module1.GetExplorerFactory()).ReadCustomizationState(defaults);
                state = defaults;
            }
            ExplorerControl explorerControl = new ExplorerControl(new DataFacade(new SceneBooleanTraversal(), SceneBooleanPropertyRegistry.GetInstance(), new ThumbnailIconProperty()));
            BooleanExplorerDialog dialog = new BooleanExplorerDialog(explorerControl);
            // The state is loaded before any manager handler is attached, so no event raised while
            // loading reaches those handlers.
            dialog.LoadState(state);
            dialog.FormClosing += HandleDialogClosing;
            dialog.FormClosed += HandleDialogClosed;
            dialog.Activated += HandleDialogActivated;
            dialog.SaveLayoutAsDefaultMenuItem.Click += SaveCurrentLayoutAsDefault;
            explorerControl.BeforeDragNode += HandleBeforeDragNode;
            explorerControl.QueryContinueDragNode += HandleQueryContinueDrag;
            explorerControl.DragCancelNode += HandleDragCancelNode;
            return dialog;
        }

        private void DisposeManagedResources()
        {
            CloseBooleanExplorer();
            mAutoScrollTimer.Dispose();
        }
    }
}
