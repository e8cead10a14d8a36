/*
 * Returns a node's id; the int cast is unchecked by default, so a wider id outside int range wraps
 * instead of throwing.
 */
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
    internal static int GetNodeWrapperId(NodeWrapper* _This)
    {
        return (int)GetNode(*(NodeHandlePtr**)(_This)).GetNodeId();    }
}
