using System;
using System.Runtime.InteropServices;
using ViperEngine.Serialization;
using e;
using std;
using ViperGraphObjectModelWrapper;
using msclr;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

// The members of Module1 that the other Module1 files call and that no file holds: the copy of a log into
// a native buffer, the owning holders' destructors, the module lock object, the module's start-up and
// shut-down state, and the module initializer that runs the start-up on load.
unsafe partial class Module1
{
    /// <summary>
    /// Copies the text into a new zero-terminated wide buffer on the native heap and stores it in
    /// *errorLog; the native caller owns and frees the buffer.
    /// </summary>
    internal static void CopyToErrorLog(System.Text.StringBuilder text, char** errorLog)
    {
        *errorLog = (char*)Marshal.StringToHGlobalUni(text.ToString()).ToPointer();
    }

    /// <summary>
    /// Ends a model holder: the model it owns is disposed when disposable, then its GCHandle is freed.
    /// </summary>
    internal static void DestroyGraphObjectModelHolder(msclr.af* _This)
    {
        SetGraphObjectModel(_This, null);
        FreeObjectHandle((ObjectHandlePtr*)_This);
    }

    /// <summary>
    /// Ends a group node holder, disposing what it owns and freeing its GCHandle.
    /// </summary>
    internal static void DestroyGroupNodeHolder(msclr.bv* _This)
    {
        SetGroupNodeHandle(_This, null);
        FreeGroupNodeHandle((GroupNodeHandlePtr*)_This);
    }

    /// <summary>
    /// Ends a node holder, disposing what it owns and freeing its GCHandle.
    /// </summary>
    internal static void DestroyNodeHolder(msclr.ag* _This)
    {
        SetNodeHandle(_This, null);
        FreeNodeHandle((NodeHandlePtr*)_This);
    }

    /// <summary>
    /// Ends an input data holder, disposing what it owns and freeing its GCHandle.
    /// </summary>
    internal static void DestroyInputNodeHolder(msclr.bw* _This)
    {
        SetInputNodeHandle(_This, null);
        FreeInputNodeHandle((InputNodeHandlePtr*)_This);
    }

    /// <summary>
    /// Ends a socket holder, disposing what it owns and freeing its GCHandle.
    /// </summary>
    internal static void DestroySocketHolder(msclr.bx* _This)
    {
        SetSocketHandle(_This, null);
        FreeSocketHandle((SocketHandlePtr*)_This);
    }

    /// <summary>
    /// Ends a slot holder, disposing what it owns and freeing its GCHandle.
    /// </summary>
    internal static void DestroySlotHolder(msclr.bz* _This)
    {
        SetSlotHandle(_This, null);
        FreeSlotHandle((SlotHandlePtr*)_This);
    }

    /// <summary>
    /// Ends a connection holder, disposing what it owns and freeing its GCHandle.
    /// </summary>
    internal static void DestroyConnectionHolder(msclr.ca* _This)
    {
        SetConnectionHandle(_This, null);
        FreeConnectionHandle((ConnectionHandlePtr*)_This);
    }

