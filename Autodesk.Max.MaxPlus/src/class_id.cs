/*
 * Wraps a native class ID made of two unsigned parts, A and B, for managed code. A wrapper is
 * built either over an existing native pointer with a chosen ownership flag, or through a public
 * constructor that creates a native object the wrapper owns. The getters and setters pass the
 * stored handle to MaxPlusPINVOKE, and Dispose frees the native object only when the wrapper owns
 * it, then clears the handle.
 */
using Autodesk.Max;
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using Autodesk.Max.Wrappers;


namespace Autodesk.Max.MaxPlus {
public class Class_ID : Wrapper {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The Wrapper base receives the upcast pointer, while swigCPtr keeps the original one, which
  /// every Class_ID-specific call uses.
  /// </summary>
  internal Class_ID(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Class_ID_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Class_ID obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Class_ID() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The zero-handle check makes repeated Dispose calls, including the finalizer after an
      // explicit Dispose, do nothing on this object's side.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Class_ID(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Class_ID() : this(MaxPlusPINVOKE.new_Class_ID__SWIG_0(), true) {
  }

  public Class_ID(Class_ID cid) : this(MaxPlusPINVOKE.new_Class_ID__SWIG_1(Class_ID.getCPtr(cid)), true) {
    // Native errors during construction are queued rather than thrown across the boundary, so the
    // pending exception is rethrown here after the native call returns.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Class_ID(uint aa, uint bb) : this(MaxPlusPINVOKE.new_Class_ID__SWIG_2(aa, bb), true) {
  }

  public uint GetPartA() {
    return MaxPlusPINVOKE.Class_ID_GetPartA(swigCPtr);
  }

  public uint GetPartB() {
    return MaxPlusPINVOKE.Class_ID_GetPartB(swigCPtr);
  }

  public void SetPartA(uint aa) {
    MaxPlusPINVOKE.Class_ID_SetPartA(swigCPtr, aa);
  }

  public void SetPartB(uint bb) {
    MaxPlusPINVOKE.Class_ID_SetPartB(swigCPtr, bb);
  }

  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Class_ID__ToString(swigCPtr), true);
  }

}

}
