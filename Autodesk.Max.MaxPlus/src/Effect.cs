/*
 * Managed wrapper for a native Effect pointer; the finaliser and Dispose share one locked path
 * that deletes the native object only if owned.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Effect : Wrapper {
  private HandleRef swigCPtr;

  internal Effect(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Effect_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Effect obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Effect() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Effect(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // With the native side released, finalisation is no longer needed.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
