/*
 * Exposes a native layer manager through static methods that forward directly to MaxPlusPINVOKE,
 * so callers create, find, delete and select layers without needing an instance. An instance holds
 * only a handle and an ownership flag, used by getCPtr and Dispose. CreateLayer, GetCurrentLayer,
 * GetLayer and GetRootLayer all wrap their results with ownership true, so disposing or finalizing
 * any returned Layer calls delete_Layer. Methods that pass a wrapper handle check for a pending
 * native exception, and the others do not.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class LayerManager : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native manager; Dispose clears it before the delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal LayerManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LayerManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LayerManager() {
    Dispose();
  }

  /// <summary>
  /// Follows the same release order as Layer.Dispose, but has no base to dispose afterwards. Once
  /// the handle is zero, repeated calls skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_LayerManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A null layer reaches native code as a zero handle from Layer.getCPtr.
  /// </summary>
  static public bool AddLayer(Layer layer) {
    bool ret = MaxPlusPINVOKE.LayerManager_AddLayer(Layer.getCPtr(layer));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the named overload, no pending-exception check follows this call.
  /// </summary>
  static public Layer CreateLayer() {
    Layer ret = new Layer(MaxPlusPINVOKE.LayerManager_CreateLayer__SWIG_0(), true);
    return ret;
  }

  static public Layer CreateLayer(WStr name) {
    Layer ret = new Layer(MaxPlusPINVOKE.LayerManager_CreateLayer__SWIG_1(WStr.getCPtr(name)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public bool DeleteLayer(WStr name) {
    bool ret = MaxPlusPINVOKE.LayerManager_DeleteLayer(WStr.getCPtr(name));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public void SetCurrentLayer(WStr name) {
    MaxPlusPINVOKE.LayerManager_SetCurrentLayer__SWIG_0(WStr.getCPtr(name));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  static public void SetCurrentLayer() {
    MaxPlusPINVOKE.LayerManager_SetCurrentLayer__SWIG_1();
  }

  static public Layer GetCurrentLayer() {
    Layer ret = new Layer(MaxPlusPINVOKE.LayerManager_GetCurrentLayer(), true);
    return ret;
  }

  static public void EditLayer(WStr name) {
    MaxPlusPINVOKE.LayerManager_EditLayer(WStr.getCPtr(name));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  static public void DoLayerPropDialog(SWIGTYPE_p_HWND hWnd) {
    MaxPlusPINVOKE.LayerManager_DoLayerPropDialog(SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  static public int GetNumLayers() {
    int ret = MaxPlusPINVOKE.LayerManager_GetNumLayers();
    return ret;
  }

  /// <summary>
  /// i is forwarded without a range check on this side.
  /// </summary>
  static public Layer GetLayer(int i) {
    Layer ret = new Layer(MaxPlusPINVOKE.LayerManager_GetLayer__SWIG_0(i), true);
    return ret;
  }

  static public Layer GetLayer(WStr name) {
    Layer ret = new Layer(MaxPlusPINVOKE.LayerManager_GetLayer__SWIG_1(WStr.getCPtr(name)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new WStr built with ownership true, again with no range check on i here.
  /// </summary>
  static public WStr GetSavedLayer(int i) {
    WStr ret = new WStr(MaxPlusPINVOKE.LayerManager_GetSavedLayer(i), true);
    return ret;
  }

  static public Layer GetRootLayer() {
    Layer ret = new Layer(MaxPlusPINVOKE.LayerManager_GetRootLayer(), true);
    return ret;
  }

  /// <summary>
  /// Reset() calls a separate native entry instead of passing a default fileReset.
  /// </summary>
  static public void Reset(bool fileReset) {
    MaxPlusPINVOKE.LayerManager_Reset__SWIG_0(fileReset);
  }

  static public void Reset() {
    MaxPlusPINVOKE.LayerManager_Reset__SWIG_1();
  }

  /// <summary>
  /// prop is forwarded unchecked as an int, and GetPropagateToLayer reads the native value back.
  /// </summary>
  static public void SetPropagateToLayer(int prop) {
    MaxPlusPINVOKE.LayerManager_SetPropagateToLayer(prop);
  }

  static public int GetPropagateToLayer() {
    int ret = MaxPlusPINVOKE.LayerManager_GetPropagateToLayer();
    return ret;
  }

}

}
