/*
 * Managed wrapper for a native list of doubles. The parameterless constructor creates a native
 * list that this instance owns, and each method forwards the pointer and arguments to a native
 * call. Dispose, which the finaliser also calls, deletes the list only when owned.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class DoubleList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// A wrapper built with cMemoryOwn false only views the native list and never deletes it.
  /// </summary>
  internal DoubleList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DoubleList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DoubleList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first stops a repeated Dispose from deleting the list twice.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_DoubleList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native list and takes ownership of it.
  /// </summary>
  public DoubleList() : this(MaxPlusPINVOKE.new_DoubleList(), true) {
  }

  public void Append(double x) {
    MaxPlusPINVOKE.DoubleList_Append(swigCPtr, x);
  }

  public void Insert(double x, int at) {
    MaxPlusPINVOKE.DoubleList_Insert(swigCPtr, x, at);
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.DoubleList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.DoubleList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.DoubleList_SetCount(swigCPtr, n);
  }

  public double GetItem(int n) {
    return MaxPlusPINVOKE.DoubleList_GetItem(swigCPtr, n);
  }

  public void SetItem(int n, double x) {
    MaxPlusPINVOKE.DoubleList_SetItem(swigCPtr, n, x);
  }

  /// <summary>
  /// Separate native entry points from GetCount, GetItem and SetItem.
  /// </summary>
  public int __len__() {
    return MaxPlusPINVOKE.DoubleList___len__(swigCPtr);
  }

  public double __getitem__(int n) {
    return MaxPlusPINVOKE.DoubleList___getitem__(swigCPtr, n);
  }

  public void __setitem__(int n, double x) {
    MaxPlusPINVOKE.DoubleList___setitem__(swigCPtr, n, x);
  }
}

}
