/*
 * Wraps a native list of IPoint2 values in a disposable class whose members each forward the held
 * pointer to a MaxPlusPINVOKE entry point. The count and contents live natively. Only the members
 * that pass an IPoint2 in check for a pending native error and rethrow it.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

public class IPoint2List : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native list; it is set from the constructor argument and
  /// cleared on the first delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal IPoint2List(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPoint2List obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPoint2List() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance keeps Dispose calls from user code and the finalizer from running at
    // the same time; the zeroed handle makes later calls skip the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IPoint2List(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IPoint2List() : this(MaxPlusPINVOKE.new_IPoint2List(), true) {
  }

  public void Append(IPoint2 x) {
    MaxPlusPINVOKE.IPoint2List_Append(swigCPtr, IPoint2.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(IPoint2 x, int at) {
    MaxPlusPINVOKE.IPoint2List_Insert(swigCPtr, IPoint2.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.IPoint2List_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.IPoint2List_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    // The count is passed through without a check, so native code decides what a negative or
    // larger value does.
    MaxPlusPINVOKE.IPoint2List_SetCount(swigCPtr, n);
  }

  public IPoint2 GetItem(int n) {
    // Each call wraps the returned pointer in a new IPoint2 flagged as owning.
    return new IPoint2(MaxPlusPINVOKE.IPoint2List_GetItem(swigCPtr, n), true);
  }

  public void SetItem(int n, IPoint2 x) {
    MaxPlusPINVOKE.IPoint2List_SetItem(swigCPtr, n, IPoint2.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.IPoint2List___len__(swigCPtr);
  }

  public IPoint2 __getitem__(int n) {
    return new IPoint2(MaxPlusPINVOKE.IPoint2List___getitem__(swigCPtr, n), true);
  }

  public void __setitem__(int n, IPoint2 x) {
    MaxPlusPINVOKE.IPoint2List___setitem__(swigCPtr, n, IPoint2.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
