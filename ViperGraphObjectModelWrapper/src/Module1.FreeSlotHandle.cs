/*
 * Frees the GCHandle stored in a slot handle and clears it, so the handle no longer keeps the
 * managed Slot alive.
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
    internal static void FreeSlotHandle(SlotHandlePtr* _This)
    {
        IntPtr handle = new IntPtr(*(void**)(_This));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        // Once it is cleared, a later GetSlot on it throws InvalidOperationException instead of
        // reading a released handle.
        gcHandle.Free();
        *(void**)(_This) = null;
    }
}
