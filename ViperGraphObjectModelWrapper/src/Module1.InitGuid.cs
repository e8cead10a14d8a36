/*
 * Declares two InitGuid overloads from the native ViperGraphObjectModelWrapper library; each takes
 * a PCGuid target first and returns a PCGuid pointer.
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
    /// The source here is a _GUID.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern PCGuid* InitGuid(PCGuid* _This, _GUID* other);
    
    /// <summary>
    /// The source here is another PCGuid.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern PCGuid* InitGuid(PCGuid* _This, PCGuid* other);
}
