/*
 * Declares native memory and process-control imports: AllocateMemory, delete and two FreeMemory
 * overloads from the ViperGraphObjectModelWrapper library, and terminate from ucrtbase.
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
    static internal extern void* AllocateMemory(ulong _Size);
    
    /// <summary>
    /// Standard terminate calls the installed terminate handler, which by default aborts the
    /// process, so the call does not return.
    /// </summary>
    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    static internal extern void terminate();
    
    /// <summary>
    /// Takes the block size along with the pointer; callers here pass 8 for wrapper blocks and
    /// private parts, 16 for std.ac, std.bm and std.br blocks, and 32 for std.z blocks.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern void delete(void* p, ulong size);
    
    /// <summary>
    /// The sized FreeMemory takes the byte count with the pointer; the overload below takes only
    /// the pointer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern void FreeMemory(void* p, ulong size);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern void FreeMemory(void* p);
}
