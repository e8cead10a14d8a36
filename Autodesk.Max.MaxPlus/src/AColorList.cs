/*
 * Holds a native, resizable list of AColor values behind a handle and tracks ownership in
 * swigCMemOwn itself, because it implements IDisposable directly rather than deriving from
 * Wrapper. Append, Insert and SetItem pass the AColor's handle and then rethrow any pending native
 * exception. GetItem and __getitem__ return a fresh owned AColor wrapper on every call, so each
 * result needs its own disposal. The double-underscore methods are separate native entry points
 * next to GetCount, GetItem and SetItem.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class AColorList : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native list; Dispose clears it before deleting, so the
  /// list is freed at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal AColorList(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(AColorList obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~AColorList() {
    Dispose();
  }

  /// <summary>
  /// Virtual so subclasses can release their own state; the lock and the zero-handle check make a
  /// second call, or the finalizer running after an explicit call, do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_AColorList(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public AColorList() : this(MaxPlusPINVOKE.new_AColorList(), true) {
  }

  /// <summary>
  /// A null color is passed as a zero handle; any failure the native side reports surfaces as the
  /// pending exception rethrown below.
  /// </summary>
  public void Append(AColor x) {
    MaxPlusPINVOKE.AColorList_Append(swigCPtr, AColor.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(AColor x, int at) {
    MaxPlusPINVOKE.AColorList_Insert(swigCPtr, AColor.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index goes to native code unchecked; no managed bounds test happens here.
  /// </summary>
  public void Delete(int n) {
    MaxPlusPINVOKE.AColorList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.AColorList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.AColorList_SetCount(swigCPtr, n);
  }

  /// <summary>
  /// Each call wraps the native result as a new owned AColor, so two calls with the same n give two
  /// independent wrapper objects.
  /// </summary>
  public AColor GetItem(int n) {
    return new AColor(MaxPlusPINVOKE.AColorList_GetItem(swigCPtr, n), true);
  }

  public void SetItem(int n, AColor x) {
    MaxPlusPINVOKE.AColorList_SetItem(swigCPtr, n, AColor.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.AColorList___len__(swigCPtr);
  }

  public AColor __getitem__(int n) {
    return new AColor(MaxPlusPINVOKE.AColorList___getitem__(swigCPtr, n), true);
  }

  public void __setitem__(int n, AColor x) {
    MaxPlusPINVOKE.AColorList___setitem__(swigCPtr, n, AColor.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
