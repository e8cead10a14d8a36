/*
 * Wraps a native list of IParamBlock2 objects in a disposable managed class. Each member forwards
 * the held pointer to a matching MaxPlusPINVOKE entry point, so the items and the count live only
 * on the native side and nothing is cached here. Dispose should be the last call, because it
 * zeroes the handle.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

public class IParamBlock2List : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until each
  /// native call returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native list; when false, the list belongs elsewhere and is left
  /// alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal IParamBlock2List(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IParamBlock2List obj) {
    // A null wrapper maps to a zero pointer, so native calls receive null rather than failing
    // here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IParamBlock2List() {
    Dispose();
  }

  public virtual void Dispose() {
    // The ownership flag is cleared before the delete and the handle is then zeroed, so a second
    // Dispose, from the finalizer or another thread, does nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IParamBlock2List(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IParamBlock2List() : this(MaxPlusPINVOKE.new_IParamBlock2List(), true) {
  }

  public void Append(IParamBlock2 x) {
    MaxPlusPINVOKE.IParamBlock2List_Append(swigCPtr, IParamBlock2.getCPtr(x));
    // Every member that passes an IParamBlock2 in checks for a pending native error afterwards and
    // rethrows it; the other members have no such check.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(IParamBlock2 x, int at) {
    MaxPlusPINVOKE.IParamBlock2List_Insert(swigCPtr, IParamBlock2.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.IParamBlock2List_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.IParamBlock2List_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.IParamBlock2List_SetCount(swigCPtr, n);
  }

  public IParamBlock2 GetItem(int n) {
    // Every call builds a new wrapper and passes true for ownership, so two reads of the same
    // index give two distinct managed objects.
    return new IParamBlock2(MaxPlusPINVOKE.IParamBlock2List_GetItem(swigCPtr, n), true);
  }

  public int __len__() {
    return MaxPlusPINVOKE.IParamBlock2List___len__(swigCPtr);
  }

  public IParamBlock2 __getitem__(int n) {
    return new IParamBlock2(MaxPlusPINVOKE.IParamBlock2List___getitem__(swigCPtr, n), true);
  }

  public void SetItem(int n, IParamBlock2 x) {
    MaxPlusPINVOKE.IParamBlock2List_SetItem(swigCPtr, n, IParamBlock2.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, IParamBlock2 x) {
    MaxPlusPINVOKE.IParamBlock2List___setitem__(swigCPtr, n, IParamBlock2.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
