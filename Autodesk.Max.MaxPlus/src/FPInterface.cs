/*
 * Wraps a native interface pointer in a disposable object, and each method passes swigCPtr to a
 * MaxPlusPINVOKE entry point. FindFn turns a name into the short id that Invoke takes. GetDesc
 * returns a new wrapper that owns its native descriptor.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class FPInterface : BaseInterface {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer returned by FPInterface_SWIGUpcast, while this class keeps
  /// the original pointer for its own calls.
  /// </summary>
  internal FPInterface(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.FPInterface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FPInterface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FPInterface() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is cleared before the delete, so a second Dispose or the finalizer cannot delete
  /// the same object twice. base.Dispose then releases the base wrapper's handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FPInterface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static FPInterface _CastFrom(InterfaceServer b) {
    // Passing true makes the new wrapper own the native result, so its Dispose deletes it. A
    // pending native exception is rethrown after the wrapper is built.
    FPInterface ret = new FPInterface(MaxPlusPINVOKE.FPInterface__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FPInterfaceDesc GetDesc() {
    return new FPInterfaceDesc(MaxPlusPINVOKE.FPInterface_GetDesc(swigCPtr), true);
  }

  public int Invoke(short fid, int t) {
    return MaxPlusPINVOKE.FPInterface_Invoke__SWIG_0(swigCPtr, fid, t);
  }

  public int Invoke(short fid) {
    return MaxPlusPINVOKE.FPInterface_Invoke__SWIG_1(swigCPtr, fid);
  }

  public short FindFn(string name) {
    return MaxPlusPINVOKE.FPInterface_FindFn(swigCPtr, name);
  }

  public bool IsEnabled(short actionID) {
    return MaxPlusPINVOKE.FPInterface_IsEnabled(swigCPtr, actionID);
  }

  public bool IsChecked(short actionID) {
    return MaxPlusPINVOKE.FPInterface_IsChecked(swigCPtr, actionID);
  }

  public bool IsVisible(short actionID) {
    return MaxPlusPINVOKE.FPInterface_IsVisible(swigCPtr, actionID);
  }

  public void EnableActions(bool onOff) {
    MaxPlusPINVOKE.FPInterface_EnableActions(swigCPtr, onOff);
  }

}

}
