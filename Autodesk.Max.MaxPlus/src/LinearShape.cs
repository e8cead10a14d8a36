/*
 * Wraps a native linear shape beneath ShapeObject, offering a cast from InterfaceServer, a copy
 * from another LinearShape and access to its PolyShape, with disposal following the owned-pointer
 * pattern of the other wrappers.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class LinearShape : ShapeObject {
  private HandleRef swigCPtr;

  internal LinearShape(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.LinearShape_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LinearShape obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LinearShape() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_LinearShape(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The cast result is wrapped as owned, and the pending-exception check runs only after that
  /// wrapper exists.
  /// </summary>
  public static LinearShape _CastFrom(InterfaceServer b) {
    LinearShape ret = new LinearShape(MaxPlusPINVOKE.LinearShape__CastFrom(InterfaceServer.getCPtr(b)), true);
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  /// <summary>
  /// other goes by handle, so a null argument reaches LinearShape_CopyFrom as a zero pointer.
  /// </summary>
  public void CopyFrom(LinearShape other) {
    MaxPlusPINVOKE.LinearShape_CopyFrom(swigCPtr, LinearShape.getCPtr(other));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     
  }

  /// <summary>
  /// Each call creates a new PolyShape wrapper marked as owning its pointer.
  /// </summary>
  public PolyShape GetShape() {
    PolyShape ret = new PolyShape(MaxPlusPINVOKE.LinearShape_GetShape(swigCPtr), true);
     return ret;
  }

}
}
