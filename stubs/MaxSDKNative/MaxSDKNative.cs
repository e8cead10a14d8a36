// Stand-in for the host's native SDK types (C++, not available here) that the scene explorer view
// reaches through pointers. Strings and paths hold a pointer to zero-terminated UTF-16 text; the
// scene file streams (ISave, ILoad) and script functions hold a handle to a managed object.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace std
{
    public unsafe struct wstring
    {
        private char* mText;

        public wstring(char* text)
        {
            mText = text;
        }

        public char* c_str()
        {
            return mText;
        }
    }
}

namespace MaxSDK.Util
{
    public unsafe struct Path
    {
        private char* mPath;

        public Path(char* path)
        {
            mPath = path;
        }

        public char* GetCStr()
        {
            return mPath;
        }

        public bool IsEmpty()
        {
            return mPath == null || *mPath == '\0';
        }
    }
}

public unsafe struct WStr
{
    private char* mData;

    public WStr(char* text)
    {
        mData = text;
    }

    public char* data()
    {
        return mData;
    }
}

/// <summary>
/// The host's frame manager; there is no docking frame here, so a layout pass has nothing to move.
/// </summary>
public struct CUIFrameMgr
{
    public void RecalcLayout(int entireApp)
    {
    }
}

/// <summary>
/// A broadcast notification; its first 32-bit value is the notification code.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct NotifyInfo
{
    public int intcode;

    public IntPtr callParam;
}

/// <summary>
/// The scene file being written, as text.
/// </summary>
public struct ISave
{
    private IntPtr mWriter;

    public ISave(TextWriter writer)
    {
        mWriter = GCHandle.ToIntPtr(GCHandle.Alloc(writer));
    }

    public TextWriter Writer
    {
        get { return (TextWriter)GCHandle.FromIntPtr(mWriter).Target; }
    }

    public void Release()
    {
        GCHandle.FromIntPtr(mWriter).Free();
    }
}

/// <summary>
/// The scene file being read, as text.
/// </summary>
public struct ILoad
{
    private IntPtr mReader;

    public ILoad(TextReader reader)
    {
        mReader = GCHandle.ToIntPtr(GCHandle.Alloc(reader));
    }

    public TextReader Reader
    {
        get { return (TextReader)GCHandle.FromIntPtr(mReader).Target; }
    }

    public void Release()
    {
        GCHandle.FromIntPtr(mReader).Free();
    }
}

public enum IOResult
{
    IO_OK = 0,
    IO_END = 1,
    IO_ERROR = 2
}

public struct Point2
{
    public float x;

    public float y;
}

public enum ParamType2
{
    TYPE_FLOAT = 0,
    TYPE_INT = 1,
    TYPE_BOOL = 4,
    TYPE_STRING = 8
}

/// <summary>
/// A script function: called with the node (and for setters the value) as arguments.
/// </summary>
public struct Function
{
    private IntPtr mDelegate;

    public Function(Func<object[], object> body)
    {
        mDelegate = GCHandle.ToIntPtr(GCHandle.Alloc(body));
    }

    public object Apply(params object[] args)
    {
        return ((Func<object[], object>)GCHandle.FromIntPtr(mDelegate).Target)(args);
    }
}

/// <summary>
/// A function-publishing interface handed to scripts; opaque here.
/// </summary>
public struct FPMixinInterface
{
    private IntPtr mData;
}

/// <summary>
/// What a script asks of a modal scene explorer.
/// </summary>
public struct ModalSceneExplorerConfigurationPolicy
{
    public bool UsePolicyShowFrozenSetting;

    public bool DefaultShowFrozenValue;

    public bool UsePolicyShowHiddenSetting;

    public bool DefaultShowHiddenValue;
}
