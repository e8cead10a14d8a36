/*
 * Managed wrapper for a native IMultiPassCameraEffect pointer; Dispose, which the finaliser also
 * calls, deletes the native object only when owned and then runs the base Dispose.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class IMultiPassCameraEffect : Wrapper {
  private HandleRef swigCPtr;

  internal IMultiPassCameraEffect(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.IMultiPassCameraEffect_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IMultiPassCameraEffect obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMultiPassCameraEffect() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A non-owning wrapper only zeroes its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IMultiPassCameraEffect(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
