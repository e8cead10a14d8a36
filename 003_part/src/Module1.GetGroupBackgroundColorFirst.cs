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
        int R = 0;
        int r2 = 0;
        int r4 = 0;
        int r3 = 0;
        // Only the first out argument is used; the other three are filled and discarded.
        GetGroupNode(*(GroupNodeHandlePtr**)(_This)).GetBackgroundColor(ref r3, ref R, ref r4, ref r2);
        // Returns the value written to the first out argument, the a position of
        // SetBackgroundColor.
        return (int)r3;    }
}
