/*
 * Wraps a native mesh vertex record through P/Invoke and exposes its position p and its orig
 * integer as properties that forward to the Get and Set methods. The instance keeps its own
 * pointer in swigCPtr, while the FlagUser base holds the upcast pointer. Dispose deletes the
 * native object only when this wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class MNVert : FlagUser {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer after MNVert_SWIGUpcast converts it, while swigCPtr keeps the
  /// unconverted address for MNVert's own native calls.
  /// </summary>
  internal MNVert(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.MNVert_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MNVert obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MNVert() {
    Dispose();
  }

  /// <summary>
  /// The lock stops a finalizer and an explicit call from both deleting. Clearing the ownership
  /// flag and zeroing the handle make any repeat call skip the native delete, though base.Dispose
  /// still runs each time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MNVert(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Point3 p { set { SetP(value); } get { return GetP(); } }

  public int orig { set { SetOrig(value); } get { return GetOrig(); } }

  public new static MNVert _CastFrom(InterfaceServer b) {
    MNVert ret = new MNVert(MaxPlusPINVOKE.MNVert__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Point3 GetP() {
    // The new Point3 is marked as owning the pointer the native getter returned, so disposing it
    // deletes that native value.
    Point3 ret = new Point3(MaxPlusPINVOKE.MNVert_GetP(swigCPtr), true);
    return ret;
  }

  public void SetP(Point3 p) {
    MaxPlusPINVOKE.MNVert_SetP(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetOrig() {
    int ret = MaxPlusPINVOKE.MNVert_GetOrig(swigCPtr);
    return ret;
  }

  public void SetOrig(int o) {
    MaxPlusPINVOKE.MNVert_SetOrig(swigCPtr, o);
  }

}

}
