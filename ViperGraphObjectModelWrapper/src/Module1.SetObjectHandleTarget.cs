/*
 * Retargets the GCHandle stored in an object handle slot to a new GraphObjectModel without
 * allocating a new handle, and returns the same slot pointer.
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
    internal static ObjectHandlePtr* SetObjectHandleTarget(ObjectHandlePtr* _This, ViperEngine.Serialization.GraphObjectModel t)
    {
        IntPtr handle = new IntPtr(*(void**)(_This));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        // The slot must already hold an allocated handle; a cleared slot makes the conversion
        // above throw InvalidOperationException.
        gcHandle.Target = t;
        return _This;
    }
}
