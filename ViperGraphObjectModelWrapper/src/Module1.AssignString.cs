/*
 * Declares three AssignString overloads imported from the native ViperGraphObjectModelWrapper
 * library; each takes a std.z target first and returns a std.z pointer, and they differ only in
 * the source argument.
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
    /// The source here is another std.z.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern std.z* AssignString(std.z* _This, std.z* other);
    
    /// <summary>
    /// The source here is a raw pointer to C# chars, which are 16-bit UTF-16 units, so the native
    /// side receives wide characters.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern std.z* AssignString(std.z* _This, char* s);
    
    /// <summary>
    /// Takes only the target and no source argument.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern std.z* AssignString(std.z* _This);
}
