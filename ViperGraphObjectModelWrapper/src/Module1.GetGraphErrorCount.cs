/*
 * Returns the error count of the GraphObjectModel behind a native wrapper, passed through
 * unchanged.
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
    internal static int GetGraphErrorCount(GraphObjectModelWrapper* _This)
    {
        return GetGraphObjectModel(*(ObjectHandlePtr**)(_This)).GetErrorCount();    }
}
