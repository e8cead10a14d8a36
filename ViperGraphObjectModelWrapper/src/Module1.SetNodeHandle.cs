/*
 * Points a node holder at a new Node, disposing the old one first when it implements IDisposable.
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
    internal static void SetNodeHandle(msclr.ag* _This, ViperEngine.Serialization.Node _new_ptr)
    {
        // This is a reference comparison, so passing the node already held does nothing and never
        // disposes it while still in use.
        if ((object)Module1.GetNode((NodeHandlePtr*)_This) != (object)_new_ptr)
        {
            if (Module1.GetNode((NodeHandlePtr*)_This) != null &&
                (Module1.GetNode((NodeHandlePtr*)_This)) is System.IDisposable)
            {
                ((System.IDisposable)Module1.GetNode((NodeHandlePtr*)_This)).Dispose();
            }
            // The existing GCHandle is retargeted, so passing null leaves the handle allocated
            // with a null target.
            Module1.SetNodeTarget((NodeHandlePtr*)_This, _new_ptr);
        }
    }
}
