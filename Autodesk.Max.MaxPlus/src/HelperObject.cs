/*
 * Wraps a native helper object as a subclass of Object, adding its own handle and a cast helper;
 * GizmoObject builds on it. Dispose deletes the native helper only if this wrapper owns it, clears
 * the handle, then lets Object release its own handle.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class HelperObject : Object {
  private HandleRef swigCPtr;

  internal HelperObject(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.HelperObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HelperObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HelperObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_HelperObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// b is passed as its InterfaceServer handle, so any wrapper derived from that class can be cast,
  /// and the result is always wrapped as owned.
  /// </summary>
  public static Autodesk.Max.MaxPlus.HelperObject _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    Autodesk.Max.MaxPlus.HelperObject ret = new Autodesk.Max.MaxPlus.HelperObject(MaxPlusPINVOKE.HelperObject__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
