/*
 * Wraps a native object that holds indexed texture map slots. GetNumSubTexmaps gives the slot
 * count that bounds the index passed to the per-slot getters and setters, which forward it without
 * a managed check. Instances come from the constructor or from _CastFrom.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

public class ISubMap : Wrapper {
  private HandleRef swigCPtr;

  internal ISubMap(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ISubMap_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISubMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISubMap() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ISubMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Converts any InterfaceServer: null becomes a zero pointer, and a pending native error is
  /// thrown before the owning wrapper is returned.
  /// </summary>
  public static ISubMap _CastFrom(InterfaceServer b) {
    ISubMap ret = new ISubMap(MaxPlusPINVOKE.ISubMap__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetNumSubTexmaps() {
    return MaxPlusPINVOKE.ISubMap_GetNumSubTexmaps(swigCPtr);
  }

  public Texmap GetSubTexmap(int i) {
    // Each call wraps the native result in a new Texmap flagged as owning.
    return new Texmap(MaxPlusPINVOKE.ISubMap_GetSubTexmap(swigCPtr, i), true);
  }

  public int GetMapSlotType(int i) {
    return MaxPlusPINVOKE.ISubMap_GetMapSlotType(swigCPtr, i);
  }

  public void SetSubTexmap(int i, Texmap m) {
    // m goes through getCPtr, so passing null sends a zero pointer to the slot, and native errors
    // are rethrown.
    MaxPlusPINVOKE.ISubMap_SetSubTexmap(swigCPtr, i, Texmap.getCPtr(m));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsSubTexmapOn(int i) {
    return MaxPlusPINVOKE.ISubMap_IsSubTexmapOn(swigCPtr, i);
  }

  public WStr GetSubTexmapSlotName(int i, bool localized) {
    // localized is forwarded to native code unchanged, and the name comes back as a new owning
    // WStr.
    return new WStr(MaxPlusPINVOKE.ISubMap_GetSubTexmapSlotName(swigCPtr, i, localized), true);
  }

  public WStr GetSubTexmapTVName(int i, bool localized) {
    return new WStr(MaxPlusPINVOKE.ISubMap_GetSubTexmapTVName(swigCPtr, i, localized), true);
  }

  public ReferenceTarget GetRefTarget() {
    // Each call returns a new owning ReferenceTarget wrapper.
    return new ReferenceTarget(MaxPlusPINVOKE.ISubMap_GetRefTarget(swigCPtr), true);
  }
}

}
