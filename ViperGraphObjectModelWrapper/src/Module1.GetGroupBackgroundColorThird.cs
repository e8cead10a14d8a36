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
    internal static int GetGroupBackgroundColorThird(GroupNodeWrapper* _This)
    {
        int g = 0;
        int r = 0;
        int b = 0;
        int a = 0;
        // g receives the third out argument, the g position in the setter's order.
        GetGroupNode(*(GroupNodeHandlePtr**)(_This)).GetBackgroundColor(ref a, ref r, ref g, ref b);
        // Returns the third channel; the other three outputs are ignored.
        return g;    }
}
