/*
 * Opaque holder for a native asset-user pointer with no methods of its own, which is handed back
 * into native calls through getCPtr.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_MaxSDK__AssetManagement__AssetUser {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_MaxSDK__AssetManagement__AssetUser(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_MaxSDK__AssetManagement__AssetUser() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_MaxSDK__AssetManagement__AssetUser obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
