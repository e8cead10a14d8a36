/*
 * Sets the deprecated flag on the GraphObjectModel behind a native wrapper; the bool arrives as
 * one byte, where any non-zero value means true.
 */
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
    static internal void SetGraphDeprecated(GraphObjectModelWrapper* _This, [MarshalAs(UnmanagedType.U1)] bool deprecated)
    {
        GetGraphObjectModel(*(ObjectHandlePtr**)(_This)).SetGraphDeprecatedStatus(deprecated);
    }
}
