/*
 * Returns the private-part pointer in the wrapper's first field, the same field
 * DisposeGraphObjectModelWrapper reads and SetGraphObjectModelWrapperPointer writes.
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
    internal static GraphObjectModelWrapperPrivate* GetGraphObjectModelWrapperPrivate(GraphObjectModelWrapper* _This)
    {
        return (*(GraphObjectModelWrapperPrivate**)(_This));    }
}
