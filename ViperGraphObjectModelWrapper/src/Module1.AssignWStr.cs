/*
 * Declares AssignWStr from core.dll with the cdecl convention; it takes two WStr pointers and
 * returns a WStr pointer, and SetLastError keeps the native error code for
 * Marshal.GetLastWin32Error.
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
    [DllImport("core.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    static internal extern WStr* AssignWStr(WStr* _This, WStr* other);
}
