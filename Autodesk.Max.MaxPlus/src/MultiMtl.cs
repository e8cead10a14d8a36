/*
 * Extends Mtl with native calls that set the slot count, name slots, and add or remove
 * sub-materials by index. It keeps its own handle, while Mtl receives a pointer converted by
 * MultiMtl_SWIGUpcast. Dispose frees this layer and then walks up through Mtl and MtlBase. Calls
 * that pass wrappers or strings check for pending native exceptions afterwards.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class MultiMtl : Mtl {
  private HandleRef swigCPtr;

  internal MultiMtl(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.MultiMtl_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MultiMtl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1821:RemoveEmptyFinalizers")]
  ~MultiMtl() {
    Dispose();
  }

  /// <summary>
  /// For an owned object, ownership is cleared before delete_MultiMtl. The Mtl and MtlBase Dispose
  /// calls reached through base.Dispose then see swigCMemOwn false, so they only zero their
  /// handles, and only delete_MultiMtl runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MultiMtl(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static new MultiMtl _CastFrom(InterfaceServer b) {
    MultiMtl ret = new MultiMtl(MaxPlusPINVOKE.MultiMtl__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNumSubMtls(int n) {
    MaxPlusPINVOKE.MultiMtl_SetNumSubMtls(swigCPtr, n);
  }

  public void GetSubMtlName(int i, WStr s) {
    // s is passed by handle, so native code receives the native object behind the caller's WStr.
    MaxPlusPINVOKE.MultiMtl_GetSubMtlName(swigCPtr, i, WStr.getCPtr(s));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSubMtlAndName(int i, Mtl m, WStr subMtlName) {
    MaxPlusPINVOKE.MultiMtl_SetSubMtlAndName(swigCPtr, i, Mtl.getCPtr(m), WStr.getCPtr(subMtlName));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddMtl(ReferenceTarget rt, int i, string name) {
    // name is marshalled from a managed string, and rt is passed by handle.
    MaxPlusPINVOKE.MultiMtl_AddMtl(swigCPtr, ReferenceTarget.getCPtr(rt), i, name);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveMtl(int i) {
    MaxPlusPINVOKE.MultiMtl_RemoveMtl(swigCPtr, i);
  }

}

}
