/*
 * Managed wrapper for a native BaseInterfaceServer pointer. The finaliser and Dispose share one
 * path, locked on the instance, that deletes the native object only if owned.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class BaseInterfaceServer : InterfaceServer {
  private HandleRef swigCPtr;

  internal BaseInterfaceServer(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.BaseInterfaceServer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BaseInterfaceServer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BaseInterfaceServer() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BaseInterfaceServer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once the native part is released there is nothing left for the finaliser to do.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
