/*
 * Resolves a connection handle slot to its managed Connection: the slot's pointer-sized value is
 * turned back into a GCHandle, and the handle's Target is cast.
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
    internal static Connection GetConnection(ConnectionHandlePtr* _This)
    {
        IntPtr handle = new IntPtr(*(void**)(_This));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        // A target of another type throws InvalidCastException, and a null target returns null.
        return (ViperEngine.Serialization.Connection)gcHandle.Target;
    }
}
