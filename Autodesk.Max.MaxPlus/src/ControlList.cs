/*
 * Wraps a native list of Control objects through a handle. Methods that take a Control check for a
 * pending native exception after the call and rethrow it as a .NET exception. Delete, SetCount and
 * the getters make no such check. GetCount and GetItem sit alongside __len__ and __getitem__,
 * which reach separate native entry points.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

public class ControlList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ControlList(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ControlList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ControlList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ControlList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passing true makes this wrapper the owner, so Dispose or the finalizer deletes the native
  /// list.
  /// </summary>
  public ControlList() : this(MaxPlusPINVOKE.new_ControlList(), true) {
  }

  public void Append(Control x) {
    MaxPlusPINVOKE.ControlList_Append(swigCPtr, Control.getCPtr(x));
    // The pending-exception check must run right after the native call, before another call can
    // replace or clear the stored exception.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(Control x, int at) {
    MaxPlusPINVOKE.ControlList_Insert(swigCPtr, Control.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.ControlList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.ControlList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.ControlList_SetCount(swigCPtr, n);
  }

  public Control GetItem(int n) {
    // Each call builds a new Control wrapper marked as owning its pointer, so two calls with the
    // same index give two distinct wrappers.
    return new Control(MaxPlusPINVOKE.ControlList_GetItem(swigCPtr, n), true);
  }

  public int __len__() {
    return MaxPlusPINVOKE.ControlList___len__(swigCPtr);
  }

  public Control __getitem__(int n) {
    return new Control(MaxPlusPINVOKE.ControlList___getitem__(swigCPtr, n), true);
  }

  public void SetItem(int n, Control x) {
    MaxPlusPINVOKE.ControlList_SetItem(swigCPtr, n, Control.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, Control x) {
    MaxPlusPINVOKE.ControlList___setitem__(swigCPtr, n, Control.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
