/*
 * Sets the y position of the Node behind a native wrapper, passing the double through unchanged.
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
    internal static void SetNodeYPos(NodeWrapper* _This, double yPos)
    {
        GetNode(*(NodeHandlePtr**)(_This)).SetYPos(yPos);
    }
}
