/*
 * Wraps a native action context and presents its name, active state and id as properties, each of
 * which calls the matching getter or setter on every access. Names arrive as native UTF-16
 * pointers and are turned into managed strings on each read. _CastFrom asks native code to view an
 * InterfaceServer as an ActionContext and returns an owned wrapper. Disposal frees the native
 * object, if owned, and then defers to Wrapper.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ActionContext : Wrapper {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal ActionContext(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ActionContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ActionContext obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ActionContext() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ActionContext(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// PtrToStringUni copies the characters into a new managed string on each read; a null native
  /// pointer yields null.
  /// </summary>
  public string Name { get { return GetName(); } }

  public bool Active {
    get { return IsActive(); }

    set { SetActive(value); }
  }

  /// <summary>
  /// GetContextId returns a UInt32, which widens implicitly to long, so the value is never
  /// negative.
  /// </summary>
  public long Id { get { return GetContextId(); } }

  /// <summary>
  /// A null argument is passed as a zero handle; the pending-exception check runs after the wrapper
  /// is built.
  /// </summary>
  public static ActionContext _CastFrom(InterfaceServer b) {
    ActionContext ret = new ActionContext(MaxPlusPINVOKE.ActionContext__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.ActionContext_GetName(swigCPtr));
  }

  public UInt32 GetContextId() {
    return MaxPlusPINVOKE.ActionContext_GetContextId(swigCPtr);
  }

  public bool IsActive() {
    return MaxPlusPINVOKE.ActionContext_IsActive(swigCPtr);
  }

  public void SetActive(bool active) {
    MaxPlusPINVOKE.ActionContext_SetActive__SWIG_0(swigCPtr, active);
  }

  /// <summary>
  /// The parameterless overload calls a separate native entry point, so the state it sets is
  /// decided there, not by this code.
  /// </summary>
  public void SetActive() {
    MaxPlusPINVOKE.ActionContext_SetActive__SWIG_1(swigCPtr);
  }

}

}
