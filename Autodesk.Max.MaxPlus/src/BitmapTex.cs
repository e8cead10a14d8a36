/*
 * Wraps a native bitmap texture map as a Texmap subclass. Setters and getters for filtering, alpha
 * handling, map name or asset, playback timing and the loaded Bitmap all forward to MaxPlusPINVOKE
 * with the stored handle. It follows the same ownership pattern as the other wrappers: _CastFrom
 * yields an owning wrapper. Dispose deletes the native object only while ownership is held, then
 * hands on to Texmap.Dispose.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class BitmapTex : Texmap {
  /// <summary>
  /// Native pointer typed as BitmapTex, kept apart from the upcast pointer given to Texmap.
  /// </summary>
  private HandleRef swigCPtr;

  internal BitmapTex(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.BitmapTex_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BitmapTex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BitmapTex() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The native texture is deleted only when this wrapper owns it, and ownership is cleared
          // first.
          MaxPlusPINVOKE.delete_BitmapTex(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }


  public static BitmapTex _CastFrom(InterfaceServer b) {
    BitmapTex ret = new BitmapTex(MaxPlusPINVOKE.BitmapTex__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetFilterType(int ft) {
    MaxPlusPINVOKE.BitmapTex_SetFilterType(swigCPtr, ft);
  }

  public void SetAlphaSource(int arg0) {
    MaxPlusPINVOKE.BitmapTex_SetAlphaSource(swigCPtr, arg0);
  }

  public new void SetEndCondition(int endcond) {
    MaxPlusPINVOKE.BitmapTex_SetEndCondition(swigCPtr, endcond);
  }

  public void SetAlphaAsMono(bool onoff) {
    MaxPlusPINVOKE.BitmapTex_SetAlphaAsMono(swigCPtr, onoff);
  }

  public void SetAlphaAsRGB(bool onoff) {
    MaxPlusPINVOKE.BitmapTex_SetAlphaAsRGB(swigCPtr, onoff);
  }

  public void SetPremultAlpha(bool onoff) {
    MaxPlusPINVOKE.BitmapTex_SetPremultAlpha(swigCPtr, onoff);
  }

  /// <summary>
  /// The two-argument overload forwards isUIAction. The one-argument overload calls a separate
  /// native entry point that takes no such flag.
  /// </summary>
  public void SetMapName(string name, bool isUIAction) {
    MaxPlusPINVOKE.BitmapTex_SetMapName__SWIG_0(swigCPtr, name, isUIAction);
  }

  public void SetMapName(string name) {
    MaxPlusPINVOKE.BitmapTex_SetMapName__SWIG_1(swigCPtr, name);
  }

  /// <summary>
  /// The asset is passed by native pointer, and pending native errors are rethrown after the call.
  /// </summary>
  public void SetMap(Asset asset, bool isUIAction) {
    MaxPlusPINVOKE.BitmapTex_SetMap__SWIG_0(swigCPtr, Asset.getCPtr(asset), isUIAction);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMap(Asset asset) {
    MaxPlusPINVOKE.BitmapTex_SetMap__SWIG_1(swigCPtr, Asset.getCPtr(asset));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStartTime(int t) {
    MaxPlusPINVOKE.BitmapTex_SetStartTime(swigCPtr, t);
  }

  public void SetPlaybackRate(float r) {
    MaxPlusPINVOKE.BitmapTex_SetPlaybackRate(swigCPtr, r);
  }

  public int GetFilterType() {
    return MaxPlusPINVOKE.BitmapTex_GetFilterType(swigCPtr);
  }

  public int GetAlphaSource() {
    return MaxPlusPINVOKE.BitmapTex_GetAlphaSource(swigCPtr);
  }

  public new int GetEndCondition() {
    return MaxPlusPINVOKE.BitmapTex_GetEndCondition(swigCPtr);
  }

  /// <summary>
  /// The onoff argument is forwarded to the native getter as given. The returned bool comes from
  /// native code.
  /// </summary>
  public bool GetAlphaAsMono(bool onoff) {
    return MaxPlusPINVOKE.BitmapTex_GetAlphaAsMono(swigCPtr, onoff);
  }

  public bool GetAlphaAsRGB(bool onoff) {
    return MaxPlusPINVOKE.BitmapTex_GetAlphaAsRGB(swigCPtr, onoff);
  }

  public bool GetPremultAlpha(bool onoff) {
    return MaxPlusPINVOKE.BitmapTex_GetPremultAlpha(swigCPtr, onoff);
  }

  public string GetMapName() {
    // PtrToStringUni copies a null-terminated UTF-16 string into a managed string. It returns null
    // when the native pointer is zero.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.BitmapTex_GetMapName(swigCPtr));
  }

  public Asset GetMap() {
    return new Asset(MaxPlusPINVOKE.BitmapTex_GetMap(swigCPtr), true);
  }

  public int GetStartTime() {
    return MaxPlusPINVOKE.BitmapTex_GetStartTime(swigCPtr);
  }

  public float GetPlaybackRate() {
    return MaxPlusPINVOKE.BitmapTex_GetPlaybackRate(swigCPtr);
  }

  public void SetBitmap(Bitmap bm) {
    MaxPlusPINVOKE.BitmapTex_SetBitmap(swigCPtr, Bitmap.getCPtr(bm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// t is forwarded to pick the bitmap. The no-argument overload below hides a base GetBitmap.
  /// </summary>
  public Bitmap GetBitmap(int t) {
    return new Bitmap(MaxPlusPINVOKE.BitmapTex_GetBitmap__SWIG_0(swigCPtr, t), true);
  }

  public new Bitmap GetBitmap() {
    return new Bitmap(MaxPlusPINVOKE.BitmapTex_GetBitmap__SWIG_1(swigCPtr), true);
  }

  /// <summary>
  /// Neither of these calls takes arguments; they act on the native texture through the handle
  /// alone.
  /// </summary>
  public void BitmapLoadDlg() {
    MaxPlusPINVOKE.BitmapTex_BitmapLoadDlg(swigCPtr);
  }

  public void ReloadBitmapAndUpdate() {
    MaxPlusPINVOKE.BitmapTex_ReloadBitmapAndUpdate(swigCPtr);
  }
}

}
