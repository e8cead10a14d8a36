/*
 * Declares AssignNodeWrapperPtr from the native ViperGraphObjectModelWrapper library; it takes a
 * std.ac pointer and a NodeWrapper pointer and returns a pointer of the first argument's type.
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
    static internal extern std.ac* AssignNodeWrapperPtr(std.ac* _This, NodeWrapper* v);
}
