/*
 * Passes the same address, reinterpreted as std._Ref_count_base*, on to the native
 * ReleaseRefCountBase.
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
    internal static void ReleaseRefCountAt(std.at* _This)
    {
    ReleaseRefCountBase((std._Ref_count_base*)_This);
    }
}
