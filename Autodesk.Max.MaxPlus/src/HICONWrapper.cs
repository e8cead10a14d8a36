/*
 * Holds a native icon wrapper that managed code can create empty or from an existing HICON, then
 * read back as a raw IntPtr. Ownership is tracked in swigCMemOwn, and Dispose deletes the native
 * wrapper only when it was created with ownership.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class HICONWrapper : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HICONWrapper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HICONWrapper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HICONWrapper() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_HICONWrapper(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HICONWrapper() : this(MaxPlusPINVOKE.new_HICONWrapper__SWIG_0(), true) {
  }

  public HICONWrapper(SWIGTYPE_p_HICON _ref) : this(MaxPlusPINVOKE.new_HICONWrapper__SWIG_1(SWIGTYPE_p_HICON.getCPtr(_ref)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returned as a bare IntPtr with no wrapper or ownership tracking around it.
  /// </summary>
  public IntPtr GetHICON() {
    return MaxPlusPINVOKE.HICONWrapper_GetHICON(swigCPtr);
  }

}

}
