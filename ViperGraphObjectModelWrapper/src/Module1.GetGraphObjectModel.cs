/*
 * Resolves an object handle slot to its managed GraphObjectModel by turning the stored value back
 * into a GCHandle; the graph getters and setters and SetGraphObjectModel all go through it.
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
    [SecuritySafeCritical]
    internal static GraphObjectModel GetGraphObjectModel(ObjectHandlePtr* _This)
    {
        IntPtr handle = new IntPtr(*(void**)(_This));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        // A null target returns null, and a target of another type throws InvalidCastException.
        return (ViperEngine.Serialization.GraphObjectModel)gcHandle.Target;
    }
}
