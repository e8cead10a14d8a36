/*
 * Sets a node's id; widening the int to long is lossless, so every int value arrives unchanged.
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
    internal static void SetNodeWrapperId(NodeWrapper* _This, int id)
    {
        GetNode(*(NodeHandlePtr**)(_This)).SetNodeId((long)id);
    }
}
