/*
 * Wraps a native texture map so .NET code can query its UV transform, tiling, UVW source and map
 * channel, set its output level and render it into a Bitmap. _CastFrom and the _CreateWrapper
 * methods build a new wrapper around a pointer returned by native code and mark it as owning, so
 * disposing that wrapper runs delete_Texmap. Calls that pass another wrapper's handle check
 * SWIGPendingException afterwards and rethrow whatever native code queued; the rest return the
 * native result directly.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class Texmap : MtlBase {
  /// <summary>
  /// Pointer to the native texture map; MtlBase gets the upcast form of it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal Texmap(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Texmap_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Texmap obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Texmap() {
    Dispose();
  }

  /// <summary>
  /// Releases in the same order as the other wrappers: delete if owned, zero the handle, suppress
  /// finalization, then let MtlBase release its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Texmap(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// A null b is passed as a zero handle. Any error that native code queues is thrown here before
  /// the new wrapper is returned.
  /// </summary>
  public static Texmap _CastFrom(InterfaceServer b) {
    Texmap ret = new Texmap(MaxPlusPINVOKE.Texmap__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Texmap _CreateWrapper(global::System.IntPtr texmap_pointer) {
    return new Texmap(MaxPlusPINVOKE.Texmap__CreateWrapper(texmap_pointer), true);
  }

  public static Texmap _CreateWrapperFromFPValue(global::System.IntPtr fpvalue_pointer) {
    return new Texmap(MaxPlusPINVOKE.Texmap__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  /// <summary>
  /// Passes texmap_pointer to native code; this wrapper's own handle and ownership flag stay as
  /// they are.
  /// </summary>
  public void _SetValue(global::System.IntPtr texmap_pointer) {
    MaxPlusPINVOKE.Texmap__SetValue(swigCPtr, texmap_pointer);
  }

  public bool GetHandlesOwnViewPerturb() {
    return MaxPlusPINVOKE.Texmap_GetHandlesOwnViewPerturb(swigCPtr);
  }

  /// <summary>
  /// Returns nothing; uvtrans is handed to native code by its handle.
  /// </summary>
  public void GetUVTransform(Matrix3 uvtrans) {
    MaxPlusPINVOKE.Texmap_GetUVTransform(swigCPtr, Matrix3.getCPtr(uvtrans));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetTextureTiling() {
    return MaxPlusPINVOKE.Texmap_GetTextureTiling(swigCPtr);
  }

  public void InitSlotType(int sType) {
    MaxPlusPINVOKE.Texmap_InitSlotType(swigCPtr, sType);
  }

  public int GetUVWSource() {
    return MaxPlusPINVOKE.Texmap_GetUVWSource(swigCPtr);
  }

  public int GetMapChannel() {
    return MaxPlusPINVOKE.Texmap_GetMapChannel(swigCPtr);
  }

  public void RecurseInitSlotType(int sType) {
    MaxPlusPINVOKE.Texmap_RecurseInitSlotType(swigCPtr, sType);
  }

  /// <summary>
  /// Each overload without t calls its own native entry point, so what is used in place of the
  /// missing time is decided there.
  /// </summary>
  public void SetOutputLevel(float v, int t) {
    MaxPlusPINVOKE.Texmap_SetOutputLevel__SWIG_0(swigCPtr, v, t);
  }

  public void SetOutputLevel(float v) {
    MaxPlusPINVOKE.Texmap_SetOutputLevel__SWIG_1(swigCPtr, v);
  }

  public int LoadMapFiles(int t) {
    return MaxPlusPINVOKE.Texmap_LoadMapFiles__SWIG_0(swigCPtr, t);
  }

  public int LoadMapFiles() {
    return MaxPlusPINVOKE.Texmap_LoadMapFiles__SWIG_1(swigCPtr);
  }

  public void RenderBitmap(Bitmap bm, float scale3D, bool filter, int t) {
    MaxPlusPINVOKE.Texmap_RenderBitmap__SWIG_0(swigCPtr, Bitmap.getCPtr(bm), scale3D, filter, t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RenderBitmap(Bitmap bm, float scale3D, bool filter) {
    MaxPlusPINVOKE.Texmap_RenderBitmap__SWIG_1(swigCPtr, Bitmap.getCPtr(bm), scale3D, filter);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RenderBitmap(Bitmap bm, float scale3D) {
    MaxPlusPINVOKE.Texmap_RenderBitmap__SWIG_2(swigCPtr, Bitmap.getCPtr(bm), scale3D);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RenderBitmap(Bitmap bm) {
    MaxPlusPINVOKE.Texmap_RenderBitmap__SWIG_3(swigCPtr, Bitmap.getCPtr(bm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an int, not a bool.
  /// </summary>
  public int IsHighDynamicRange() {
    return MaxPlusPINVOKE.Texmap_IsHighDynamicRange(swigCPtr);
  }

}

}
