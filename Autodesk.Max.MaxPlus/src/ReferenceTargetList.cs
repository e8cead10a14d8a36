/*
 * Wraps a native list of reference targets that managed code can create, fill and index. The
 * parameterless constructor allocates the native list and owns it. Item access returns new owning
 * ReferenceTarget wrappers, and calls that pass a target rethrow any pending native exception.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ReferenceTargetList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ReferenceTargetList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ReferenceTargetList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReferenceTargetList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ReferenceTargetList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Chains to the internal constructor with ownership true, so Dispose or the finalizer deletes
  /// the native list.
  /// </summary>
  public ReferenceTargetList() : this(MaxPlusPINVOKE.new_ReferenceTargetList(), true) {
  }

  /// <summary>
  /// A null target is passed as a null pointer through ReferenceTarget.getCPtr.
  /// </summary>
  public void Append(ReferenceTarget x) {
    MaxPlusPINVOKE.ReferenceTargetList_Append(swigCPtr, ReferenceTarget.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(ReferenceTarget x, int at) {
    MaxPlusPINVOKE.ReferenceTargetList_Insert(swigCPtr, ReferenceTarget.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    // Passes the index straight to native code without any check on the managed side.
    MaxPlusPINVOKE.ReferenceTargetList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.ReferenceTargetList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.ReferenceTargetList_SetCount(swigCPtr, n);
  }

  public ReferenceTarget GetItem(int n) {
    // Each call returns a fresh wrapper with ownership set, even for the same index.
    return new ReferenceTarget(MaxPlusPINVOKE.ReferenceTargetList_GetItem(swigCPtr, n), true);
  }

  /// <summary>
  /// __len__ and __getitem__ call their own native entry points, separate from GetCount and
  /// GetItem.
  /// </summary>
  public int __len__() {
    return MaxPlusPINVOKE.ReferenceTargetList___len__(swigCPtr);
  }

  public ReferenceTarget __getitem__(int n) {
    return new ReferenceTarget(MaxPlusPINVOKE.ReferenceTargetList___getitem__(swigCPtr, n), true);
  }

  public void SetItem(int n, ReferenceTarget x) {
    MaxPlusPINVOKE.ReferenceTargetList_SetItem(swigCPtr, n, ReferenceTarget.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like SetItem, this checks for a pending native exception after the call.
  /// </summary>
  public void __setitem__(int n, ReferenceTarget x) {
    MaxPlusPINVOKE.ReferenceTargetList___setitem__(swigCPtr, n, ReferenceTarget.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
