// Stand-in for the native functions of the host DLL that this view calls (declared nowhere in
// the tree): the layout IO factory, path checks, docking into a viewport, native string copies
// and the user32 mouse queries. A native MaxSDK::Util::Path is read as a pointer to its
// zero-terminated UTF-16 text; a native WStr likewise.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BooleanExplorerView;
using ExplorerManagement;
using MaxCustomControls.BooleanExplorerControls;

internal static unsafe class Module1
{
    /// <summary>
    /// Where the default layout is kept (the host's UI configuration folder).
    /// </summary>
    internal static string DefaultLayoutFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BooleanExplorerDefault.ini");

    private static BooleanExplorerFactory* sFactory;

    internal static int GetSystemMetrics(int index)
    {
        return User32.NativeMethods.GetSystemMetrics(index);
    }

    internal static short GetAsyncKeyState(int virtualKey)
    {
        return User32.NativeMethods.GetAsyncKeyState(virtualKey);
    }

    internal static BooleanExplorerFactory* GetExplorerFactory()
    {
        if (sFactory == null)
        {
            sFactory = (BooleanExplorerFactory*)Marshal.AllocHGlobal(sizeof(BooleanExplorerFactory));
        }
        return sFactory;
    }

    internal static IExplorerIO CreateExplorerIO(BooleanExplorerFactory* factory, MaxSDK.Util.Path* path)
    {
        return new INIExplorerIO(PathText(path));
    }

    internal static IExplorerIO CreateDefaultExplorerIO(BooleanExplorerFactory* factory)
    {
        return new INIExplorerIO(DefaultLayoutFile);
    }

    /// <summary>
    /// True when the path is missing or empty.
    /// </summary>
    internal static bool IsPathEmpty(MaxSDK.Util.Path* path)
    {
        return string.IsNullOrEmpty(PathText(path));
    }

    /// <summary>
    /// Docks the dialog into the viewport window hParent at (x, y), h high and w wide, and makes
    /// it an extended viewport.
    /// </summary>
    internal static void DockInViewport(BooleanExplorerDialog dialog, HWND__* hParent, int x, int y, int h, int w)
    {
        Control parent = Control.FromHandle((IntPtr)hParent);
        if (parent != null)
        {
            dialog.TopLevel = false;
            dialog.RemoveFrame();
            parent.Controls.Add(dialog);
        }
        dialog.Bounds = new Rectangle(x, y, w, h);
        dialog.Show();
        ManagedServices.AppSDK.AddExtendedViewport(dialog.Handle);
    }

    internal static void CopyWStr(WStr* target, WStr* source)
    {
        string text = Marshal.PtrToStringUni(*(IntPtr*)source);
        *(IntPtr*)target = text == null ? IntPtr.Zero : Marshal.StringToHGlobalUni(text);
    }

    internal static void ReleaseWStr(WStr* target)
    {
        Marshal.FreeHGlobal(*(IntPtr*)target);
        *(IntPtr*)target = IntPtr.Zero;
    }

    private static string PathText(MaxSDK.Util.Path* path)
    {
        return path == null ? null : new string(*(char**)path);
    }
}
