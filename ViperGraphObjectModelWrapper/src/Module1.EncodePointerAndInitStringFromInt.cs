/*
 * Declares EncodePointer from KERNEL32 and InitStringFromInt from the native
 * ViperGraphObjectModelWrapper library.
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
    /// _initatexit_m and _initatexit_app_domain keep their exit-list block addresses only in
    /// encoded form, so DecodePointer is needed to get the raw address back.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern void* EncodePointer(void* _Ptr);
    
    /// <summary>
    /// Takes a std.z target and an int argument and returns a std.z pointer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern std.z* InitStringFromInt(std.z* _This, int create);
}
