/*
 * Sets the use-system-units flag on the InputNodeData behind a native wrapper; the bool arrives as
 * one byte, where any non-zero value means true.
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
    internal static void SetInputUseSystemUnits(InputNodeDataWrapper* _This, [MarshalAs(UnmanagedType.U1)] bool useSystemUnits)
    {
        GetInputNodeData(*(InputNodeHandlePtr**)(_This)).SetUseSystemUnits(useSystemUnits);
    }
}
