/*
 * Declares two imports from the native ViperGraphObjectModelWrapper library: AppendString, which
 * takes two std.z pointers and returns one, and AllocateArrayMemory, which takes a byte count and
 * returns an untyped pointer.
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
    static internal extern std.z* AppendString(std.z* _This, std.z* right);
    
    /// <summary>
    /// The size is unsigned 64-bit, so an int of -1 converted with an unchecked cast arrives as
    /// 18446744073709551615.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern void* AllocateArrayMemory(ulong size);
}
