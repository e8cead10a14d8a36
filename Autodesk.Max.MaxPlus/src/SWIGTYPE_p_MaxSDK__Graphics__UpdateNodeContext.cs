/*
 * Carries a native pointer as an opaque handle that native calls accept through getCPtr; it has no
 * Dispose or finalizer and never frees it.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls see null.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
