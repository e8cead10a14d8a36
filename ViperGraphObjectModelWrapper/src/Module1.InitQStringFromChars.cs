/*
 * Declares InitQStringFromChars from Qt5Core.dll with cdecl; the source is an sbyte pointer, so it
 * carries 8-bit characters, not 16-bit C# chars.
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
    [DllImport("Qt5Core.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    static internal extern QString* InitQStringFromChars(QString* _This, sbyte* s);
    
}
