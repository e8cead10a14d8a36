/*
 * Tears down a GraphObjectModelWrapper's private part: when the first field is non-null, the graph
 * holder inside is destroyed and the 8-byte block freed, in that order.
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
    internal static void DisposeGraphObjectModelWrapper(GraphObjectModelWrapper* _This)
    {
        GraphObjectModelWrapperPrivate* p = *(GraphObjectModelWrapperPrivate**)_This;
        
        if (p != null)
        {
        // A null private pointer skips both calls, so disposing a wrapper with nothing attached
        // does nothing.
        DestroyGraphObjectModelHolder((msclr.af*)p); delete((void*)(p), 8);;
        }
    }
    
}
