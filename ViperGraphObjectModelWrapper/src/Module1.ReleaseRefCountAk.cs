/*
 * Passes the same address, reinterpreted as std.am._Bxty*, on to ReleaseStringBuffer; nothing else
 * is done.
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
    internal static void ReleaseRefCountAk(std.ak* _This)
    {
    ReleaseStringBuffer((std.am._Bxty*)_This);
    }
}
