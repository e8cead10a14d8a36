/*
 * Reports every pair of types as castable: neither pointer is read, so any input, null included,
 * gives true.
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

#pragma warning disable 1591

unsafe partial class Module1
{
    [return: MarshalAs(UnmanagedType.U1)]
    static internal bool CanCastTypes(std.z* sourceType, std.z* destType)
    {
        return true;
    }
}
