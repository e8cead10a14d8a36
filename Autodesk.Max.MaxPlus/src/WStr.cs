/*
 * Wraps a native wide string behind a HandleRef and records whether this object owns the native
 * memory. The constructors build a native string that is empty, copied from a .NET string, or
 * copied from another WStr. The factory methods wrap raw pointers and take ownership. Dispose
 * frees the native string only when owned, zeroes the handle, and then disposes the base.
 */
namespace Autodesk.Max.MaxPlus;

using System;
using System.Runtime.InteropServices;

public class WStr : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, while swigCPtr keeps the original pointer for
  /// WStr-specific native calls.
  /// </summary>
  internal WStr(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.WStr_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WStr obj) {
    // A null WStr maps to a zero handle, so native calls receive a null pointer instead of failing
    // in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WStr() {
    Dispose();
  }

  public override void Dispose() {
    // The lock serializes Dispose calls from user code and the finalizer. Clearing the ownership
    // flag before deleting, and zeroing the handle afterward, makes a second call skip the native
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_WStr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public WStr() : this(MaxPlusPINVOKE.new_WStr__SWIG_0(), true) {
  }

  public WStr(string wcstr) : this(MaxPlusPINVOKE.new_WStr__SWIG_1(wcstr), true) {
  }

  public WStr(WStr ws) : this(MaxPlusPINVOKE.new_WStr__SWIG_2(WStr.getCPtr(ws)), true) {
    // An exception raised natively during the copy is stored as pending and rethrown here as a
    // managed exception.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static WStr _CreateWrapper(IntPtr wstr_pointer) {
    return new WStr(MaxPlusPINVOKE.WStr__CreateWrapper(wstr_pointer), true);
  }

  public static WStr _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new WStr(MaxPlusPINVOKE.WStr__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  public void _SetValue(IntPtr wstr_pointer) {
    MaxPlusPINVOKE.WStr__SetValue(swigCPtr, wstr_pointer);
  }

  public string Contents() {
    // Reads the returned pointer as UTF-16 text up to its null terminator.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.WStr_Contents(swigCPtr));
  }

  public override SWIGTYPE_p_WStr _ToString() {
    // The returned wrapper owns its native result, since the ownership flag is true.
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.WStr__ToString(swigCPtr), true);
  }

  public static bool MatchPattern(WStr s, WStr ptrn, bool ignoreCase) {
    bool ret = MaxPlusPINVOKE.WStr_MatchPattern__SWIG_0(WStr.getCPtr(s), WStr.getCPtr(ptrn), ignoreCase);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool MatchPattern(WStr s, WStr ptrn) {
    bool ret = MaxPlusPINVOKE.WStr_MatchPattern__SWIG_1(WStr.getCPtr(s), WStr.getCPtr(ptrn));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool MaxAlphaNumCompare(string a, string b) {
    return MaxPlusPINVOKE.WStr_MaxAlphaNumCompare(a, b);
  }

  public static bool MaxAlphaNumCompareNoCase(string a, string b) {
    return MaxPlusPINVOKE.WStr_MaxAlphaNumCompareNoCase(a, b);
  }

}
