/*
 * Managed wrapper for a native BaseInterface pointer, derived from InterfaceServer; Dispose
 * deletes the native object when owned and then calls the base Dispose.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class BaseInterface : InterfaceServer {
  private HandleRef swigCPtr;

  internal BaseInterface(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.BaseInterface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object, or a zero pointer for null, into native calls.
  /// </summary>
  internal static HandleRef getCPtr(BaseInterface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BaseInterface() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BaseInterface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
