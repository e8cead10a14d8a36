/*
 * Disposes a GraphObjectModelWrapper's private part and, when bit 0 of flags is set, also frees
 * the 8-byte wrapper; the original pointer is returned either way.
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
    internal static void* ReleaseGraphObjectModelWrapper(GraphObjectModelWrapper* _This, uint flags)
    {
    DisposeGraphObjectModelWrapper(_This);
        
        if ((flags & 1) != 0)
        {
            delete((void*)_This, 8);
        }        return _This;
    }
}
