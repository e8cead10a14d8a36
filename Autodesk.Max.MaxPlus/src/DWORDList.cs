/*
 * Managed wrapper for a native list of unsigned 32-bit values. The parameterless constructor
 * creates and owns a new native list, and every method forwards the pointer and arguments to a
 * native call. Dispose, also run from the finaliser, deletes the list only when owned.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class DWORDList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, this wrapper never deletes the native list.
  /// </summary>
  internal DWORDList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DWORDList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DWORDList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so the native list is deleted at most once
          // through this path.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_DWORDList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passes true, so this instance owns the new native list and deletes it on Dispose.
  /// </summary>
  public DWORDList() : this(MaxPlusPINVOKE.new_DWORDList(), true) {
  }

  public void Append(uint x) {
    MaxPlusPINVOKE.DWORDList_Append(swigCPtr, x);
  }

  public void Insert(uint x, int at) {
    MaxPlusPINVOKE.DWORDList_Insert(swigCPtr, x, at);
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.DWORDList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.DWORDList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.DWORDList_SetCount(swigCPtr, n);
  }

  public uint GetItem(int n) {
    return MaxPlusPINVOKE.DWORDList_GetItem(swigCPtr, n);
  }

  public void SetItem(int n, uint x) {
    MaxPlusPINVOKE.DWORDList_SetItem(swigCPtr, n, x);
  }

  /// <summary>
  /// These three are separate native entry points beside GetCount, GetItem and SetItem.
  /// </summary>
  public int __len__() {
    return MaxPlusPINVOKE.DWORDList___len__(swigCPtr);
  }

  public uint __getitem__(int n) {
    return MaxPlusPINVOKE.DWORDList___getitem__(swigCPtr, n);
  }

  public void __setitem__(int n, uint x) {
    MaxPlusPINVOKE.DWORDList___setitem__(swigCPtr, n, x);
  }
}

}
