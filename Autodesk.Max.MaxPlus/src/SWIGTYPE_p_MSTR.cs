/*
 * Holds a native pointer as an opaque handle for native calls via getCPtr; lacking Dispose or a
 * finalizer, it never frees its target.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_MSTR {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_MSTR(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_MSTR() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_MSTR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
