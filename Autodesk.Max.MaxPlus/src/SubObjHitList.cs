/*
 * Wraps a native list of sub-object hits, each added with a distance and one or two indices and
 * read back as MeshSubHitRec values. begin, end, next and current each return a fresh owning
 * MeshSubHitRec, so every call yields a separate object to dispose. The constructor gives an
 * upcast pointer to the Wrapper base, and Dispose deletes the native list at most once, only when
 * owned.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class SubObjHitList : Wrapper {
  private HandleRef swigCPtr;

  internal SubObjHitList(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.SubObjHitList_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SubObjHitList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubObjHitList() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_SubObjHitList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Hides the base _CastFrom and wraps the cast result as an owning SubObjHitList, rethrowing a
  /// pending native exception afterward.
  /// </summary>
  public new static SubObjHitList _CastFrom(InterfaceServer b) {
    SubObjHitList ret = new SubObjHitList(MaxPlusPINVOKE.SubObjHitList__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MeshSubHitRec begin() {
    MeshSubHitRec ret = new MeshSubHitRec(MaxPlusPINVOKE.SubObjHitList_begin(swigCPtr), true);
    return ret;
  }

  public MeshSubHitRec end() {
    MeshSubHitRec ret = new MeshSubHitRec(MaxPlusPINVOKE.SubObjHitList_end(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// next and current take no argument, so the iteration position is kept on the native side rather
  /// than in the returned records.
  /// </summary>
  public MeshSubHitRec next() {
    MeshSubHitRec ret = new MeshSubHitRec(MaxPlusPINVOKE.SubObjHitList_next(swigCPtr), true);
    return ret;
  }

  public MeshSubHitRec current() {
    MeshSubHitRec ret = new MeshSubHitRec(MaxPlusPINVOKE.SubObjHitList_current(swigCPtr), true);
    return ret;
  }

  public void AddHit(uint dist, int index, int index2) {
    MaxPlusPINVOKE.SubObjHitList_AddHit__SWIG_0(swigCPtr, dist, index, index2);
  }

  /// <summary>
  /// Same as the three-index overload but without index2.
  /// </summary>
  public void AddHit(uint dist, int index) {
    MaxPlusPINVOKE.SubObjHitList_AddHit__SWIG_1(swigCPtr, dist, index);
  }

  /// <summary>
  /// size is a uint, so a negative count cannot reach native code.
  /// </summary>
  public void Reserve(uint size) {
    MaxPlusPINVOKE.SubObjHitList_Reserve(swigCPtr, size);
  }

  public bool IsEmpty() {
    bool ret = MaxPlusPINVOKE.SubObjHitList_IsEmpty(swigCPtr);
    return ret;
  }
}

}
