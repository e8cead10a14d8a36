/*
 * Wraps a native list of FPValue items behind a handle. The constructor stores the pointer and
 * whether this object owns it. Every list operation forwards that handle to MaxPlusPINVOKE, and
 * Dispose or the finalizer frees the native list only when it is owned. Calls that pass an FPValue
 * check for a pending native exception afterwards and rethrow it. Index arguments go through
 * without any range check.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class FPValueList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must call delete_FPValueList. It is cleared before the delete, so this
  /// wrapper frees the native list at most once.
  /// </summary>
  protected bool swigCMemOwn;
  internal FPValueList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null list maps to a zero handle instead of dereferencing obj, so native calls receive a null
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(FPValueList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FPValueList() {
    Dispose();
  }

  public virtual void Dispose() {
    // Zeroing the handle inside the lock makes a second Dispose skip the delete and only repeat
    // SuppressFinalize.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FPValueList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public FPValueList() : this(MaxPlusPINVOKE.new_FPValueList(), true) {
  }

  public void Append(FPValue x) {
    MaxPlusPINVOKE.FPValueList_Append(swigCPtr, FPValue.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(FPValue x, int at) {
    MaxPlusPINVOKE.FPValueList_Insert(swigCPtr, FPValue.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.FPValueList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.FPValueList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.FPValueList_SetCount(swigCPtr, n);
  }

  /// <summary>
  /// The returned FPValue is built with ownership set to true, and each call makes a new wrapper. n
  /// is not range-checked here.
  /// </summary>
  public FPValue GetItem(int n) {
    return new FPValue(MaxPlusPINVOKE.FPValueList_GetItem(swigCPtr, n), true);
  }

  public void SetItem(int n, FPValue x) {
    MaxPlusPINVOKE.FPValueList_SetItem(swigCPtr, n, FPValue.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.FPValueList___len__(swigCPtr);
  }

  public FPValue __getitem__(int n) {
    return new FPValue(MaxPlusPINVOKE.FPValueList___getitem__(swigCPtr, n), true);
  }

  public void __setitem__(int n, FPValue x) {
    MaxPlusPINVOKE.FPValueList___setitem__(swigCPtr, n, FPValue.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
