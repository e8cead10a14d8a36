/*
 * Wraps a native list of class descriptors with append, insert, delete, count and indexed get and
 * set operations. Each operation forwards to MaxPlusPINVOKE with the list handle, and elements
 * cross as ClassDesc native pointers, so a null element becomes a zero pointer. Items read back
 * are new ClassDesc wrappers marked as owned, so reading the same index twice gives two separate
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus;

public class ClassDescList : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ClassDescList(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ClassDescList obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ClassDescList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ClassDescList(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native list and owns it, so Dispose calls delete_ClassDescList.
  /// </summary>
  public ClassDescList() : this(MaxPlusPINVOKE.new_ClassDescList(), true) {
  }

  public void Append(ClassDesc x) {
    MaxPlusPINVOKE.ClassDescList_Append(swigCPtr, ClassDesc.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(ClassDesc x, int at) {
    MaxPlusPINVOKE.ClassDescList_Insert(swigCPtr, ClassDesc.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.ClassDescList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.ClassDescList_GetCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// n is passed straight to native code; no check is made on the managed side.
  /// </summary>
  public void SetCount(int n) {
    MaxPlusPINVOKE.ClassDescList_SetCount(swigCPtr, n);
  }

  public ClassDesc GetItem(int n) {
    ClassDesc ret = new ClassDesc(MaxPlusPINVOKE.ClassDescList_GetItem(swigCPtr, n), true);
    return ret;
  }

  /// <summary>
  /// __len__ and __getitem__ call their own native entry points, separate from GetCount and
  /// GetItem.
  /// </summary>
  public int __len__() {
    int ret = MaxPlusPINVOKE.ClassDescList___len__(swigCPtr);
    return ret;
  }

  public ClassDesc __getitem__(int n) {
    ClassDesc ret = new ClassDesc(MaxPlusPINVOKE.ClassDescList___getitem__(swigCPtr, n), true);
    return ret;
  }

  public void SetItem(int n, ClassDesc x) {
    MaxPlusPINVOKE.ClassDescList_SetItem(swigCPtr, n, ClassDesc.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like SetItem, checks for a pending native exception after the call.
  /// </summary>
  public void __setitem__(int n, ClassDesc x) {
    MaxPlusPINVOKE.ClassDescList___setitem__(swigCPtr, n, ClassDesc.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}
