/*
 * Wraps a native parameter block so managed code can call it. Each method passes the stored
 * pointer and its arguments to a matching MaxPlusPINVOKE entry point and returns what comes back.
 * The constructor keeps the pointer typed for this class and gives the base class an upcast copy,
 * so both layers refer to the same native object. Calls that marshal wrapper arguments check
 * SWIGPendingException afterwards and rethrow any error raised during the native call. After
 * Dispose the stored pointer is zero, so later calls pass a null handle.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class IParamBlock : ReferenceTarget {
  /// <summary>
  /// Native pointer typed as this class. HandleRef keeps this wrapper reachable for the duration of
  /// each native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by IParamBlock_SWIGUpcast. cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  internal IParamBlock(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.IParamBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
  /// caller getting a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(IParamBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Routes finalization through Dispose, so owned native memory is still released when the caller
  /// never disposes.
  /// </summary>
  ~IParamBlock() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete and the handle is zeroed afterwards, so
        // a second Dispose, for example from the finalizer, does not delete again.
        if (swigCMemOwn) {
        swigCMemOwn = false;
        MaxPlusPINVOKE.delete_IParamBlock(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Stops the finalizer from repeating the cleanup after an explicit Dispose, then lets the
      // base class run its own cleanup.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static IParamBlock _CastFrom(InterfaceServer b) {
    // The wrapper is built as owner before the pending-exception check. If the check throws, that
    // wrapper is left for the finalizer to release.
    IParamBlock ret = new IParamBlock(MaxPlusPINVOKE.IParamBlock__CastFrom(InterfaceServer.getCPtr(b)), true);if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetAnimParamControlType(int anim) {
    return MaxPlusPINVOKE.IParamBlock_GetAnimParamControlType(swigCPtr, anim);
  }

  public int GetParameterType(int i) {
    return MaxPlusPINVOKE.IParamBlock_GetParameterType(swigCPtr, i);
  }

  /// <summary>
  /// The SetValue overloads are chosen by the static type of v, and each maps to its own native
  /// entry point. The int result is passed through unchanged.
  /// </summary>
  public int SetValue(int i, int t, float v) {
    return MaxPlusPINVOKE.IParamBlock_SetValue__SWIG_0(swigCPtr, i, t, v);
  }

  public int SetValue(int i, int t, int v) {
    return MaxPlusPINVOKE.IParamBlock_SetValue__SWIG_1(swigCPtr, i, t, v);
  }

  /// <summary>
  /// Point3 and Color arguments travel as native pointers, so an error raised on the native side
  /// surfaces through the pending-exception check.
  /// </summary>
  public int SetValue(int i, int t, Point3 v) {
    int ret = MaxPlusPINVOKE.IParamBlock_SetValue__SWIG_2(swigCPtr, i, t, Point3.getCPtr(v));if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(int i, int t, Color v) {
    int ret = MaxPlusPINVOKE.IParamBlock_SetValue__SWIG_3(swigCPtr, i, t, Color.getCPtr(v));if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The GetValue overloads take v and ivalid as existing wrappers and pass only their pointers, so
  /// the native call writes into objects the caller already allocated.
  /// </summary>
  public int GetValue(int i, int t, SWIGTYPE_p_float v, Interval ivalid) {
    int ret = MaxPlusPINVOKE.IParamBlock_GetValue__SWIG_0(swigCPtr, i, t, SWIGTYPE_p_float.getCPtr(v), Interval.getCPtr(ivalid));if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetValue(int i, int t, SWIGTYPE_p_int v, Interval ivalid) {
    int ret = MaxPlusPINVOKE.IParamBlock_GetValue__SWIG_1(swigCPtr, i, t, SWIGTYPE_p_int.getCPtr(v), Interval.getCPtr(ivalid));if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetValue(int i, int t, Point3 v, Interval ivalid) {
    int ret = MaxPlusPINVOKE.IParamBlock_GetValue__SWIG_2(swigCPtr, i, t, Point3.getCPtr(v), Interval.getCPtr(ivalid));if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetValue(int i, int t, Color v, Interval ivalid) {
    int ret = MaxPlusPINVOKE.IParamBlock_GetValue__SWIG_3(swigCPtr, i, t, Color.getCPtr(v), Interval.getCPtr(ivalid));if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overloads with and without t call separate native entry points. Each call returns a new
  /// Color that owns its native memory.
  /// </summary>
  public Color GetColor(int i, int t) {
    return new Color(MaxPlusPINVOKE.IParamBlock_GetColor__SWIG_0(swigCPtr, i, t), true);
  }

  public Color GetColor(int i) {
    return new Color(MaxPlusPINVOKE.IParamBlock_GetColor__SWIG_1(swigCPtr, i), true);
  }

  public Point3 GetPoint3(int i, int t) {
    return new Point3(MaxPlusPINVOKE.IParamBlock_GetPoint3__SWIG_0(swigCPtr, i, t), true);
  }

  public Point3 GetPoint3(int i) {
    return new Point3(MaxPlusPINVOKE.IParamBlock_GetPoint3__SWIG_1(swigCPtr, i), true);
  }

  /// <summary>
  /// GetInt and GetFloat return plain values, so nothing needs disposing afterwards.
  /// </summary>
  public int GetInt(int i, int t) {
    return MaxPlusPINVOKE.IParamBlock_GetInt__SWIG_0(swigCPtr, i, t);
  }

  public int GetInt(int i) {
    return MaxPlusPINVOKE.IParamBlock_GetInt__SWIG_1(swigCPtr, i);
  }

  public float GetFloat(int i, int t) {
    return MaxPlusPINVOKE.IParamBlock_GetFloat__SWIG_0(swigCPtr, i, t);
  }

  public float GetFloat(int i) {
    return MaxPlusPINVOKE.IParamBlock_GetFloat__SWIG_1(swigCPtr, i);
  }

  public uint GetVersion() {
    return MaxPlusPINVOKE.IParamBlock_GetVersion(swigCPtr);
  }

  public int NumParams() {
    return MaxPlusPINVOKE.IParamBlock_NumParams(swigCPtr);
  }

  public void RemoveController(int i) {
    MaxPlusPINVOKE.IParamBlock_RemoveController(swigCPtr, i);
  }

  /// <summary>
  /// Each call builds a new Control marked as owner, so disposing it frees that returned native
  /// object.
  /// </summary>
  public Control GetController(int i) {
    return new Control(MaxPlusPINVOKE.IParamBlock_GetController(swigCPtr, i), true);
  }

  /// <summary>
  /// preserveFrame0Value is sent to native code as an int. The two-argument overload uses a
  /// separate entry point rather than a default value.
  /// </summary>
  public void SetController(int i, Control c, int preserveFrame0Value) {
    MaxPlusPINVOKE.IParamBlock_SetController__SWIG_0(swigCPtr, i, Control.getCPtr(c), preserveFrame0Value);if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetController(int i, Control c) {
    MaxPlusPINVOKE.IParamBlock_SetController__SWIG_1(swigCPtr, i, Control.getCPtr(c));if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SwapControllers(int j, int k) {
    MaxPlusPINVOKE.IParamBlock_SwapControllers(swigCPtr, j, k);
  }

  public int GetRefNum(int paramNum) {
    return MaxPlusPINVOKE.IParamBlock_GetRefNum(swigCPtr, paramNum);
  }

  public int GetAnimNum(int paramNum) {
    return MaxPlusPINVOKE.IParamBlock_GetAnimNum(swigCPtr, paramNum);
  }

  public int AnimNumToParamNum(int animNum) {
    return MaxPlusPINVOKE.IParamBlock_AnimNumToParamNum(swigCPtr, animNum);
  }

  /// <summary>
  /// The returned pointer is wrapped with ownership set to true, like the other wrapper-returning
  /// methods.
  /// </summary>
  public IParamBlock GetParamBlock() {
    return new IParamBlock(MaxPlusPINVOKE.IParamBlock_GetParamBlock(swigCPtr), true);
  }

  public void RescaleParam(int paramNum, float f) {
    MaxPlusPINVOKE.IParamBlock_RescaleParam(swigCPtr, paramNum, f);
  }

  public int LastNotifyParamNum() {
    return MaxPlusPINVOKE.IParamBlock_LastNotifyParamNum(swigCPtr);
  }

}

}
