/*
 * Frees the GCHandle stored in an object handle slot and clears the slot, so the handle no longer
 * keeps the GraphObjectModel alive.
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

#pragma warning disable 1591

unsafe partial class Module1
{
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreeObjectHandle(ObjectHandlePtr* _This)
    {
        IntPtr handle = new IntPtr(*(void**)(_This));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        // Once the slot is cleared, a later GetGraphObjectModel on it throws
        // InvalidOperationException instead of reading a released handle.
        gcHandle.Free();
        *(void**)(_This) = null;
    }
}
