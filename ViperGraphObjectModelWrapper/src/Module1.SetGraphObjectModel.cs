/*
 * Points an object-handle holder at a new GraphObjectModel, disposing the old one first when it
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
    internal static void SetGraphObjectModel(msclr.af* _This, ViperEngine.Serialization.GraphObjectModel _new_ptr)
    {
        // This is a reference comparison, so passing the model already held does nothing, and that
        // model is never disposed while still in use.
        if (((object)Module1.GetGraphObjectModel((ObjectHandlePtr*)_This) != (object)_new_ptr))
        {
            if (Module1.GetGraphObjectModel((ObjectHandlePtr*)_This) != null &&
                (Module1.GetGraphObjectModel((ObjectHandlePtr*)_This)) is System.IDisposable)
            {
                ((System.IDisposable)Module1.GetGraphObjectModel((ObjectHandlePtr*)_This)).Dispose();
            }
            // The existing GCHandle is retargeted, not replaced, so passing null leaves the handle
            // allocated with a null target.
            Module1.SetObjectHandleTarget((ObjectHandlePtr*)_This, _new_ptr);
        }
    }
}
