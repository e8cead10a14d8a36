/*
 * Wraps a native ObjectState and forwards flag, transform, material and validity calls to
 * MaxPlusPINVOKE with the stored handle. Interval, Matrix3 and Object results come back in new
 * wrappers marked as owning their native memory. Every call that takes another wrapper checks the
 * pending-exception slot afterwards and rethrows any native error recorded there.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ObjectState : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer as converted by ObjectState_SWIGUpcast, and this level keeps the raw
  /// one. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal ObjectState(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ObjectState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so the native call receives a null pointer instead of
  /// this code throwing.
  /// </summary>
  internal static HandleRef getCPtr(ObjectState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ObjectState() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is cleared before the delete, and the handle is zeroed afterwards. For
      // example, an explicit Dispose followed by the finalizer's Dispose deletes the object once,
      // because the second call finds a zero handle.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ObjectState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// All three constructors pass true, so the wrapper owns the native object they create.
  /// </summary>
  public ObjectState() : this(MaxPlusPINVOKE.new_ObjectState__SWIG_0(), true) {
  }

  public ObjectState(Object ob) : this(MaxPlusPINVOKE.new_ObjectState__SWIG_1(Autodesk.Max.MaxPlus.Object.getCPtr(ob)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public ObjectState(ObjectState os) : this(MaxPlusPINVOKE.new_ObjectState__SWIG_2(ObjectState.getCPtr(os)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void OSSetFlag(uint f) {
    MaxPlusPINVOKE.ObjectState_OSSetFlag(swigCPtr, f);
  }

  public void OSClearFlag(uint f) {
    MaxPlusPINVOKE.ObjectState_OSClearFlag(swigCPtr, f);
  }

  /// <summary>
  /// The native uint result is returned unchanged, not converted to bool.
  /// </summary>
  public uint OSTestFlag(uint f) {
    uint ret = MaxPlusPINVOKE.ObjectState_OSTestFlag(swigCPtr, f);
    return ret;
  }

  public void OSCopyFlag(uint f, ObjectState fromos) {
    MaxPlusPINVOKE.ObjectState_OSCopyFlag(swigCPtr, f, ObjectState.getCPtr(fromos));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Interval tmValid() {
    Interval ret = new Interval(MaxPlusPINVOKE.ObjectState_tmValid(swigCPtr), true);
    return ret;
  }

  public Interval mtlValid() {
    Interval ret = new Interval(MaxPlusPINVOKE.ObjectState_mtlValid(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Time is passed as a plain int, the same form ParamBlockDesc2 getters use for t.
  /// </summary>
  public Interval Validity(int t) {
    Interval ret = new Interval(MaxPlusPINVOKE.ObjectState_Validity(swigCPtr, t), true);
    return ret;
  }

  public int TMIsIdentity() {
    int ret = MaxPlusPINVOKE.ObjectState_TMIsIdentity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null mat or iv reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public void SetTM(Matrix3 mat, Interval iv) {
    MaxPlusPINVOKE.ObjectState_SetTM(swigCPtr, Matrix3.getCPtr(mat), Interval.getCPtr(iv));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Matrix3 GetTM() {
    Matrix3 ret = new Matrix3(MaxPlusPINVOKE.ObjectState_GetTM(swigCPtr), true);
    return ret;
  }

  public void SetIdentityTM() {
    MaxPlusPINVOKE.ObjectState_SetIdentityTM(swigCPtr);
  }

  public void ApplyTM(Matrix3 mat, Interval iv) {
    MaxPlusPINVOKE.ObjectState_ApplyTM(swigCPtr, Matrix3.getCPtr(mat), Interval.getCPtr(iv));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyTM(ObjectState fromos) {
    MaxPlusPINVOKE.ObjectState_CopyTM(swigCPtr, ObjectState.getCPtr(fromos));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyMtl(ObjectState fromos) {
    MaxPlusPINVOKE.ObjectState_CopyMtl(swigCPtr, ObjectState.getCPtr(fromos));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Invalidate(uint channels, bool checkLock) {
    MaxPlusPINVOKE.ObjectState_Invalidate__SWIG_0(swigCPtr, channels, checkLock);
  }

  /// <summary>
  /// This overload calls a separate native entry point, so the checkLock value used is settled on
  /// the native side.
  /// </summary>
  public void Invalidate(uint channels) {
    MaxPlusPINVOKE.ObjectState_Invalidate__SWIG_1(swigCPtr, channels);
  }

  /// <summary>
  /// The native uint result is passed back without interpretation.
  /// </summary>
  public uint DeleteObj(bool checkLock) {
    uint ret = MaxPlusPINVOKE.ObjectState_DeleteObj__SWIG_0(swigCPtr, checkLock);
    return ret;
  }

  public uint DeleteObj() {
    uint ret = MaxPlusPINVOKE.ObjectState_DeleteObj__SWIG_1(swigCPtr);
    return ret;
  }

  public bool ObjHasDependents() {
    bool ret = MaxPlusPINVOKE.ObjectState_ObjHasDependents(swigCPtr);
    return ret;
  }

  public Object Getobj() {
    // Each call builds a new owning Object wrapper, even for the same native object.
    Object ret = new Object(MaxPlusPINVOKE.ObjectState_Getobj(swigCPtr), true);
    return ret;
  }

}

}
