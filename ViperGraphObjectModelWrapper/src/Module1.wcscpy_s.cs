/*
 * Declares wcscpy_s from ucrtbase, which copies a wide string and returns 0 on success; the size
 * counts characters including the terminator, so copying "abc" needs at least 4.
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
    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    static internal extern int wcscpy_s(char* _Dst, ulong _SizeInWords, char* _Src);
}
