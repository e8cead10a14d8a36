/*
 * Points an input-node holder at a new InputNodeData, disposing the old one first when it
 * implements IDisposable.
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
    internal static void SetInputNodeHandle(msclr.bw* _This, ViperEngine.Serialization.InputNodeData _new_ptr)
    {
        // This is a reference comparison, so passing the data already held does nothing, and that
        // object is never disposed while still in use.
        if ((object)Module1.GetInputNodeData((InputNodeHandlePtr*)_This) != (object)_new_ptr)
        {
            if (Module1.GetInputNodeData((InputNodeHandlePtr*)_This) != null &&
                (Module1.GetInputNodeData((InputNodeHandlePtr*)_This)) is System.IDisposable)
            {
                ((System.IDisposable)Module1.GetInputNodeData((InputNodeHandlePtr*)_This)).Dispose();
            }
            // The existing GCHandle is retargeted, not replaced, so passing null leaves the handle
            // allocated with a null target.
            Module1.SetInputNodeTarget((InputNodeHandlePtr*)_This, _new_ptr);
        }
    }
}
