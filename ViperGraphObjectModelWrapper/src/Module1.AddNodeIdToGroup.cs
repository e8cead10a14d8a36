/*
 * Adds a node id to the group node behind a native GroupNodeWrapper, widening the int id to long
 * for the managed GroupNode call.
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
    internal static void AddNodeIdToGroup(GroupNodeWrapper* _This, int nodeId)
    {
        // The wrapper's first field points at the slot holding the group node's GCHandle, which
        // GetGroupNode resolves to the managed object.
        GetGroupNode(*(GroupNodeHandlePtr**)(_This)).AddNodeIdToGroupBox((long)nodeId);
    }
}
