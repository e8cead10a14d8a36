/*
 * Stores a private-part pointer in the wrapper's first field and returns the wrapper; the previous
 * pointer is overwritten, not freed.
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
    internal static GraphObjectModelWrapper* SetGraphObjectModelWrapperPointer(GraphObjectModelWrapper* _This, GraphObjectModelWrapperPrivate* p)
    {
        (*(GraphObjectModelWrapperPrivate**)(_This)) = p;        return _This;
    }
}
