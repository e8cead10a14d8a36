/*
 * Wraps a native InterfaceServer pointer for managed code, remembers whether this wrapper owns it,
 * and releases it at most once through Dispose or the finalizer.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class InterfaceServer : Wrapper {
  private HandleRef swigCPtr;

  internal InterfaceServer(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.InterfaceServer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InterfaceServer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InterfaceServer() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the native delete, so a second Dispose, including one from
        // the finalizer, cannot free the pointer twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_InterfaceServer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
