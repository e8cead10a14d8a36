/*
 * Manages a native list of angle-axis values through MaxPlusPINVOKE, offering Append, Insert,
 * Delete, GetItem and SetItem along with __len__, __getitem__ and __setitem__ entry points. Unlike
 * AngAxis it has no base wrapper, so it tracks ownership in swigCMemOwn itself and frees the
 * native list only when that flag is set.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class AngAxisList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AngAxisList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AngAxisList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AngAxisList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing the flag before deletion and zeroing the handle afterwards keep repeated Dispose
      // calls and the finalizer from freeing the list twice.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_AngAxisList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public AngAxisList() : this(MaxPlusPINVOKE.new_AngAxisList(), true) {
  }

  public void Append(AngAxis x) {
    // A null item is sent as a zero handle, and any error the native side records is rethrown
    // after the call.
    MaxPlusPINVOKE.AngAxisList_Append(swigCPtr, AngAxis.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(AngAxis x, int at) {
    MaxPlusPINVOKE.AngAxisList_Insert(swigCPtr, AngAxis.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.AngAxisList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.AngAxisList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.AngAxisList_SetCount(swigCPtr, n);
  }

  public AngAxis GetItem(int n) {
    // Each call builds a new owning AngAxis wrapper that must be disposed on its own, since its
    // lifetime is separate from the list wrapper's.
    return new AngAxis(MaxPlusPINVOKE.AngAxisList_GetItem(swigCPtr, n), true);
  }

  public void SetItem(int n, AngAxis x) {
    MaxPlusPINVOKE.AngAxisList_SetItem(swigCPtr, n, AngAxis.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.AngAxisList___len__(swigCPtr);
  }

  public AngAxis __getitem__(int n) {
    return new AngAxis(MaxPlusPINVOKE.AngAxisList___getitem__(swigCPtr, n), true);
  }

  public void __setitem__(int n, AngAxis x) {
    MaxPlusPINVOKE.AngAxisList___setitem__(swigCPtr, n, AngAxis.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
