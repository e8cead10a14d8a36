/*
 * Holds a native DOFParams pointer; Dispose, also run by the finaliser, deletes it only when owned
 * and clears the handle.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class DOFParams : Wrapper {
  private HandleRef swigCPtr;

  internal DOFParams(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.DOFParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DOFParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DOFParams() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A second Dispose finds a zero handle and skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_DOFParams(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
