/*
 * Returns the private-part pointer in the wrapper's first field, the field DisposeNodeWrapper
 * reads.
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
    internal static NodeWrapperPrivate* GetNodeWrapperPrivate(NodeWrapper* _This)
    {
        return *(NodeWrapperPrivate**)(_This);    }
}
