/*
 * Wraps a native gizmo helper so its wire color can be read from managed code; it adds its own
 * handle on top of the HelperObject chain and releases it in Dispose before the base does.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class GizmoObject : HelperObject {
  private HandleRef swigCPtr;

  internal GizmoObject(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.GizmoObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GizmoObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GizmoObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_GizmoObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static Autodesk.Max.MaxPlus.GizmoObject _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    // The cast result is wrapped as owned before any pending native exception is rethrown, so on
    // failure that wrapper is left for its finalizer to release.
    Autodesk.Max.MaxPlus.GizmoObject ret = new Autodesk.Max.MaxPlus.GizmoObject(MaxPlusPINVOKE.GizmoObject__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new Point3 wrapper with ownership set, so disposing it releases that
  /// native value.
  /// </summary>
  public Autodesk.Max.MaxPlus.Point3 WireColor() {
    return new Autodesk.Max.MaxPlus.Point3(MaxPlusPINVOKE.GizmoObject_WireColor(swigCPtr), true);
  }

}

}
