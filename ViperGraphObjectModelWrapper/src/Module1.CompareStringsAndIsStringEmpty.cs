/*
 * Declares two native imports over std.z pointers from the ViperGraphObjectModelWrapper library:
 * CompareStrings returns an int, and IsStringEmpty returns a bool.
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
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern int CompareStrings(std.z* _This, std.z* other);
    
    /// <summary>
    /// The bool is marshalled as a single byte, so only a native zero byte reads as false and any
    /// other byte value reads as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern bool IsStringEmpty(std.z* _This);
}
