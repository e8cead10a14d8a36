/*
 * Sets a group's background color, passing the components in a, r, g, b order, the same order
 * GetBackgroundColor fills them.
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
    static internal void SetGroupBackgroundColor(GroupNodeWrapper* _This, int a, int r, int g, int b)
    {
        GetGroupNode(*(GroupNodeHandlePtr**)(_This)).SetBackgroundColor(a, r, g, b);
    }
}
