/*
 * Wraps a native list of Matrix3 values held through a handle, with each method forwarding that
 * handle to a matching MaxPlusPINVOKE call. The wrapper deletes the native list only when it owns
 * it, and only once, from Dispose or the finalizer. Append, Insert, SetItem and __setitem__ pass a
 * Matrix3 handle and then rethrow any exception that SWIGPendingException reports as pending.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Matrix3List : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native list; Dispose clears it before deleting so the
  /// delete cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;
  internal Matrix3List(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null list maps to a zero handle, so the native call gets a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(Matrix3List obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Matrix3List() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // After the first Dispose the handle is zero, so later calls, including the finalizer's,
      // skip deletion.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Matrix3List(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Matrix3List() : this(MaxPlusPINVOKE.new_Matrix3List(), true) {
  }

  public void Append(Matrix3 x) {
    MaxPlusPINVOKE.Matrix3List_Append(swigCPtr, Matrix3.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(Matrix3 x, int at) {
    MaxPlusPINVOKE.Matrix3List_Insert(swigCPtr, Matrix3.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.Matrix3List_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.Matrix3List_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.Matrix3List_SetCount(swigCPtr, n);
  }

  public Matrix3 GetItem(int n) {
    // Passes true for ownership, so each returned Matrix3 is a separate wrapper that owns its
    // native pointer.
    return new Matrix3(MaxPlusPINVOKE.Matrix3List_GetItem(swigCPtr, n), true);
  }

  public void SetItem(int n, Matrix3 x) {
    MaxPlusPINVOKE.Matrix3List_SetItem(swigCPtr, n, Matrix3.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.Matrix3List___len__(swigCPtr);
  }

  public Matrix3 __getitem__(int n) {
    return new Matrix3(MaxPlusPINVOKE.Matrix3List___getitem__(swigCPtr, n), true);
  }

  public void __setitem__(int n, Matrix3 x) {
    MaxPlusPINVOKE.Matrix3List___setitem__(swigCPtr, n, Matrix3.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
