/*
 * Wraps a native reference-maker object behind a handle and forwards each call to a matching
 * MaxPlusPINVOKE entry point, passing the wrapper's handle as the first argument. On construction,
 * the base class receives the pointer after ReferenceMaker_SWIGUpcast, while this class keeps the
 * unconverted pointer for its own calls. Most methods that pass wrapper objects check afterwards
 * for an exception the native side left pending and rethrow it here. Each returned reference,
 * result or wrapper is a new managed object created with ownership set.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class ReferenceMaker : Animatable {
  /// <summary>
  /// Handle to the native object as this class sees it. Dispose zeroes it so that a repeat call
  /// skips the native delete.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted once for the base class and kept unconverted here, so each level of
  /// the hierarchy calls native code with its own pointer.
  /// </summary>
  internal ReferenceMaker(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ReferenceMaker_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ReferenceMaker obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight through to native
    // code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReferenceMaker() {
    // The finalizer reuses Dispose, so an undisposed wrapper still deletes a native object it owns
    // when it is collected.
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance keeps a finalizer call and an explicit call from both reaching the
    // delete for the same object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is inherited and shared along the chain. ReferenceTarget clears it
          // before calling this method, so only the most derived owning level issues a delete.
          // Clearing it before the delete also stops a second Dispose from deleting again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ReferenceMaker(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base cleanup runs after this level's handle is zeroed, still inside the lock.
      base.Dispose();
    }
  }
  public int NumRefs {
    get {
      return GetNumRefs();
    }
  }

  public IEnumerable<ReferenceTarget> Refs {
    get {
      // The count is read once when enumeration starts, so references added or removed during a
      // loop are not seen. For example, a count of 3 yields indices 0, 1 and 2, and a count of 0
      // yields nothing.
      int n = GetNumRefs();
      for (int i=0; i < n; i++)
        yield return GetReference(i);
    }
  }

  public static ReferenceMaker _CastFrom(InterfaceServer b) {
    // The wrapper is created first, then any exception the native cast recorded is rethrown before
    // it is returned.
    ReferenceMaker ret = new ReferenceMaker(MaxPlusPINVOKE.ReferenceMaker__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ReferenceMaker _CreateWrapper(IntPtr referencemaker_pointer) {
    // Takes ownership of the resulting native object, so disposing the returned wrapper calls
    // delete_ReferenceMaker on it.
    return new ReferenceMaker(MaxPlusPINVOKE.ReferenceMaker__CreateWrapper(referencemaker_pointer), true);
  }

  public static ReferenceMaker _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new ReferenceMaker(MaxPlusPINVOKE.ReferenceMaker__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  public void _SetValue(IntPtr referencemaker_pointer) {
    MaxPlusPINVOKE.ReferenceMaker__SetValue(swigCPtr, referencemaker_pointer);
  }

  public void DeleteMe() {
    MaxPlusPINVOKE.ReferenceMaker_DeleteMe(swigCPtr);
  }

  public int GetNumRefs() {
    return MaxPlusPINVOKE.ReferenceMaker_GetNumRefs(swigCPtr);
  }

  public ReferenceTarget GetReference(int i) {
    return new ReferenceTarget(MaxPlusPINVOKE.ReferenceMaker_GetReference(swigCPtr, i), true);
  }

  public SWIGTYPE_p_RefResult NotifyChanged() {
    return new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_NotifyChanged(swigCPtr), true);
  }

  /// <summary>
  /// Each overload below drops the last parameter and calls a separate native entry point. The
  /// number of arguments the caller supplies decides which native variant runs.
  /// </summary>
  public SWIGTYPE_p_RefResult NotifyDependents(int message, Interval changeInt, int partID, uint sclass, bool propagate, SWIGTYPE_p_RefTargetHandle hTarg, SWIGTYPE_p_NotifyDependentsOption notifyDependentsOption) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_NotifyDependents__SWIG_0(swigCPtr, message, Interval.getCPtr(changeInt), partID, sclass, propagate, SWIGTYPE_p_RefTargetHandle.getCPtr(hTarg), SWIGTYPE_p_NotifyDependentsOption.getCPtr(notifyDependentsOption)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_RefResult NotifyDependents(int message, Interval changeInt, int partID, uint sclass, bool propagate, SWIGTYPE_p_RefTargetHandle hTarg) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_NotifyDependents__SWIG_1(swigCPtr, message, Interval.getCPtr(changeInt), partID, sclass, propagate, SWIGTYPE_p_RefTargetHandle.getCPtr(hTarg)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_RefResult NotifyDependents(int message, Interval changeInt, int partID, uint sclass, bool propagate) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_NotifyDependents__SWIG_2(swigCPtr, message, Interval.getCPtr(changeInt), partID, sclass, propagate), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_RefResult NotifyDependents(int message, Interval changeInt, int partID, uint sclass) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_NotifyDependents__SWIG_3(swigCPtr, message, Interval.getCPtr(changeInt), partID, sclass), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_RefResult NotifyDependents(int message, Interval changeInt, int partID) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_NotifyDependents__SWIG_4(swigCPtr, message, Interval.getCPtr(changeInt), partID), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_RefResult NotifyDependents(int message, Interval changeInt) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_NotifyDependents__SWIG_5(swigCPtr, message, Interval.getCPtr(changeInt)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other overloads, this one passes only the message and does not check for a pending
  /// native exception.
  /// </summary>
  public SWIGTYPE_p_RefResult NotifyDependents(int message) {
    return new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_NotifyDependents__SWIG_6(swigCPtr, message), true);
  }

  public int FindRef(ReferenceTarget rtarg) {
    // A null target reaches native code as a null pointer through getCPtr, and the int result is
    // returned as it comes.
    int ret = MaxPlusPINVOKE.ReferenceMaker_FindRef(swigCPtr, ReferenceTarget.getCPtr(rtarg));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_RefResult DeleteReference(int i) {
    return new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_DeleteReference(swigCPtr, i), true);
  }

  /// <summary>
  /// delOld is passed through unchanged. The two-argument overload calls a separate native entry
  /// point instead of supplying a value for it here.
  /// </summary>
  public SWIGTYPE_p_RefResult ReplaceReference(int i, ReferenceTarget target, bool delOld) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_ReplaceReference__SWIG_0(swigCPtr, i, ReferenceTarget.getCPtr(target), delOld), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_RefResult ReplaceReference(int i, ReferenceTarget target) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.ReferenceMaker_ReplaceReference__SWIG_1(swigCPtr, i, ReferenceTarget.getCPtr(target)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RescaleWorldUnits(float f) {
    MaxPlusPINVOKE.ReferenceMaker_RescaleWorldUnits(swigCPtr, f);
  }

  public void ClearFlagInHierarchy(uint mask) {
    MaxPlusPINVOKE.ReferenceMaker_ClearFlagInHierarchy(swigCPtr, mask);
  }

}

}
