/*
 * Managed handle to a native list of bools that has no base class and keeps its own ownership
 * flag. The public constructor creates a new native list that this wrapper owns and that Dispose
 * deletes. Indexes and counts pass straight to native code, with no range checks here.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class BoolList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// The flag is protected, so a derived wrapper can read or clear ownership.
  /// </summary>
  protected bool swigCMemOwn;

  internal BoolList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BoolList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BoolList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BoolList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BoolList() : this(MaxPlusPINVOKE.new_BoolList(), true) {
  }

  public void Append(bool x) {
    MaxPlusPINVOKE.BoolList_Append(swigCPtr, x);
  }

  public void Insert(bool x, int at) {
    MaxPlusPINVOKE.BoolList_Insert(swigCPtr, x, at);
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.BoolList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.BoolList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.BoolList_SetCount(swigCPtr, n);
  }

  public bool GetItem(int n) {
    return MaxPlusPINVOKE.BoolList_GetItem(swigCPtr, n);
  }

  public void SetItem(int n, bool x) {
    MaxPlusPINVOKE.BoolList_SetItem(swigCPtr, n, x);
  }

  /// <summary>
  /// These Python-style methods call their own native entry points, separate from GetCount, GetItem
  /// and SetItem.
  /// </summary>
  public int __len__() {
    return MaxPlusPINVOKE.BoolList___len__(swigCPtr);
  }

  public bool __getitem__(int n) {
    return MaxPlusPINVOKE.BoolList___getitem__(swigCPtr, n);
  }

  public void __setitem__(int n, bool x) {
    MaxPlusPINVOKE.BoolList___setitem__(swigCPtr, n, x);
  }
}

}
