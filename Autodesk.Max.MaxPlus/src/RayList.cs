/*
 * Wraps a native list of rays, with the same shape as QuatList but holding Ray items. Append,
 * Insert, SetItem and __setitem__ pass a Ray's native pointer and rethrow any pending native
 * exception. GetItem and __getitem__ return new owning Ray wrappers. Dispose deletes the native
 * list only while it is owned and then clears the handle, so later calls to Dispose do nothing.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class RayList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from cMemoryOwn at construction; the public constructor passes true, so lists created from
  /// managed code are deleted on disposal.
  /// </summary>
  protected bool swigCMemOwn;

  internal RayList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RayList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RayList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_RayList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public RayList() : this(MaxPlusPINVOKE.new_RayList(), true) {
  }

  public void Append(Ray x) {
    MaxPlusPINVOKE.RayList_Append(swigCPtr, Ray.getCPtr(x));
    // Checked because a null Ray becomes a zero native pointer through Ray.getCPtr.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(Ray x, int at) {
    MaxPlusPINVOKE.RayList_Insert(swigCPtr, Ray.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.RayList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.RayList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.RayList_SetCount(swigCPtr, n);
  }

  public Ray GetItem(int n) {
    // Returns a new Ray wrapper marked as owning, so its native pointer is deleted when that
    // wrapper is disposed or finalized.
    return new Ray(MaxPlusPINVOKE.RayList_GetItem(swigCPtr, n), true);
  }

  public void SetItem(int n, Ray x) {
    MaxPlusPINVOKE.RayList_SetItem(swigCPtr, n, Ray.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.RayList___len__(swigCPtr);
  }

  public Ray __getitem__(int n) {
    // Uses the separate native entry point RayList___getitem__ and also returns an owning wrapper.
    return new Ray(MaxPlusPINVOKE.RayList___getitem__(swigCPtr, n), true);
  }

  public void __setitem__(int n, Ray x) {
    MaxPlusPINVOKE.RayList___setitem__(swigCPtr, n, Ray.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
