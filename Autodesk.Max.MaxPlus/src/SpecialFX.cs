/*
 * Wraps a native special-effect object that holds an indexed list of scene-node gizmos, and
 * exposes its name, activity test, update and gizmo-list editing through MaxPlusPINVOKE calls on
 * the stored pointer. Calls that pass managed wrappers as arguments check SWIGPendingException
 * afterward, so an error recorded on the native side surfaces as a managed exception once the call
 * returns. Calls that take only the pointer and plain values do no such check.
 */
namespace Autodesk.Max.MaxPlus {

using global::System;
using global::System.Runtime.InteropServices;

public class SpecialFX : ReferenceTarget {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by SpecialFX_SWIGUpcast, while swigCPtr keeps
  /// the original. Each class level therefore calls native code with the pointer for its own type.
  /// </summary>
  internal SpecialFX(nint cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.SpecialFX_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SpecialFX obj) {
    if (obj != null) {
        return obj.swigCPtr;
    }
    return new HandleRef(null, IntPtr.Zero);
  }

  ~SpecialFX() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_SpecialFX(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    /// <summary>
    /// Wraps the converted pointer with ownership set to true, so disposing the result deletes that
    /// native object. The exception check runs only after the wrapper is built.
    /// </summary>
    public static SpecialFX _CastFrom(InterfaceServer b) {
        SpecialFX ret = new SpecialFX(MaxPlusPINVOKE.SpecialFX__CastFrom(InterfaceServer.getCPtr(b)), true);
        if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }

  /// <summary>
  /// Each call returns a new WStr marked as owner, so disposing it frees that string.
  /// </summary>
  public WStr GetName(bool localized) {
    return new WStr(MaxPlusPINVOKE.SpecialFX_GetName(swigCPtr, localized), true);
  }

  public bool Active(int t) {
    return MaxPlusPINVOKE.SpecialFX_Active__SWIG_0(swigCPtr, t);
  }

  public bool Active() {
    return MaxPlusPINVOKE.SpecialFX_Active__SWIG_1(swigCPtr);
  }

  public void Update(int t, Interval valid) {
    MaxPlusPINVOKE.SpecialFX_Update(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetNumGizmos() {
    return MaxPlusPINVOKE.SpecialFX_GetNumGizmos(swigCPtr);
  }

  /// <summary>
  /// The returned INode is a fresh wrapper marked as owner of its pointer, so it runs its own
  /// cleanup. The index is passed on with no range check on this side.
  /// </summary>
  public INode GetGizmo(int i) {
    return new INode(MaxPlusPINVOKE.SpecialFX_GetGizmo(swigCPtr, i), true);
  }

  public void DeleteGizmo(int i) {
    MaxPlusPINVOKE.SpecialFX_DeleteGizmo(swigCPtr, i);
  }

  public void AppendGizmo(INode node) {
    MaxPlusPINVOKE.SpecialFX_AppendGizmo(swigCPtr, INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool OKGizmo(INode node) {
    bool ret = MaxPlusPINVOKE.SpecialFX_OKGizmo(swigCPtr, INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void EditGizmo(INode node) {
    MaxPlusPINVOKE.SpecialFX_EditGizmo(swigCPtr, INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertGizmo(int i, INode node) {
    MaxPlusPINVOKE.SpecialFX_InsertGizmo(swigCPtr, i, INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public WStr GetSpecialFXName() {
    return new WStr(MaxPlusPINVOKE.SpecialFX_GetSpecialFXName(swigCPtr), true);
  }

  public void SetSpecialFXName(WStr value) {
    MaxPlusPINVOKE.SpecialFX_SetSpecialFXName(swigCPtr, WStr.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
