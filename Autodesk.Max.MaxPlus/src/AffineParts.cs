/*
 * Breaks a Matrix3 into its affine components; the work happens natively when the object is
 * constructed. The getters then return those components, either as new owned Point3 or Quat
 * wrappers or as a plain float. The matrix's handle is passed to native code, and any pending
 * native exception is rethrown right after construction. Dispose frees the native object if owned,
 * then runs Wrapper's disposal.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class AffineParts : Wrapper {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal AffineParts(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.AffineParts_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(AffineParts obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~AffineParts() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_AffineParts(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// A null matrix is passed as a zero handle, and the native side's reaction surfaces through the
  /// pending-exception check.
  /// </summary>
  public AffineParts(Matrix3 matrix) : this(MaxPlusPINVOKE.new_AffineParts(Matrix3.getCPtr(matrix)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every call creates a new owned wrapper, so each returned Point3 or Quat must be disposed by
  /// the caller.
  /// </summary>
  public Point3 GetT() {
    return new Point3(MaxPlusPINVOKE.AffineParts_GetT(swigCPtr), true);
  }

  public Quat GetQ() {
    return new Quat(MaxPlusPINVOKE.AffineParts_GetQ(swigCPtr), true);
  }

  public Quat GetU() {
    return new Quat(MaxPlusPINVOKE.AffineParts_GetU(swigCPtr), true);
  }

  public Point3 GetK() {
    return new Point3(MaxPlusPINVOKE.AffineParts_GetK(swigCPtr), true);
  }

  /// <summary>
  /// Returns the float by value, so no wrapper is created.
  /// </summary>
  public float GetF() {
    return MaxPlusPINVOKE.AffineParts_GetF(swigCPtr);
  }

}

}
