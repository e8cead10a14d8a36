/*
 * Declares GetSocketWrapperPtr from the native ViperGraphObjectModelWrapper library; it reads a
 * std.bk, the type AssignSocketWrapperPtr fills, and returns a SocketWrapper pointer.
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
    static internal extern SocketWrapper* GetSocketWrapperPtr(std.bk* _This);
}
