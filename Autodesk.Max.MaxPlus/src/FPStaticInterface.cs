/*
 * Adds a third wrapper level over FPInterfaceDesc with the same ownership and disposal pattern,
 * plus a cast from an InterfaceServer that checks for a pending native exception.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// class for FP functions through the interface
/// </summary>
public class FPStaticInterface : FPInterfaceDesc {
  private HandleRef swigCPtr;

  internal FPStaticInterface(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.FPStaticInterface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FPStaticInterface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FPStaticInterface() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Trace for an owned object: this level calls delete_FPStaticInterface and clears the
        // inherited flag, then FPInterfaceDesc.Dispose finds the flag false, skips its own delete
        // and only zeroes its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FPStaticInterface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static FPStaticInterface _CastFrom(InterfaceServer b) {
    FPStaticInterface ret = new FPStaticInterface(MaxPlusPINVOKE.FPStaticInterface__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
