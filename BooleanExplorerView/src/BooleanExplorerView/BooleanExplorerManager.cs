/*
 * Owns the one shared explorer dialog and the cached layout state it is built from and saved to.
 * The static constructor creates the sole instance that GetManager returns. The open methods build
 * a BooleanExplorerDialog from mBooleanExplorerState and read the state straight back; closing,
 * saving and save-as-default first refresh the cache from the live dialog. LoadBooleanExplorer
 * replaces the cache from a file and pushes it into a live dialog, and most checks go through
 * IsBooleanExplorerValid, which treats a null or disposed dialog as absent. Defining DEBUG at the
 * top keeps RefreshUI's Debug.Assert calls in every build configuration.
 */
#define DEBUG

using ExplorerFramework;
using ExplorerManagement;
using MaxCustomControls;
using MaxCustomControls.BooleanExplorerControls;
using MaxSDK.Util;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BooleanExplorerView
{
    internal partial class BooleanExplorerManager : IDisposable
    {
        /// <summary>
        /// The current dialog, or null after a close; it may still point at a disposed form, so
        /// callers test it through IsBooleanExplorerValid rather than against null alone.
        /// </summary>
        private BooleanExplorerDialog mBooleanExplorerDialog;

        /// <summary>
        /// Cached layout that outlives the dialog; it is null until the first open or load, and
        /// again after ResetBooleanExplorer, in which case the dialog is built from null.
        /// </summary>
        private ICustomizationState mBooleanExplorerState;

        /// <summary>
        /// Turned off by HandleAutoScrollTimerTick as soon as the button is released or the dialog
        /// is hidden.
        /// </summary>
        private Timer mAutoScrollTimer;

        private Point mDragStartPoint;

        /// <summary>
        /// Creates the single instance when the type is first touched, so GetManager needs no lazy
        /// creation or locking.
        /// </summary>
        static BooleanExplorerManager()
        {
            sInstance = null;
            sInstance = new BooleanExplorerManager();
        }

        /// <summary>
        /// Captures the layout while the form still exists, so the next OpenBooleanExplorer
        /// rebuilds it with the same layout.
        /// </summary>
        private void HandleDialogClosing(object sender, FormClosingEventArgs args)
        {
            if (this.IsBooleanExplorerValid())
            {
                this.mBooleanExplorerState = this.mBooleanExplorerDialog.SaveState();
            }
        }

        /// <summary>
        /// Dropping the reference makes IsBooleanExplorerValid report no dialog; the layout saved
        /// during closing stays in mBooleanExplorerState.
        /// </summary>
        private void HandleDialogClosed(object sender, FormClosedEventArgs args)
        {
            this.mBooleanExplorerDialog = null;
            GC.Collect();
        }

        private void HandleDialogActivated(object sender, EventArgs args)
        {
            // IsDisposed is tested first because reading Handle on a disposed form throws
            // ObjectDisposedException.
            if (sender is BooleanExplorerDialog dialog && !dialog.IsDisposed)
            {
                IntPtr handle = dialog.Handle;
                // Only a dialog whose window is hosted as an extended viewport makes that viewport
                // active; a floating dialog is left alone.
                if (ManagedServices.AppSDK.IsExtendedViewport(handle))
                {
                    IntPtr wnd = handle;
                    ManagedServices.AppSDK.MakeExtendedViewportActive(wnd);
                }
            }
        }

        private void HandleBeforeDragNode(object sender, BeforeDragDropNodeEventArgs args)
        {
        }

        private void HandleQueryContinueDrag(object sender, QueryContinueDragNodeEventArgs args)
        {
        }

        private void HandleDragCancelNode(object sender, EventArgs args)
        {
        }

        private void DoDraggingNodes(QueryContinueDragNodeEventArgs args)
        {
        }

        private void DoDroppingNodes(QueryContinueDragNodeEventArgs args)
        {
        }

        private void HandleAutoScrollTimerTick(object sender, EventArgs e)
        {
            bool primaryButtonUp;
            // Polls the button state directly: when GetSystemMetrics(23) returns zero, key code 1
            // is read, otherwise key code 2, and a zero from GetAsyncKeyState counts as released.
            if (Module1.GetSystemMetrics(23) == 0)
            {
                primaryButtonUp = Module1.GetAsyncKeyState(1) == 0;
            }
            else
            {
                primaryButtonUp = Module1.GetAsyncKeyState(2) == 0;
            }
            // The primary button is not down, which means the drag has ended.
            if (primaryButtonUp || !IsBooleanExplorerVisible())
            {
                this.mAutoScrollTimer.Enabled = false;
            }
            else
            {
                // While the button stays down and the dialog is visible, each tick can scroll by
                // at most one step.
                AutoScrollExplorerControl(this.mBooleanExplorerDialog.ExplorerControl);
            }
        }

        private void AutoScrollExplorerControl(ExplorerControl explorer)
        {
            Point mousePosition = Control.MousePosition;
            // The hit info gives the mouse position relative to the tree list, which the bounds
            // below are measured against.
            ExplorerTreeListHitInfo explorerTreeListHitInfo = explorer.CalcExplorerTreeListHitInfo(mousePosition);
            Size explorerTreeListSize = explorer.ExplorerTreeListSize;
            // Acts only while the mouse is inside the tree list, with all four edges counted as
            // inside.
            if (explorerTreeListHitInfo.ExplorerTreeListPosition.X >= 0)
            {
                if (explorerTreeListHitInfo.ExplorerTreeListPosition.X <= explorerTreeListSize.Width)
                {
                    if (explorerTreeListHitInfo.ExplorerTreeListPosition.Y >= 0)
                    {
                        if (explorerTreeListHitInfo.ExplorerTreeListPosition.Y <= explorerTreeListSize.Height)
                        {
                            // Within 20 px of the top scrolls up one step, within 20 px of the
                            // bottom scrolls down; with a 300 px list, Y = 10 scrolls by -1, Y =
                            // 285 scrolls by 1 since 285 + 20 >= 300, and Y = 150 does nothing.
                            // Top is tested first, so on a list 40 px or shorter, positions in
                            // both bands scroll up.
                            if (explorerTreeListHitInfo.ExplorerTreeListPosition.Y <= 20)
                            {
                                explorer.ScrollTreeList(-1);
                            }
                            else
                            {
                                if (explorerTreeListHitInfo.ExplorerTreeListPosition.Y + 20 >= explorerTreeListSize.Height)
                                {
                                    explorer.ScrollTreeList(1);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// U1 marshals the bool as a single byte for native callers, as on the other public bool
        /// methods.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsBooleanExplorerValid()
        {
            BooleanExplorerDialog booleanExplorerDialog = this.mBooleanExplorerDialog;
            if (null != booleanExplorerDialog && !booleanExplorerDialog.IsDisposed)
            {
                return true;
            }
            return false;
        }

        private unsafe void SaveCurrentLayoutAsDefault(object sender, EventArgs args)
        {
            // Refreshes the cache from the live dialog first, so the default gets the layout on
            // screen now.
            if (this.IsBooleanExplorerValid())
            {
                this.mBooleanExplorerState = this.mBooleanExplorerDialog.SaveState();
            }
            ICustomizationState customizationState = this.mBooleanExplorerState;
            // If no dialog was ever opened or loaded, the state is null and nothing is written.
            if (null != customizationState)
            {
                Module1.CreateDefaultExplorerIO(Module1.GetExplorerFactory()).WriteCustomizationState(customizationState);
            }
        }

        internal void ResetBooleanExplorer()
        {
            // If HandleDialogClosing runs during the close it writes the state, so the state is
            // cleared only after closing.
            this.CloseBooleanExplorer();
            this.mBooleanExplorerState = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool OpenBooleanExplorer()
        {
            // A live dialog is reused and only reshown if hidden, so repeated calls never build a
            // second dialog.
            if (this.IsBooleanExplorerValid())
            {
                if (!this.mBooleanExplorerDialog.Visible)
                {
                    this.mBooleanExplorerDialog.ShowModeless();
                }
                return true;
            }
            this.mBooleanExplorerDialog = null;
            BooleanExplorerDialog booleanExplorerDialog;
            // Builds from the cached state, which may be null, then reads the state back at once
            // so the cache matches the new dialog even when it started from null.
            this.mBooleanExplorerDialog = (booleanExplorerDialog = this.BuildBooleanExplorer(this.mBooleanExplorerState));
            this.mBooleanExplorerState = booleanExplorerDialog.SaveState();
            this.mBooleanExplorerDialog.ShowModeless();
            // Every path returns true.
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CloseBooleanExplorer()
        {
            if (this.IsBooleanExplorerValid())
            {
                this.mBooleanExplorerDialog.Close();
            }
            // Cleared even when the reference already pointed at a disposed form.
            this.mBooleanExplorerDialog = null;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsBooleanExplorerOpen()
        {
            // True when the dialog is either visible or docked in a viewport.
            return ((!this.IsBooleanExplorerVisible() && !this.IsBooleanExplorerInViewport()) ? 0 : 1) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OpenBooleanExplorerInViewport(HWND__* hParent, int X, int Y, int H, int W)
        {
            // Already docked: nothing is rebuilt and true is returned.
            if (!this.IsBooleanExplorerInViewport())
            {
                // Any floating dialog is closed first so only one dialog exists before the docked
                // one is built.
                this.CloseBooleanExplorer();
                BooleanExplorerDialog booleanExplorerDialog;
                this.mBooleanExplorerDialog = (booleanExplorerDialog = this.BuildBooleanExplorer(this.mBooleanExplorerState));
                // X, Y, H and W are passed through in that order, height before width.
                Module1.DockInViewport(booleanExplorerDialog, hParent, X, Y, H, W);
                this.mBooleanExplorerState = this.mBooleanExplorerDialog.SaveState();
            }
            return true;
        }

        public unsafe HWND__* GetBooleanExplorerHWND()
        {
            // Returns null when there is no live dialog; otherwise the window handle, which
            // reading Handle creates if needed.
            if (!this.IsBooleanExplorerValid())
            {
                return null;
            }
            IntPtr handle = this.mBooleanExplorerDialog.Handle;
            return (HWND__*)handle.ToPointer();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsBooleanExplorerVisible()
        {
            if (this.IsBooleanExplorerValid() && this.mBooleanExplorerDialog.Visible)
            {
                return true;
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsBooleanExplorerInViewport()
        {
            if (this.IsBooleanExplorerValid() && ManagedServices.AppSDK.IsExtendedViewport(this.mBooleanExplorerDialog.Handle))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when Module1.IsPathEmpty rejects the path or no writer is available; returns true
        /// with nothing written when no state exists.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SaveBooleanExplorer(Path* aConfigFilePath)
        {
            if (Module1.IsPathEmpty(aConfigFilePath))
            {
                return false;
            }
            // Refreshes the cache so the file gets the current layout rather than the one captured
            // when the dialog was opened.
            if (this.IsBooleanExplorerValid())
            {
                this.mBooleanExplorerState = this.mBooleanExplorerDialog.SaveState();
            }
            if (null != this.mBooleanExplorerState)
            {
                IExplorerIO explorerIO = Module1.CreateExplorerIO(Module1.GetExplorerFactory(), aConfigFilePath);
                if (null == explorerIO)
                {
                    return false;
                }
                // The writer's own success flag becomes the result.
                return explorerIO.WriteCustomizationState(this.mBooleanExplorerState);
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadBooleanExplorer(Path* aConfigFilePath)
        {
            if (Module1.IsPathEmpty(aConfigFilePath))
            {
                return false;
            }
            IExplorerIO explorerIO = Module1.CreateExplorerIO(Module1.GetExplorerFactory(), aConfigFilePath);
            if (null == explorerIO)
            {
                return false;
            }
            // Reads into a fresh state object, so a failed read leaves both the cache and any live
            // dialog unchanged.
            BooleanExplorerCustomizationState booleanExplorerCustomizationState = new DefaultBooleanExplorerCustomizationState();
            if (!explorerIO.ReadCustomizationState(booleanExplorerCustomizationState))
            {
                return false;
            }
            // The cache is replaced only after a successful read, so a later open builds from the
            // loaded layout.
            this.mBooleanExplorerState = booleanExplorerCustomizationState;
            if (this.IsBooleanExplorerValid())
            {
                this.mBooleanExplorerDialog.LoadState(booleanExplorerCustomizationState);
            }
            else
            {
                // A disposed dialog reference is dropped here so the next open builds a new dialog
                // from the loaded state.
                this.mBooleanExplorerDialog = null;
            }
            return true;
        }

        public unsafe DADMgr* GetBooleanExplorerDADMgr(HWND__* hwnd)
        {
            // Always returns null.
            return null;
        }

        public void RefreshUI()
        {
            // Does nothing unless the dialog is live and visible.
            if (this.IsBooleanExplorerVisible())
            {
                ExplorerControl explorerControl = this.mBooleanExplorerDialog.ExplorerControl;
                unsafe
                {
                    bool hasControl;
                    if (null == explorerControl)
                    {
                        hasControl = false;
                    }
                    else
                    {
                        hasControl = true;
                    }
                    Debug.Assert(hasControl);
                }
                DataFacade dataFacade = explorerControl.DataFacade;
                unsafe
                {
                    bool hasDataFacade;
                    bool hasTraversal;
                    if (null == dataFacade)
                    {
                        hasDataFacade = false;
                    }
                    else
                    {
                        hasDataFacade = true;
                    }
                    Debug.Assert(hasDataFacade);
                    Traversal traversal = dataFacade.Traversal;
                    // The object cast makes this a plain reference test, bypassing any == operator
                    // Traversal defines.
                    if ((object)traversal == null)
                    {
                        hasTraversal = false;
                    }
                    else
                    {
                        hasTraversal = true;
                    }
                    Debug.Assert(hasTraversal);
                    // Raises a property change for the current root with empty args, which the
                    // data facade handles as the refresh.
                    dataFacade.HandleNodePropertyChanged(traversal.CurrentRootNode, EventArgs.Empty);
                }
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released.
            if (disposing)
            {
                this.DisposeManagedResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization means the runtime will not call a finalizer for this
            // instance after explicit disposal.
            System.GC.SuppressFinalize(this);
        }

        public static BooleanExplorerManager GetManager()
        {
            // Returns the instance the static constructor created.
            return sInstance;
        }
        private static BooleanExplorerManager sInstance;
    }
}
