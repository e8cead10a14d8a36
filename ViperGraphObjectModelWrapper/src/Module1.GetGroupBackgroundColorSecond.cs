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
    internal static int GetGroupBackgroundColorSecond(GroupNodeWrapper* _This)
    {
        int r = 0;
        int g = 0;
        int b = 0;
        int a = 0;
        // r receives the second out argument, the r position in the setter's order.
        GetGroupNode(*(GroupNodeHandlePtr**)(_This)).GetBackgroundColor(ref a, ref r, ref g, ref b);
        // Returns the second channel; the other three outputs are ignored.
        return r;    }
}