    /// <summary>
    /// Stores the module lock object behind a new GCHandle in PendingValueHandle.
    /// </summary>
    static internal void StoreLockObject(object value)
    {
        PendingValueHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    /// <summary>
    /// The module lock object, or null when none is stored.
    /// </summary>
    static internal object GetLockObject()
    {
        System.ValueType handle = GetPendingValue();
        return handle == null ? null : ((GCHandle)handle).Target;
    }

    /// <summary>
    /// Releases the module lock object once the last lock depth has ended.
    /// </summary>
    static internal void FreeLockObject()
    {
        if (PendingValueHandle != null)
        {
            GCHandle.FromIntPtr(new IntPtr(PendingValueHandle)).Free();
            PendingValueHandle = null;
        }
    }

    /// <summary>
    /// Per-process initialization was done (the process exit list is set up).
    /// </summary>
    [FixedAddressValueType]
    static internal bool ProcessInitialized;

    /// <summary>
    /// Native initialization was done.
    /// </summary>
    [FixedAddressValueType]
    static internal bool NativeInitialized;

    /// <summary>
    /// This module started the C runtime's native part, so it runs its exit cleanup.
    /// </summary>
    [FixedAddressValueType]
    static internal bool StartedNativeRuntime;

    /// <summary>
    /// The module finished loading in this app domain.
    /// </summary>
    [FixedAddressValueType]
    static internal bool ModuleLoaded;

    /// <summary>
    /// How many loads hold the module; the last unload ends the per-process state.
    /// </summary>
    [FixedAddressValueType]
    static internal int LoadCount;

    /// <summary>
    /// Encoded start and end of the per-process exit list, and its capacity in entries.
    /// </summary>
    [FixedAddressValueType]
    static internal delegate*<void>* ProcessExitListBegin;
    [FixedAddressValueType]
    static internal delegate*<void>* ProcessExitListEnd;
    [FixedAddressValueType]
    static internal ulong ProcessExitListCapacity;

    [FixedAddressValueType]
    static internal __scrt_native_startup_state __scrt_current_native_startup_state;

    /// <summary>
    /// The reason of the native DllMain call under way; uint.MaxValue while none is.
    /// </summary>
    [FixedAddressValueType]
    static internal uint __scrt_native_dllmain_reason = uint.MaxValue;

    /// <summary>
    /// The module's start, run once when the assembly is loaded, as loading the DLL ran it: a language
    /// support block is created, runs the load stages, and is released again.
    /// </summary>
    [ModuleInitializer]
    static internal void LoadModule()
    {
        e.LanguageSupport languageSupport;
        CreateLanguageSupport(&languageSupport);
        try
        {
            InitializeLanguageSupport(&languageSupport);
        }
        finally
        {
            ReleaseLanguageSupport(&languageSupport);
        }
    }

    /// <summary>
    /// Per-process initialization belongs to the default app domain.
    /// </summary>
    static internal bool InDefaultAppDomain()
    {
        return AppDomain.CurrentDomain.IsDefaultAppDomain();
    }

    /// <summary>
    /// This module always carries a native half to start.
    /// </summary>
    static internal bool HasNativePart()
    {
        return true;
    }

    /// <summary>
    /// Initializes the default app domain: runs the keep-alive callback there (this runtime has only
    /// the one domain).
    /// </summary>
    static internal void InitializeDefaultAppDomain()
    {
        KeepAliveCookie(null);
    }

    /// <summary>
    /// The load stages after the reference count is taken: default domain, per-process exit list,
    /// native part, this domain's exit list, then registration for unload.
    /// </summary>
    static internal void RunLoadStages(e.LanguageSupport* languageSupport)
    {
        MarkAppDomainInitFailed(languageSupport);
        if (InDefaultAppDomain() && !ProcessInitialized)
        {
            ProcessInitialized = _initatexit_m() != 0;
        }
        if (HasNativePart() && !NativeInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
        {
            __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
            StartedNativeRuntime = true;
            NativeInitialized = true;
        }
        _initatexit_app_domain();
        ModuleLoaded = true;
        MarkUnloadRegistrationFailed(languageSupport);
        UnloadHookInstalled = 1;
    }

    /// <summary>
    /// Ends the per-process state in the default domain once the last load is gone.
    /// </summary>
    static internal void EndProcessState()
    {
        OnExitCallback(null);
    }

    /// <summary>
    /// Runs this app domain's exit list, last registered first, and frees it.
    /// </summary>
    static internal void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    /// <summary>
    /// Runs the per-process exit list, last registered first, and frees it.
    /// </summary>
    static internal void _exit_callback()
    {
        RunExitList(ref ProcessExitListBegin, ref ProcessExitListEnd);
    }

    static void RunExitList(ref delegate*<void>* begin, ref delegate*<void>* end)
    {
        if (begin == null)
        {
            return;
        }
        delegate*<void>* first = (delegate*<void>*)DecodePointer(begin);
        delegate*<void>* last = (delegate*<void>*)DecodePointer(end);
        while (last > first)
        {
            last--;
            if (*last != null)
            {
                (*last)();
            }
        }
        Marshal.FreeHGlobal(new IntPtr(first));
        begin = null;
        end = null;
    }
}
