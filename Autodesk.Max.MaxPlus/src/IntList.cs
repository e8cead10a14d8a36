/*
 * Managed wrapper for a native list of ints. The parameterless constructor creates a native list
 * that this instance owns, and each method passes the pointer and arguments to a native call.
 * Dispose, which the finaliser also calls, deletes the list only when owned.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class IntList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// A wrapper built with cMemoryOwn false only refers to the list and never deletes it.
  /// </summary>
  internal IntList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IntList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IntList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so the list is deleted at most once through this
        // path.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IntList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native list and takes ownership of it.
  /// </summary>
  public IntList() : this(MaxPlusPINVOKE.new_IntList(), true) {
  }

  public void Append(int x) {
    MaxPlusPINVOKE.IntList_Append(swigCPtr, x);
  }

  public void Insert(int x, int at) {
    MaxPlusPINVOKE.IntList_Insert(swigCPtr, x, at);
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.IntList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.IntList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.IntList_SetCount(swigCPtr, n);
  }

  public int GetItem(int n) {
    return MaxPlusPINVOKE.IntList_GetItem(swigCPtr, n);
  }

  public void SetItem(int n, int x) {
    MaxPlusPINVOKE.IntList_SetItem(swigCPtr, n, x);
  }

  /// <summary>
  /// These three call their own native entry points, separate from GetCount, GetItem and SetItem.
  /// </summary>
  public int __len__() {
    return MaxPlusPINVOKE.IntList___len__(swigCPtr);
  }

  public int __getitem__(int n) {
    return MaxPlusPINVOKE.IntList___getitem__(swigCPtr, n);
  }

  public void __setitem__(int n, int x) {
    MaxPlusPINVOKE.IntList___setitem__(swigCPtr, n, x);
  }
}

}
