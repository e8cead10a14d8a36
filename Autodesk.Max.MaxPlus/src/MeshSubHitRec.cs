/*
 * Wraps a native MeshSubHitRec for read-only queries. Each getter passes the stored handle to a
 * MaxPlusPINVOKE call, and Dispose deletes the native object only when this wrapper owns it, then
 * zeroes the handle so repeat calls do nothing.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class MeshSubHitRec : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeshSubHitRec(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MeshSubHitRec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeshSubHitRec() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps an explicit Dispose and the finalizer from both deleting the native object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MeshSubHitRec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int GetDist() {
    return MaxPlusPINVOKE.MeshSubHitRec_GetDist(swigCPtr);
  }

  /// <summary>
  /// Getter-only alias for GetIndex; indexTwo likewise forwards to GetIndex2.
  /// </summary>
  public int index {
    get {
      return GetIndex();
    }
  }

  public int indexTwo {
    get {
      return GetIndex2();
    }
  }

  public int GetIndex() {
    return MaxPlusPINVOKE.MeshSubHitRec_GetIndex(swigCPtr);
  }

  public int GetIndex2() {
    return MaxPlusPINVOKE.MeshSubHitRec_GetIndex2(swigCPtr);
  }

  public bool IsValid() {
    return MaxPlusPINVOKE.MeshSubHitRec_IsValid(swigCPtr);
  }

}

}
