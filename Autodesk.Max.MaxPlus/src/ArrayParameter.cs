/*
 * Managed handle for a native ArrayParameter: it keeps the pointer in swigCPtr and, when disposed
 * or finalised, deletes the native object only if this wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class ArrayParameter : Wrapper {
  private HandleRef swigCPtr;

  internal ArrayParameter(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ArrayParameter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ArrayParameter obj) {
    // A null wrapper gives a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ArrayParameter() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete means a later Dispose cannot delete the same
          // object again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ArrayParameter(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip straight to the base class.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
