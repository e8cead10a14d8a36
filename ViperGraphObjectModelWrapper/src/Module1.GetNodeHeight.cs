/*
 * Returns the height of the Node behind a native wrapper, passed through unchanged as a double.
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
    internal static double GetNodeHeight(NodeWrapper* _This)
    {
        return GetNode(*(NodeHandlePtr**)(_This)).GetHeight();    }
}
