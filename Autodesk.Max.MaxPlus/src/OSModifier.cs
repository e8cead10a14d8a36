/*
 * Wraps a native OSModifier as a Modifier, keeping its own pointer alongside the upcast one the
 * base holds. Instances come from _CastFrom, and Dispose frees this level before handing off to
 * the base.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class OSModifier : Modifier {
  private HandleRef swigCPtr;

  internal OSModifier(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.OSModifier_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties the pointer to this wrapper, so the garbage collector keeps the wrapper alive
    // for the whole of each native call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OSModifier obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OSModifier() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_OSModifier(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static OSModifier _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    OSModifier ret = new OSModifier(MaxPlusPINVOKE.OSModifier__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
