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
        int R = 0;
        int r3 = 0;
        int r4 = 0;
        int r2 = 0;
        // R receives the third out argument, the g position in the setter's order.
        GetGroupNode(*(GroupNodeHandlePtr**)(_This)).GetBackgroundColor(ref r2, ref r3, ref R, ref r4);
        // Returns the third channel; the other three outputs are ignored.
        return (int)R;    }
}
