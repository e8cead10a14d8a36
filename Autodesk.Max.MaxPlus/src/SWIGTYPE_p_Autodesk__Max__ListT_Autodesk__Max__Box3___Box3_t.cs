/*
 * Carries an opaque native pointer to a list of Box3 values between interop calls, without reading
 * the list or freeing it.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls get a null pointer rather than throwing
  /// here.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
