/*
 * Points a group-node holder at a new GroupNode, disposing the old one first when it implements
 * IDisposable.
 */
using System;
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
    internal static void SetGroupNodeHandle(msclr.bv* _This, ViperEngine.Serialization.GroupNode _new_ptr)
    {
        // This is a reference comparison, so passing the group already held does nothing, and that
        // group is never disposed while still in use.
        if ((object)Module1.GetGroupNode((GroupNodeHandlePtr*)_This) != (object)_new_ptr)
        {
            if (Module1.GetGroupNode((GroupNodeHandlePtr*)_This) != null &&
                (Module1.GetGroupNode((GroupNodeHandlePtr*)_This)) is System.IDisposable)
            {
                ((System.IDisposable)Module1.GetGroupNode((GroupNodeHandlePtr*)_This)).Dispose();
            }
            // The existing GCHandle is retargeted, not replaced, so passing null leaves the handle
            // allocated with a null target.
            Module1.SetGroupNodeTarget((GroupNodeHandlePtr*)_This, _new_ptr);
        }
    }
}
