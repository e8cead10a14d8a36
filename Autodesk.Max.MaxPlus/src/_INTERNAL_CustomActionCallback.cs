/*
 * Holds a native callback object whose ExecuteAction passes an integer to native code and returns
 * the native integer result. Its lifetime follows the owned-pointer pattern: Dispose deletes the
 * native object only when owned, zeroes the handle, and suppresses finalization.
 */
namespace Autodesk.Max.MaxPlus;

using System;
using System.Runtime.InteropServices;

public class _INTERNAL_CustomActionCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal _INTERNAL_CustomActionCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(_INTERNAL_CustomActionCallback obj) {
    // A null wrapper becomes a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~_INTERNAL_CustomActionCallback() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete__INTERNAL_CustomActionCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int ExecuteAction(int arg0) {
    // After Dispose, this passes a zero handle to the native call.
    return MaxPlusPINVOKE._INTERNAL_CustomActionCallback_ExecuteAction(swigCPtr, arg0);
  }

}
