/*
 * Declares four native imports from the ViperGraphObjectModelWrapper library, _Init_thread_wait,
 * _Init_thread_notify, _Init_thread_unlock and _Init_thread_lock, none of which returns a value.
 * Each is bound by name with security stack walks suppressed.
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
    /// <summary>
    /// The only one that takes an argument: an unsigned 32-bit timeout.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_wait(uint _Timeout);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_notify();
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_unlock();
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_lock();
}
