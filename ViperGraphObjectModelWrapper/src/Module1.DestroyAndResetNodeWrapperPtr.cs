/*
 * Declares two native imports over std.ac pointers: DestroyNodeWrapperPtr, which returns nothing,
 * and ResetNodeWrapperPtr, which also takes an untyped value and returns the std.ac pointer.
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
    /// ReleaseAcObject calls this before it optionally frees the 16-byte std.ac block itself.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern void DestroyNodeWrapperPtr(std.ac* _This);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern std.ac* ResetNodeWrapperPtr(std.ac* _This, void* value);
}
