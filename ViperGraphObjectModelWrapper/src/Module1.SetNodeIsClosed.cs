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
    /// <summary>
    /// The value is passed straight to SetIsClosed, so true sets the closed state.
    /// </summary>
    internal static void SetNodeIsClosed(NodeWrapper* _This, [MarshalAs(UnmanagedType.U1)] bool isClosed)
    {
        GetNode(*(NodeHandlePtr**)(_This)).SetIsClosed(isClosed);
    }
}
