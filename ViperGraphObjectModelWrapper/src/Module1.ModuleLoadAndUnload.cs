/*
 * Drives module load and unload. InitializeLanguageSupport counts the load in LoadCount, runs the
 * load stages and turns any failure into a ModuleLoadException carrying the current load error
 * message. That message lives in a GCHandle that CreateLanguageSupport allocates and that the Mark
 * helpers overwrite before each stage they run. OnUnloadEvent and HandleUnloadFailure undo the
 * count, run the app exit callback and end process state once the count reaches zero. The
 * _initatexit helpers set up encoded exit-list blocks under the lock-depth scheme, and
 * OnExitCallback resets the runtime flags.
 */
using System;
using System.Runtime.InteropServices;
using ViperEngine.Serialization;
using Viper3dsMaxBridge;
using e;
using System.Security;
using System.Runtime.ConstrainedExecution;
using std;
using ViperGraphObjectModelWrapper;
using msclr;
using System.Runtime;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

unsafe partial class Module1
{
    /// <summary>
    /// End of the app-domain exit list; set equal to the beginning, which marks the list as empty.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    static internal delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Capacity of the app-domain exit list in entries; _initatexit_app_domain sets it to 32.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    static internal ulong __exit_list_size_app_domain;

    /// <summary>
    /// Encoded start of the 256-byte app-domain exit-list block.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    static internal delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Returns 1 after setting up the process exit list, or 0 when BeginLockDepth reports no lock
    /// object and nothing is allocated.
    /// </summary>
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    static internal int _initatexit_m()
    {
        int result = 0;
        if (BeginLockDepth())
        {
            // 256 bytes hold 32 pointer entries of 8 bytes each, which matches the capacity of 32
            // set below.
            IntPtr block = Marshal.AllocHGlobal(256);
            // The block address is kept only in encoded form, so DecodePointer is needed before
            // use; End starting equal to Begin marks the list empty.
            ProcessExitListBegin = (delegate*<void>*)EncodePointer(block.ToPointer());
            ProcessExitListEnd = ProcessExitListBegin;
            ProcessExitListCapacity = 32;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup for the app-domain exit list, but it returns 1 even when BeginLockDepth is false
    /// and nothing was allocated.
    /// </summary>
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    static internal int _initatexit_app_domain()
    {
        if (BeginLockDepth())
        {
            IntPtr block = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }

    /// <summary>
    /// Always throws, carrying both the original load failure and the exception raised while
    /// cleaning up after it.
    /// </summary>
    static internal void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new e.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    static internal void ThrowModuleLoadException(string errorMessage)
    {
        throw new e.ModuleLoadException(errorMessage);
    }

    static internal void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new e.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to the e.ModuleUninitializer list; MarkUnloadRegistrationFailed uses it to
    /// hook OnUnloadEvent.
    /// </summary>
    static internal void RegisterUnloadHandler(EventHandler handler)
    {
        e.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// True only for reason values above 1: 0 and 1 give false, and 2 or 3 give true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    static internal bool __scrt_is_safe_for_managed_code()
    {
        return __scrt_native_dllmain_reason > 1u;
    }

    /// <summary>
    /// Returns 0 whatever cookie is passed; the KeepAlive call boxes a constant and never reads the
    /// cookie.
    /// </summary>
    [SecuritySafeCritical]
    static internal int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True in two cases: inside the default app domain while ProcessInitialized is false, or when
    /// a native part exists, NativeInitialized is false and the native startup state is
    /// uninitialized.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    static internal bool ShouldRunNativeShutdown()
    {
        return (InDefaultAppDomain() && !ProcessInitialized) || (HasNativePart() && !NativeInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
    }

    /// <summary>
    /// Reports the ModuleLoaded flag as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    static internal bool IsModuleReady()
    {
        return ModuleLoaded;
    }

    /// <summary>
    /// This and the Clear and Reset helpers below each put one static back to its starting value:
    /// 0, false or Progress.NotStarted.
    /// </summary>
    static internal void ClearUnloadHookInstalled()
    {
        UnloadHookInstalled = 0;
    }

    static internal void ClearUnloadFlag()
    {
        UnloadFlag = 0;
    }

    static internal void ClearStartupFlag()
    {
        StartupFlag = false;
    }

    static internal void ResetAttachProgress()
    {
        AttachProgress = e.Progress.NotStarted;
    }

    static internal void ResetInitProgress()
    {
        InitProgress = e.Progress.NotStarted;
    }

    static internal void ResetDetachProgress()
    {
        DetachProgress = e.Progress.NotStarted;
    }

    static internal void ResetExitProgress()
    {
        ExitProgress = e.Progress.NotStarted;
    }

    /// <summary>
    /// The error text is set before the default app domain setup is tried, so if that step throws,
    /// whoever reads the load error message gets text naming this stage.
    /// </summary>
    [SecuritySafeCritical]
    static internal void MarkAppDomainInitFailed(e.LanguageSupport* languageSupport)
    {
        SetLoadErrorMessage((LanguageHandlePtr*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultAppDomain();
    }

    /// <summary>
    /// Same pattern for hooking OnUnloadEvent to the module's unload events: the message is set
    /// first, then the registration runs.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    static internal void MarkUnloadRegistrationFailed(e.LanguageSupport* languageSupport)
    {
        SetLoadErrorMessage((LanguageHandlePtr*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(new EventHandler(OnUnloadEvent));
    }

    [SecurityCritical]
    static internal void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback and clears ProcessInitialized; _cexit runs only when
    /// StartedNativeRuntime is set, and the native startup state is reset to uninitialized with it.
    /// Always returns 0.
    /// </summary>
    [SecurityCritical]
    static internal int OnExitCallback(void* cookie)
    {
        _exit_callback();
        ProcessInitialized = false;
        if (StartedNativeRuntime)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            StartedNativeRuntime = false;
        }
        NativeInitialized = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [PrePrepareMethod]
    static internal void OnUnloadEvent(object sender, EventArgs args)
    {
        // Exchange sets UnloadFlag to 1 and returns the old value, so only the first event after
        // installation gets through; later events see 1 and do nothing.
        if (UnloadHookInstalled != 0 && System.Threading.Interlocked.Exchange(ref UnloadFlag, 1) == 0)
        {
            // The count is read right after the decrement: 2 drops to 1 and only the exit callback
            // runs, while 1 drops to 0 and EndProcessState runs as well.
            bool lastReference = System.Threading.Interlocked.Decrement(ref LoadCount) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                EndProcessState();
            }
        }
    }

    /// <summary>
    /// Undoes the LoadCount increment after a failed load; any exception raised here is rethrown as
    /// a nested module-load exception that keeps the original failure as its inner exception.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    static internal void HandleUnloadFailure(e.LanguageSupport* languageSupport, Exception innerException)
    {
        try
        {
            bool lastReference = System.Threading.Interlocked.Decrement(ref LoadCount) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                EndProcessState();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            // Catches thrown objects that are not Exception instances; they are reported with no
            // nested exception.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    static internal e.LanguageSupport* CreateLanguageSupport(e.LanguageSupport* languageSupport)
    {
        // Gives languageSupport a GCHandle with a null target, which SetLoadErrorMessage later
        // fills.
        AllocLoadErrorHandle((LanguageHandlePtr*)languageSupport);
        return languageSupport;
    }

    [SecurityCritical]
    static internal void ReleaseLanguageSupport(e.LanguageSupport* languageSupport)
    {
        FreeLoadErrorHandle((LanguageHandlePtr*)languageSupport);
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    static internal void InitializeLanguageSupport(e.LanguageSupport* languageSupport)
    {
        // Records whether LoadCount was raised, so the failure path undoes the count only when it
        // was actually taken.
        bool registered = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Default text, which later stages may replace, that the catch blocks pass on to
            // ModuleLoadException.
            SetLoadErrorMessage((LanguageHandlePtr*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // Raising the count in the finally of a constrained region keeps it together with
                // setting registered, so a thread abort cannot separate the two.
                System.Threading.Interlocked.Increment(ref LoadCount);
                registered = true;
            }
            RunLoadStages(languageSupport);
        }
        catch (Exception ex)
        {
            if (registered)
            {
                HandleUnloadFailure(languageSupport, ex);
            }
            // The message read here is whatever the last stage set, which need not be the default
            // text.
            ThrowModuleLoadException(GetLoadErrorMessage((LanguageHandlePtr*)languageSupport), ex);
        }
        catch
        {
            if (registered)
            {
                HandleUnloadFailure(languageSupport, null);
            }
            ThrowModuleLoadException(GetLoadErrorMessage((LanguageHandlePtr*)languageSupport), (Exception)null);
        }
    }

    [SecuritySafeCritical]
    static internal string GetLoadErrorMessage(LanguageHandlePtr* _This)
    {
        IntPtr handle = new IntPtr(*(void**)(_This));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        // The handle's target must be a string or null, and a null target yields a null message.
        return (string)gcHandle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    static internal LanguageHandlePtr* SetLoadErrorMessage(LanguageHandlePtr* _This, string t)
    {
        IntPtr handle = new IntPtr(*(void**)(_This));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        // Replaces the target in place, so the handle value stored in the slot does not change.
        gcHandle.Target = t;
        return _This;
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    static internal void FreeLoadErrorHandle(LanguageHandlePtr* _This)
    {
        IntPtr handle = new IntPtr(*(void**)(_This));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gcHandle.Free();
        *(void**)(_This) = null;
    }

    [SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    static internal LanguageHandlePtr* AllocLoadErrorHandle(LanguageHandlePtr* _This)
    {
        // A null target still gets a valid non-zero handle, so the Get and Set helpers work before
        // any message is stored.
        IntPtr handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)(_This) = handle.ToPointer();
        return _This;
    }

    [System.Diagnostics.DebuggerStepThrough]
    static internal ModuleHandle GetThisModuleHandle()
    {
        return typeof(e.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata token of this module and returns the native entry
    /// point of the method it names.
    /// </summary>
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    static internal delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        // The int cast keeps only the low 32 bits of the pointer, and ResolveMethodHandle throws
        // when they do not form a valid method token.
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)(void*)methodToken);
        IntPtr pointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}
