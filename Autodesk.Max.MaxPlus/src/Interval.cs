/*
 * Wraps a native Interval pointer; when the wrapper owns it, Dispose or the finalizer deletes it
 * exactly once.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Interval : Wrapper {
  private HandleRef swigCPtr;

  internal Interval(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Interval_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Interval obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Interval() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Interval(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip the delete, whether or not this wrapper
        // owned the pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
