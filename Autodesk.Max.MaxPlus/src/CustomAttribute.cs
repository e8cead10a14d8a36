namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

/// <summary>
/// Derives from ReferenceTarget and serves as the abstract base class for custom attributes.
/// </summary>
public class CustomAttribute : ReferenceTarget {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, while this class keeps the original
  /// pointer for its own native calls.
  /// </summary>
  internal CustomAttribute(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.CustomAttribute_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CustomAttribute obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CustomAttribute() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is inherited. It is cleared here before base.Dispose runs, so this
        // class issues the delete through its own pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_CustomAttribute(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Catches and casts an InterfaceServer to a CustomAttribute.
  /// </summary>
  /// <param name="b">The InterfaceServer to cast from.</param>
  /// <returns>The CustomAttribute equivalent of InterfaceServer b.</returns>
  public static CustomAttribute _CastFrom(InterfaceServer b) {
    // A null b is passed as a zero handle. The wrapper is created with the ownership argument
    // true; a native exception is thrown after it is built.
    CustomAttribute ret = new CustomAttribute(MaxPlusPINVOKE.CustomAttribute__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName(bool localized) {
    // The returned name is copied by PtrToStringUni and is null when the native pointer is zero.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.CustomAttribute_GetName(swigCPtr, localized));
  }

}

}
