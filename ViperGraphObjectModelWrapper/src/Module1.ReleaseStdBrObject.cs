/*
 * Destroys a std.br in place and, when bit 0 of flags is set, frees its 16-byte block; the
 * original pointer is returned either way.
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
    internal static void* ReleaseStdBrObject(std.br* _This, uint flags)
    {
        DestroyGroupNodeWrapperPtr(_This);
        
        if ((flags & 1) != 0)
        {
            delete((void*)_This, 16);
        }        return _This;
    }
}
