/*
 * Wraps a native Menu pointer and deletes it once if this wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Menu : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper stays reachable during a native
  /// call and the finalizer cannot delete the object mid-call.
  /// </summary>
  internal Menu(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Menu_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Menu obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Menu() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Menu(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
