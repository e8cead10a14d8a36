/*
 * Managed handle to a native list of WStr strings, offering append, insert, delete, count and
 * indexed get and set through MaxPlusPINVOKE, plus __len__, __getitem__ and __setitem__ calls
 * taking the same index n. A list made by the public constructor owns its native memory and frees
 * it in Dispose or the finalizer. GetItem and __getitem__ return new owning WStr objects.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class StrList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native list. It is protected so subclasses can read or clear
  /// it.
  /// </summary>
  protected bool swigCMemOwn;

  internal StrList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StrList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StrList() {
    Dispose();
  }

  public virtual void Dispose() {
    // The flag is cleared before delete_StrList and the handle is zeroed under the lock, so
    // repeated or concurrent Dispose calls free the list at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_StrList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native list and marks this wrapper as its owner.
  /// </summary>
  public StrList() : this(MaxPlusPINVOKE.new_StrList(), true) {
  }

  public void Append(WStr x) {
    MaxPlusPINVOKE.StrList_Append(swigCPtr, WStr.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// at is passed as-is, so its valid range is decided natively.
  /// </summary>
  public void Insert(WStr x, int at) {
    MaxPlusPINVOKE.StrList_Insert(swigCPtr, WStr.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.StrList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.StrList_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.StrList_SetCount(swigCPtr, n);
  }

  public WStr GetItem(int n) {
    WStr ret = new WStr(MaxPlusPINVOKE.StrList_GetItem(swigCPtr, n), true);
    return ret;
  }

  public void SetItem(int n, WStr x) {
    MaxPlusPINVOKE.StrList_SetItem(swigCPtr, n, WStr.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.StrList___len__(swigCPtr);
    return ret;
  }

  public WStr __getitem__(int n) {
    WStr ret = new WStr(MaxPlusPINVOKE.StrList___getitem__(swigCPtr, n), true);
    return ret;
  }

  public void __setitem__(int n, WStr x) {
    MaxPlusPINVOKE.StrList___setitem__(swigCPtr, n, WStr.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
