/*
 * Tears down a SocketWrapper's private part: when the first field is non-null, the socket holder
 * inside is destroyed, then its 8-byte block is freed.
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
    internal static void DisposeSocketWrapper(SocketWrapper* _This)
    {
        SocketWrapperPrivate* p = *(SocketWrapperPrivate**)_This;
        
        if (p != null)
        {
        // A null private pointer skips both calls, so an empty wrapper is left as it is.
        DestroySocketHolder((msclr.bx*)p); delete((void*)(p), 8);;
        }
    }
}
