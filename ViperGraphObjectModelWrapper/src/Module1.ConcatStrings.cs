/*
 * Declares two ConcatStrings overloads from the native ViperGraphObjectModelWrapper library; each
 * takes a std.z result pointer and a std.z left operand and returns a std.z pointer, and they
 * differ in the right operand.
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
    /// The right operand is a pointer to 16-bit C# chars.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern std.z* ConcatStrings(std.z* _This, std.z* _Ty1, char* _Ty2);
    /// <summary>
    /// The right operand is another std.z.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern std.z* ConcatStrings(std.z* _This, std.z* _Ty1, std.z* _Ty2);
}
