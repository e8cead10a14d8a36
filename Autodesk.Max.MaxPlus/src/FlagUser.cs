/*
 * Wraps a native object that holds uint flags, with calls to set, clear, test, copy, combine,
 * match, export and import them. Overloads that take another FlagUser pass its pointer through
 * getCPtr, where null becomes a zero pointer. Like _CastFrom, they check for a pending native
 * exception afterwards, while calls taking only uint values do not.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class FlagUser : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base Wrapper receives the pointer from FlagUser_SWIGUpcast, while this class keeps the
  /// original pointer for its own calls.
  /// </summary>
  internal FlagUser(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.FlagUser_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FlagUser obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FlagUser() {
    Dispose();
  }

  /// <summary>
  /// Because swigCMemOwn is cleared before delete_FlagUser, a later Dispose or the finalizer cannot
  /// delete the same native object again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FlagUser(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The new wrapper owns its native result (true), so disposing it calls delete_FlagUser.
  /// </summary>
  public static FlagUser _CastFrom(InterfaceServer b) {
    FlagUser ret = new FlagUser(MaxPlusPINVOKE.FlagUser__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetFlag(fl) reaches a separate native entry point, and val is not filled in from managed code.
  /// </summary>
  public void SetFlag(uint fl, bool val) {
    MaxPlusPINVOKE.FlagUser_SetFlag__SWIG_0(swigCPtr, fl, val);
  }

  public void SetFlag(uint fl) {
    MaxPlusPINVOKE.FlagUser_SetFlag__SWIG_1(swigCPtr, fl);
  }

  public void ClearFlag(uint fl) {
    MaxPlusPINVOKE.FlagUser_ClearFlag(swigCPtr, fl);
  }

  public bool GetFlag(uint fl) {
    return MaxPlusPINVOKE.FlagUser_GetFlag(swigCPtr, fl);
  }

  public void ClearAllFlags() {
    MaxPlusPINVOKE.FlagUser_ClearAllFlags(swigCPtr);
  }

  public void CopyFlags(uint fl) {
    MaxPlusPINVOKE.FlagUser_CopyFlags__SWIG_0(swigCPtr, fl);
  }

  /// <summary>
  /// fu is read through its own swigCPtr, so a null or already disposed fu yields a zero pointer.
  /// Any error the native call records is rethrown here.
  /// </summary>
  public void CopyFlags(FlagUser fu) {
    MaxPlusPINVOKE.FlagUser_CopyFlags__SWIG_1(swigCPtr, FlagUser.getCPtr(fu));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyFlags(uint fl, uint mask) {
    MaxPlusPINVOKE.FlagUser_CopyFlags__SWIG_2(swigCPtr, fl, mask);
  }

  public void CopyFlags(FlagUser fu, uint mask) {
    MaxPlusPINVOKE.FlagUser_CopyFlags__SWIG_3(swigCPtr, FlagUser.getCPtr(fu), mask);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void OrFlags(FlagUser fu) {
    MaxPlusPINVOKE.FlagUser_OrFlags(swigCPtr, FlagUser.getCPtr(fu));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AndFlags(FlagUser fu) {
    MaxPlusPINVOKE.FlagUser_AndFlags(swigCPtr, FlagUser.getCPtr(fu));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool FlagMatch(uint fmask, uint fl) {
    return MaxPlusPINVOKE.FlagUser_FlagMatch__SWIG_0(swigCPtr, fmask, fl);
  }

  public bool FlagMatch(uint fmask, FlagUser fu) {
    bool ret = MaxPlusPINVOKE.FlagUser_FlagMatch__SWIG_1(swigCPtr, fmask, FlagUser.getCPtr(fu));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ExportFlags hands back a plain uint and ImportFlags accepts one, and neither value is checked
  /// or masked in managed code.
  /// </summary>
  public uint ExportFlags() {
    return MaxPlusPINVOKE.FlagUser_ExportFlags(swigCPtr);
  }

  public void ImportFlags(uint fl) {
    MaxPlusPINVOKE.FlagUser_ImportFlags(swigCPtr, fl);
  }

}

}
