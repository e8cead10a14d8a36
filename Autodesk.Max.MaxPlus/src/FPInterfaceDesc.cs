/*
 * Wraps a native interface descriptor so C# can read its internal name, description, flags,
 * resource strings, action table and class descriptor through MaxPlusPINVOKE. This class keeps the
 * original pointer while the base FPInterface receives the upcast one, and Dispose releases this
 * level before handing off to the base. Each getter that returns an object builds a new wrapper
 * that owns its pointer.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// baseclass for all static and mixin classes
/// </summary>
public class FPInterfaceDesc : FPInterface {
  private HandleRef swigCPtr;

  internal FPInterfaceDesc(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.FPInterfaceDesc_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FPInterfaceDesc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FPInterfaceDesc() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is inherited, so clearing it before the delete leaves it false for
          // a repeated call and for base.Dispose below.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FPInterfaceDesc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static FPInterfaceDesc _CastFrom(InterfaceServer b) {
    FPInterfaceDesc ret = new FPInterfaceDesc(MaxPlusPINVOKE.FPInterfaceDesc__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FPInterfaceDesc GetFPDesc() {
    return new FPInterfaceDesc(MaxPlusPINVOKE.FPInterfaceDesc_GetFPDesc(swigCPtr), true);
  }

  public ActionTable GetActionTable() {
    return new ActionTable(MaxPlusPINVOKE.FPInterfaceDesc_GetActionTable(swigCPtr), true);
  }

  public string GetRsrcString(int id) {
    // PtrToStringUni yields null, not an empty string, if the native call returns a zero pointer.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.FPInterfaceDesc_GetRsrcString(swigCPtr, id));
  }

  public string GetInternalName() {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.FPInterfaceDesc_GetInternalName(swigCPtr));
  }

  public string GetDescription() {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.FPInterfaceDesc_GetDescription(swigCPtr));
  }

  public ClassDesc GetClassDesc() {
    return new ClassDesc(MaxPlusPINVOKE.FPInterfaceDesc_GetClassDesc(swigCPtr), true);
  }

  public ushort GetFlags() {
    return MaxPlusPINVOKE.FPInterfaceDesc_GetFlags(swigCPtr);
  }

}

}
