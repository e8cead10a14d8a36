/*
 * Declares __FrameUnwindFilter from vcruntime140.dll with the cdecl convention; it takes an
 * _EXCEPTION_POINTERS pointer and returns an int, and SetLastError keeps the native error code.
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
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    static internal extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* _ExceptionInfo);
}
