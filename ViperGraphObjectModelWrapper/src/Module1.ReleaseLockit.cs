/*
 * Declares ReleaseLockit from msvcp140.dll with the cdecl convention; it takes one std.ai pointer
 * and returns nothing, and SetLastError keeps the native error code.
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
using System.Runtime.CompilerServices;

#pragma warning disable 1591

unsafe partial class Module1
{
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    static internal extern void ReleaseLockit(std.ai* _This);
}
