/*
 * Wraps a native list of Mesh objects. Each method passes the stored handle to a MaxPlusPINVOKE
 * call, and each call that takes a Mesh checks for a pending native exception afterwards and
 * rethrows it. Dispose deletes the native list only when this wrapper owns it, then zeroes the
 * handle so a later Dispose, including the finalizer's, does nothing.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class MeshList : IDisposable {
  internal HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native list; Dispose clears it before deleting,
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal MeshList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null list maps to a zero handle, so the native call receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(MeshList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeshList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MeshList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native list and passes true, so this wrapper owns it and deletes it on Dispose.
  /// </summary>
  public MeshList() : this(MaxPlusPINVOKE.new_MeshList(), true) {
  }

  public void Append(Mesh x) {
    MaxPlusPINVOKE.MeshList_Append(swigCPtr, Mesh.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(Mesh x, int at) {
    MaxPlusPINVOKE.MeshList_Insert(swigCPtr, Mesh.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.MeshList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.MeshList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.MeshList_SetCount(swigCPtr, n);
  }

  public Mesh GetItem(int n) {
    // The returned pointer is wrapped with the ownership flag set to true, the same as in
    // __getitem__.
    return new Mesh(MaxPlusPINVOKE.MeshList_GetItem(swigCPtr, n), true);
  }

  public int __len__() {
    return MaxPlusPINVOKE.MeshList___len__(swigCPtr);
  }

  public Mesh __getitem__(int n) {
    return new Mesh(MaxPlusPINVOKE.MeshList___getitem__(swigCPtr, n), true);
  }

  public void SetItem(int n, Mesh x) {
    MaxPlusPINVOKE.MeshList_SetItem(swigCPtr, n, Mesh.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, Mesh x) {
    MaxPlusPINVOKE.MeshList___setitem__(swigCPtr, n, Mesh.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
