/*
 * Wraps a native list of quaternions and forwards append, insert, delete, count and indexed access
 * to MaxPlusPINVOKE through one held pointer. Unlike Quat, it derives from no wrapper base, so it
 * keeps its own ownership flag and its disposal makes no base call. Items come back as owning Quat
 * wrappers. Methods that accept a Quat rethrow any pending native exception after the call.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class QuatList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list on Dispose; it is cleared before deletion,
  /// so a second Dispose deletes nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal QuatList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(QuatList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~QuatList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_QuatList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public QuatList() : this(MaxPlusPINVOKE.new_QuatList(), true) {
  }

  public void Append(Quat x) {
    MaxPlusPINVOKE.QuatList_Append(swigCPtr, Quat.getCPtr(x));
    // Checked because the Quat argument crosses as a native pointer, which is a null pointer when
    // x is null.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(Quat x, int at) {
    MaxPlusPINVOKE.QuatList_Insert(swigCPtr, Quat.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.QuatList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.QuatList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.QuatList_SetCount(swigCPtr, n);
  }

  public Quat GetItem(int n) {
    // Each call builds a new Quat wrapper marked as owning, which deletes its native pointer when
    // disposed or finalized.
    return new Quat(MaxPlusPINVOKE.QuatList_GetItem(swigCPtr, n), true);
  }

  public void SetItem(int n, Quat x) {
    MaxPlusPINVOKE.QuatList_SetItem(swigCPtr, n, Quat.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.QuatList___len__(swigCPtr);
  }

  public Quat __getitem__(int n) {
    // Uses its own native entry point, QuatList___getitem__, and, like GetItem, wraps the result
    // as owning.
    return new Quat(MaxPlusPINVOKE.QuatList___getitem__(swigCPtr, n), true);
  }

  public void __setitem__(int n, Quat x) {
    MaxPlusPINVOKE.QuatList___setitem__(swigCPtr, n, Quat.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
