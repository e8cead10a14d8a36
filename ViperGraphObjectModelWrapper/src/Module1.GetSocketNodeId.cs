/*
 * Returns a socket's NodeId property; the int cast is unchecked by default, so a wider value
 * outside int range wraps.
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
    internal static int GetSocketNodeId(SocketWrapper* _This)
    {
        return (int)GetSocket(*(SocketHandlePtr**)(_This)).NodeId;    }
}
