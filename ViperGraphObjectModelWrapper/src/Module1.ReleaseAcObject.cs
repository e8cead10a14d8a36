/*
 * Destroys a std.ac in place and, when bit 0 of flags is set, frees its 16-byte block; the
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
    internal static void* ReleaseAcObject(std.ac* _This, uint flags)
    {
    DestroyNodeWrapperPtr(_This);
        
        // Flags of 1 or 3 free the block, while 0 or 2 leave it allocated.
        if ((flags & 1) != 0)
        {
            delete((void*)_This, 16);
        }        return _This;
    }
}
