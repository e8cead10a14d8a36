/*
 * Opaque holder for a native pointer with no operations, which is passed back into native calls
 * through getCPtr.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_UBYTE {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_UBYTE(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_UBYTE() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_UBYTE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
