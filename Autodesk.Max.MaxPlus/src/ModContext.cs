/*
 * Wraps a native modifier context that yields a transform matrix and a bounding box. Each is
 * returned as a new wrapper that owns its native result. Construction, upcasting and disposal
 * follow the same ownership rules as the other derived wrappers here.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ModContext : BaseInterfaceServer {
  private HandleRef swigCPtr;

  internal ModContext(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ModContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ModContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ModContext() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ModContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public new static ModContext _CastFrom(InterfaceServer b) {
    // getCPtr turns a null argument into a zero handle. Any native error queued during the cast is
    // rethrown here before the new wrapper reaches the caller.
    ModContext ret = new ModContext(MaxPlusPINVOKE.ModContext__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Matrix3 GetTM() {
    Matrix3 ret = new Matrix3(MaxPlusPINVOKE.ModContext_GetTM(swigCPtr), true);
    return ret;
  }

  public Box3 GetBox() {
    Box3 ret = new Box3(MaxPlusPINVOKE.ModContext_GetBox(swigCPtr), true);
    return ret;
  }

}

}
