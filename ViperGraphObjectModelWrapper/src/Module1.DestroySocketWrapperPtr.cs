/*
 * Declares DestroySocketWrapperPtr from the native ViperGraphObjectModelWrapper library; it takes
 * one std.bk pointer, the type AssignSocketWrapperPtr fills, and returns nothing.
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
    static internal extern void DestroySocketWrapperPtr(std.bk* _This);
}
