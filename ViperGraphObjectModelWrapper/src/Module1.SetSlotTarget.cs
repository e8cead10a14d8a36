/*
 * Retargets the GCHandle stored in a slot handle to a new Slot without allocating a new handle,
 * and returns the same pointer.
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
    internal static SlotHandlePtr* SetSlotTarget(SlotHandlePtr* _This, ViperEngine.Serialization.Slot t)
    {
        IntPtr handle = new IntPtr(*(void**)(_This));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        // The handle must already be allocated; a cleared slot makes the conversion above throw
        // InvalidOperationException.
        gcHandle.Target = t;
        return _This;
    }
}
