/*
 * Owns a native list of floats created by the public constructor, and forwards Append, Insert,
 * Delete, count and item access to MaxPlusPINVOKE. __len__, __getitem__ and __setitem__ call their
 * own entry points alongside GetCount, GetItem and SetItem.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class FloatList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FloatList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FloatList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FloatList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FloatList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passes ownership true, so Dispose or the finalizer calls delete_FloatList once and then zeroes
  /// the handle.
  /// </summary>
  public FloatList() : this(MaxPlusPINVOKE.new_FloatList(), true) {
  }

  public void Append(float x) {
    MaxPlusPINVOKE.FloatList_Append(swigCPtr, x);
  }

  /// <summary>
  /// Neither at here nor n in Delete, GetItem, SetItem or the __ methods is range-checked in
  /// managed code.
  /// </summary>
  public void Insert(float x, int at) {
    MaxPlusPINVOKE.FloatList_Insert(swigCPtr, x, at);
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.FloatList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.FloatList_GetCount(swigCPtr);
  }

  /// <summary>
  /// The new count is passed directly, and nothing here checks it against GetCount or rejects
  /// negatives.
  /// </summary>
  public void SetCount(int n) {
    MaxPlusPINVOKE.FloatList_SetCount(swigCPtr, n);
  }

  public float GetItem(int n) {
    return MaxPlusPINVOKE.FloatList_GetItem(swigCPtr, n);
  }

  public void SetItem(int n, float x) {
    MaxPlusPINVOKE.FloatList_SetItem(swigCPtr, n, x);
  }

  public int __len__() {
    return MaxPlusPINVOKE.FloatList___len__(swigCPtr);
  }

  public float __getitem__(int n) {
    return MaxPlusPINVOKE.FloatList___getitem__(swigCPtr, n);
  }

  public void __setitem__(int n, float x) {
    MaxPlusPINVOKE.FloatList___setitem__(swigCPtr, n, x);
  }
}

}
