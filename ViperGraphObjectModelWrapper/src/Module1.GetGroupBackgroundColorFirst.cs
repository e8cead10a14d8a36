/*
 * Returns the a component of a group's background color, the first of the four values
 * GetBackgroundColor fills in.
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
    internal static int GetGroupBackgroundColorFirst(GroupNodeWrapper* _This)
    {
        int r = 0;
        int b = 0;
        int g = 0;
        int a = 0;
        // The a, r, g, b order matches SetGroupBackgroundColor, so a color stored as (255, 10, 20,
        // 30) makes this return 255.
        GetGroupNode(*(GroupNodeHandlePtr**)(_This)).GetBackgroundColor(ref a, ref r, ref g, ref b);
        return a;    }
}
