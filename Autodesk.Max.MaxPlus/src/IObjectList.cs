/*
 * Managed wrapper for a native list of IObject items. The parameterless constructor creates and
 * owns a native list; each method forwards the pointer to a native call, and the calls that take
 * an IObject check for a pending native exception afterwards. Dispose, also run by the finaliser,
 * deletes the list only when owned.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class IObjectList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IObjectList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IObjectList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1821:RemoveEmptyFinalizers")]
  ~IObjectList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IObjectList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passes true, so this instance owns the new native list.
  /// </summary>
  public IObjectList() : this(MaxPlusPINVOKE.new_IObjectList(), true) {
  }

  public void Append(IObject x) {
    MaxPlusPINVOKE.IObjectList_Append(swigCPtr, IObject.getCPtr(x));
    // A native error is stored as pending during the call and rethrown here as a managed exception
    // once the call returns.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(IObject x, int at) {
    MaxPlusPINVOKE.IObjectList_Insert(swigCPtr, IObject.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.IObjectList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.IObjectList_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.IObjectList_SetCount(swigCPtr, n);
  }

  public IObject GetItem(int n) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IObjectList_GetItem(swigCPtr, n);
    // The returned wrapper is built as owning, so its Dispose or finaliser calls delete_IObject on
    // this pointer.
    IObject ret = new IObject(cPtr, true);
    return ret;
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.IObjectList___len__(swigCPtr);
    return ret;
  }

  public IObject __getitem__(int n) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IObjectList___getitem__(swigCPtr, n);
    // Built as owning, the same as GetItem.
    IObject ret = new IObject(cPtr, true);
    return ret;
  }

  public void SetItem(int n, IObject x) {
    MaxPlusPINVOKE.IObjectList_SetItem(swigCPtr, n, IObject.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, IObject x) {
    MaxPlusPINVOKE.IObjectList___setitem__(swigCPtr, n, IObject.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
