/*
 * Sets the height of the GroupNode behind a native wrapper, passing the double through unchanged.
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
    internal static void SetGroupHeight(GroupNodeWrapper* _This, double h)
    {
        GetGroupNode(*(GroupNodeHandlePtr**)(_This)).SetHeight(h);
    }
}
