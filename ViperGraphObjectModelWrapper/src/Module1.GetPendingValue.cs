/*
 * Returns the GCHandle stored in PendingValueHandle boxed as a ValueType, or null when no handle
 * value is stored.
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
    static internal System.ValueType GetPendingValue()
    {
        if (PendingValueHandle != null)
        {
            IntPtr handle = new IntPtr(PendingValueHandle);
            // The result is the handle struct itself, not its Target, so a caller wanting the
            // object must read Target from the unboxed handle.
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(handle);
        }
        else
        {
            return null;
        }
    }
}
