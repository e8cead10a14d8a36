/*
 * Points a socket holder at a new Socket, disposing the old one first when it implements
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
    internal static void SetSocketHandle(msclr.bx* _This, ViperEngine.Serialization.Socket _new_ptr)
    {
        // This is a reference comparison, so passing the socket already held does nothing, and
        // that socket is never disposed while still in use.
        if ((object)Module1.GetSocket((SocketHandlePtr*)_This) != (object)_new_ptr)
        {
            if (Module1.GetSocket((SocketHandlePtr*)_This) != null &&
                (Module1.GetSocket((SocketHandlePtr*)_This)) is System.IDisposable)
            {
                ((System.IDisposable)Module1.GetSocket((SocketHandlePtr*)_This)).Dispose();
            }
            // The existing GCHandle is retargeted, so passing null leaves the handle allocated
            // with a null target.
            Module1.SetSocketTarget((SocketHandlePtr*)_This, _new_ptr);
        }
    }
}
