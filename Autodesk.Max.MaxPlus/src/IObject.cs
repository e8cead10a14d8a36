/*
 * Holds a native IObject pointer; Dispose deletes it only if owned, clears the handle and then
 * calls the base Dispose.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class IObject : Wrapper {
  private HandleRef swigCPtr;

  internal IObject(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.IObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used by IObjectList to pass items into native calls; null becomes a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(IObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
