/*
 * Carries a native pointer as an opaque handle that getCPtr hands to native calls; with no Dispose
 * or finalizer, it never frees it.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PBITMAPINFO {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PBITMAPINFO(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PBITMAPINFO() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PBITMAPINFO obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
