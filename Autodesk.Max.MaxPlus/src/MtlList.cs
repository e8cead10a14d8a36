/*
 * Wraps a native list of materials as a standalone IDisposable, outside the Mtl hierarchy. The
 * public constructor creates the native list and owns it, while the internal one wraps an existing
 * pointer with the given ownership. Count, read and write each exist twice, as Get/Set methods and
 * as __len__/__getitem__/__setitem__, and each form calls its own native entry point. Items read
 * back are new owning Mtl wrappers, and calls that pass an Mtl handle check for a pending native
 * exception.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class MtlList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from cMemoryOwn. Dispose clears it before delete_MtlList, so the native list is deleted at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal MtlList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MtlList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1821:RemoveEmptyFinalizers")]
  ~MtlList() {
    Dispose();
  }

  public virtual void Dispose() {
    // No base Dispose follows, because this class implements IDisposable directly.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MtlList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public MtlList() : this(MaxPlusPINVOKE.new_MtlList(), true) {
  }

  public void Append(Mtl x) {
    MaxPlusPINVOKE.MtlList_Append(swigCPtr, Mtl.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(Mtl x, int at) {
    // x is passed by handle and may be null; at is forwarded unchanged.
    MaxPlusPINVOKE.MtlList_Insert(swigCPtr, Mtl.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.MtlList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.MtlList_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.MtlList_SetCount(swigCPtr, n);
  }

  public Mtl GetItem(int n) {
    // Each read builds a new owning Mtl wrapper for the element.
    global::System.IntPtr cPtr = MaxPlusPINVOKE.MtlList_GetItem(swigCPtr, n);
    Mtl ret = new Mtl(cPtr, true);
    return ret;
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.MtlList___len__(swigCPtr);
    return ret;
  }

  public Mtl __getitem__(int n) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.MtlList___getitem__(swigCPtr, n);
    Mtl ret = new Mtl(cPtr, true);
    return ret;
  }

  public void SetItem(int n, Mtl x) {
    MaxPlusPINVOKE.MtlList_SetItem(swigCPtr, n, Mtl.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, Mtl x) {
    MaxPlusPINVOKE.MtlList___setitem__(swigCPtr, n, Mtl.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
