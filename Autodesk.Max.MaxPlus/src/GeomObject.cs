/*
 * Wraps a native geometry object so managed code can query it through P/Invoke calls on
 * MaxPlusPINVOKE. The wrapper keeps its own native handle alongside the one held by its Object
 * base, and Dispose releases this level before chaining to the base. Instances come from _CastFrom
 * or the internal constructor, and each query passes the handle straight to native code.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class GeomObject : Object {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer produced by GeomObject_SWIGUpcast, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  internal GeomObject(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.GeomObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GeomObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeomObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_GeomObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static Autodesk.Max.MaxPlus.GeomObject _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    Autodesk.Max.MaxPlus.GeomObject ret = new Autodesk.Max.MaxPlus.GeomObject(MaxPlusPINVOKE.GeomObject__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IsInstanceDependent() {
    return MaxPlusPINVOKE.GeomObject_IsInstanceDependent(swigCPtr);
  }

  public int NumberOfRenderMeshes() {
    return MaxPlusPINVOKE.GeomObject_NumberOfRenderMeshes(swigCPtr);
  }

  public bool CanDoDisplacementMapping() {
    return MaxPlusPINVOKE.GeomObject_CanDoDisplacementMapping(swigCPtr);
  }

}

}
