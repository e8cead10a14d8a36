/*
 * Sets a group's node id; widening the int to long is lossless, so every int value arrives
 * unchanged.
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
    internal static void SetGroupNodeId(GroupNodeWrapper* _This, int id)
    {
        GetGroupNode(*(GroupNodeHandlePtr**)(_This)).SetNodeId((long)id);
    }
}
