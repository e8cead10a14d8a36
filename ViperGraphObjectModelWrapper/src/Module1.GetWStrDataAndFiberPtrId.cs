/*
 * Declares GetWStrData from core.dll with cdecl, which returns a char pointer for a WStr, and
 * _getFiberPtrId from the ViperGraphObjectModelWrapper library, which takes nothing and returns an
 * untyped pointer.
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
    internal static extern char* GetWStrData(WStr* _This);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    internal static extern void* _getFiberPtrId();
}
