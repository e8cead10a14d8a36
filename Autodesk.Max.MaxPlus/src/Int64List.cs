/*
 * Wraps a native list whose elements are SWIGTYPE_p_signed___int64 objects, managed the same way
 * as INodeList. The public constructor creates and owns the native list. Each method passes
 * swigCPtr to a MaxPlusPINVOKE function, and Dispose deletes the list only while swigCMemOwn is
 * true. Elements go in and come out as wrapper objects holding native pointers, not as long
 * values.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Int64List : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Int64List(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper, so the garbage collector keeps the wrapper alive
    // for the length of each native call that receives it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64List obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64List() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Int64List(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed even when the handle was already zero, so the finalizer never
      // calls Dispose again once Dispose has run.
      GC.SuppressFinalize(this);
    }
  }

  public Int64List() : this(MaxPlusPINVOKE.new_Int64List(), true) {
  }

  public void Append(SWIGTYPE_p_signed___int64 x) {
    MaxPlusPINVOKE.Int64List_Append(swigCPtr, SWIGTYPE_p_signed___int64.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(SWIGTYPE_p_signed___int64 x, int at) {
    MaxPlusPINVOKE.Int64List_Insert(swigCPtr, SWIGTYPE_p_signed___int64.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.Int64List_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.Int64List_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.Int64List_SetCount(swigCPtr, n);
  }

  public SWIGTYPE_p_signed___int64 GetItem(int n) {
    SWIGTYPE_p_signed___int64 ret = new SWIGTYPE_p_signed___int64(MaxPlusPINVOKE.Int64List_GetItem(swigCPtr, n), true);
    return ret;
  }

  public void SetItem(int n, SWIGTYPE_p_signed___int64 x) {
    MaxPlusPINVOKE.Int64List_SetItem(swigCPtr, n, SWIGTYPE_p_signed___int64.getCPtr(x));
    // Any exception the native side queued during the set is taken from SWIGPendingException and
    // thrown here, so a failed set surfaces as a managed exception.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.Int64List___len__(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_signed___int64 __getitem__(int n) {
    SWIGTYPE_p_signed___int64 ret = new SWIGTYPE_p_signed___int64(MaxPlusPINVOKE.Int64List___getitem__(swigCPtr, n), true);
    return ret;
  }

  public void __setitem__(int n, SWIGTYPE_p_signed___int64 x) {
    MaxPlusPINVOKE.Int64List___setitem__(swigCPtr, n, SWIGTYPE_p_signed___int64.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
