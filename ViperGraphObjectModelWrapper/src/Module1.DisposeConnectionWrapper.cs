/*
 * Tears down a ConnectionWrapper's private part: if the wrapper's first field holds a non-null
 * pointer, the connection holder in it is destroyed and its 8-byte block freed.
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
    internal static void DisposeConnectionWrapper(ConnectionWrapper* _This)
    {
        ConnectionWrapperPrivate* p = *(ConnectionWrapperPrivate**)_This;
        
        if (p != null)
        {
        // The holder is torn down while its memory is still allocated and only then freed; a null
        // pointer skips both steps.
        DestroyConnectionHolder((msclr.ca*)p); delete((void*)(p), 8);;
        }
    }
}
