/*
 * Reads the auto-fit-to-content flag of the GroupNode behind a native wrapper; the bool goes back
 * to native code as one byte.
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
    internal static bool GetGroupAutoFit(GroupNodeWrapper* _This)
    {
        return GetGroupNode(*(GroupNodeHandlePtr**)(_This)).GetAutoFitToContent();    }
}
