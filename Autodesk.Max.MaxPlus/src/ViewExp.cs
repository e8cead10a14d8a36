/*
 * Wraps a native viewport object derived from InterfaceServer. This class adds only lifetime
 * handling and a typed cast, and passes the upcast pointer to its base.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ViewExp : InterfaceServer {
  private HandleRef swigCPtr;

  internal ViewExp(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ViewExp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ViewExp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ViewExp() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when owned, zeroes the handle so repeat calls do nothing, then
  /// chains to the base.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ViewExp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns a new owning ViewExp around the native cast result. A pending native exception is
  /// thrown instead of returning.
  /// </summary>
  public new static ViewExp _CastFrom(InterfaceServer b) {
    ViewExp ret = new ViewExp(MaxPlusPINVOKE.ViewExp__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
