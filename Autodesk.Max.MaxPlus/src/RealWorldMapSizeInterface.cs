/*
 * Wraps a native FPInterface subtype that exposes one flag, UsePhysicalScaleUVs, which is read and
 * written by a getter and a setter. _CastFrom turns an InterfaceServer into an owning wrapper of
 * this type and rethrows any native exception raised by the cast. Dispose deletes the native
 * object only while it is owned, then defers to FPInterface.Dispose.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class RealWorldMapSizeInterface : FPInterface {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by RealWorldMapSizeInterface_SWIGUpcast, while this
  /// class keeps the unconverted pointer for its own calls.
  /// </summary>
  internal RealWorldMapSizeInterface(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.RealWorldMapSizeInterface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RealWorldMapSizeInterface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RealWorldMapSizeInterface() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_RealWorldMapSizeInterface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static RealWorldMapSizeInterface _CastFrom(InterfaceServer b) {
    RealWorldMapSizeInterface ret = new RealWorldMapSizeInterface(MaxPlusPINVOKE.RealWorldMapSizeInterface__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetUsePhysicalScaleUVs() {
    // Reads the flag from native state on every call; nothing is cached in the wrapper.
    return MaxPlusPINVOKE.RealWorldMapSizeInterface_GetUsePhysicalScaleUVs(swigCPtr);
  }

  public void SetUsePhysicalScaleUVs(bool flag) {
    MaxPlusPINVOKE.RealWorldMapSizeInterface_SetUsePhysicalScaleUVs(swigCPtr, flag);
  }

}

}
