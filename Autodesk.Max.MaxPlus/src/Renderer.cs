/*
 * Wraps a native renderer object on top of ReferenceTarget. The object keeps two handles: its own
 * swigCPtr for renderer calls and, in the base class, an upcast pointer. Instance methods pass
 * swigCPtr to native functions; some check for a pending native exception and some do not.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;
public class Renderer : ReferenceTarget {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by Renderer_SWIGUpcast, while this class keeps
  /// the unconverted cPtr.
  /// </summary>
  internal Renderer(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Renderer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The new modifier hides the base getCPtr, so calls typed as Renderer get the unconverted
  /// pointer.
  /// </summary>
  internal new static HandleRef getCPtr(Renderer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Renderer() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is inherited, so clearing it before delete_Renderer is also seen by
  /// base.Dispose(), which runs last.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Renderer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static Renderer _CastFrom(InterfaceServer b) {
    // The result is always wrapped as owned, so disposing it calls delete_Renderer. If the native
    // cast returns a null pointer, Dispose on the wrapper does nothing.
    Renderer ret = new Renderer(MaxPlusPINVOKE.Renderer__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ApplyRenderEffects(Bitmap pBitmap, int t, bool updateDisplay) {
    bool ret = MaxPlusPINVOKE.Renderer_ApplyRenderEffects__SWIG_0(swigCPtr, Bitmap.getCPtr(pBitmap), t, updateDisplay);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ApplyRenderEffects(Bitmap pBitmap, int t) {
    bool ret = MaxPlusPINVOKE.Renderer_ApplyRenderEffects__SWIG_1(swigCPtr, Bitmap.getCPtr(pBitmap), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ApplyRenderEffects(Bitmap pBitmap) {
    bool ret = MaxPlusPINVOKE.Renderer_ApplyRenderEffects__SWIG_2(swigCPtr, Bitmap.getCPtr(pBitmap));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ResetParams() {
    MaxPlusPINVOKE.Renderer_ResetParams(swigCPtr);
  }

  public int GetAAFilterSupport() {
    int ret = MaxPlusPINVOKE.Renderer_GetAAFilterSupport(swigCPtr);
    return ret;
  }

  public bool DoesSupportTexureBaking() {
    bool ret = MaxPlusPINVOKE.Renderer_DoesSupportTexureBaking(swigCPtr);
    return ret;
  }

  public bool DoesSupportCustomRenderPresets() {
    bool ret = MaxPlusPINVOKE.Renderer_DoesSupportCustomRenderPresets(swigCPtr);
    return ret;
  }

  public int GetRenderPresetsFileVersion() {
    int ret = MaxPlusPINVOKE.Renderer_GetRenderPresetsFileVersion(swigCPtr);
    return ret;
  }

  public bool GetRenderPresetsIsCompatible(int version) {
    bool ret = MaxPlusPINVOKE.Renderer_GetRenderPresetsIsCompatible(swigCPtr, version);
    return ret;
  }

  public string RenderPresetsMapIndexToCategory(int catIndex) {
    // PtrToStringUni reads a null-terminated UTF-16 string and returns null when the native
    // pointer is zero.
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.Renderer_RenderPresetsMapIndexToCategory(swigCPtr, catIndex));
    return ret;
  }

  public int RenderPresetsMapCategoryToIndex(string category) {
    int ret = MaxPlusPINVOKE.Renderer_RenderPresetsMapCategoryToIndex(swigCPtr, category);
    return ret;
  }
}
}
