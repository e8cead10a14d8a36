/*
 * Static wrappers hand render requests to native functions in MaxPlusPINVOKE. Each managed
 * argument becomes its native handle through getCPtr, where null becomes a zero handle, and each
 * RendType.Type becomes an int. Most calls then check for an exception the native side recorded
 * and rethrow it in managed code. Open, RenderFrame and Close come in two families, one taking an
 * explicit Renderer and one without it. No managed state is kept between these static calls, so
 * any link between an Open and a later RenderFrame or Close exists only on the native side.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;
public class RenderExecute : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable while a native call
  /// uses the handle; Dispose replaces it with a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Only code in the same assembly can wrap a raw pointer; cMemoryOwn decides whether Dispose will
  /// call delete_RenderExecute.
  /// </summary>
  internal RenderExecute(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
  /// managed side throwing.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(RenderExecute obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path; Dispose suppresses finalization, so an explicitly
  /// disposed object is not finalized again.
  /// </summary>
  ~RenderExecute() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes Dispose calls from different threads on the same instance.
    lock(this) {
      // Once the handle is zero, a later Dispose only calls SuppressFinalize again, so repeated
      // Dispose calls are harmless.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_RenderExecute(swigCPtr);
        }
        // The handle is reset even when the object was not owned, so this wrapper no longer points
        // at native memory it did not free.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Camera-node overload. Each shorter overload below calls its own native entry point instead of
  /// passing default values from C#. For example, Open(r, cam, type, 640, 480) reaches _SWIG_0 with
  /// both sizes, while Open(r, cam) reaches _SWIG_3 with only the two handles. The bool comes
  /// straight from native code.
  /// </summary>
  public static bool Open(Renderer pRenderer, INode camNode, RendType.Type type, int w, int h) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_0(Renderer.getCPtr(pRenderer), INode.getCPtr(camNode), (int)type, w, h);
    // A native error is stored as a pending exception during the call and is thrown here, after
    // the call returns; the return value is then discarded.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Renderer pRenderer, INode camNode, RendType.Type type, int w) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_1(Renderer.getCPtr(pRenderer), INode.getCPtr(camNode), (int)type, w);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Renderer pRenderer, INode camNode, RendType.Type type) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_2(Renderer.getCPtr(pRenderer), INode.getCPtr(camNode), (int)type);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Renderer pRenderer, INode camNode) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_3(Renderer.getCPtr(pRenderer), INode.getCPtr(camNode));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Viewport overloads mirror the camera-node set. For example, Open(r, view, type, 640) calls
  /// _SWIG_5 with w = 640 and no height argument.
  /// </summary>
  public static bool Open(Renderer pRenderer, Viewport view, RendType.Type type, int w, int h) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_4(Renderer.getCPtr(pRenderer), Viewport.getCPtr(view), (int)type, w, h);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Renderer pRenderer, Viewport view, RendType.Type type, int w) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_5(Renderer.getCPtr(pRenderer), Viewport.getCPtr(view), (int)type, w);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Renderer pRenderer, Viewport view, RendType.Type type) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_6(Renderer.getCPtr(pRenderer), Viewport.getCPtr(view), (int)type);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Renderer pRenderer, Viewport view) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_7(Renderer.getCPtr(pRenderer), Viewport.getCPtr(view));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ViewParams overloads follow the same pattern, using entry points _SWIG_8 through _SWIG_11.
  /// </summary>
  public static bool Open(Renderer pRenderer, ViewParams vpar, RendType.Type type, int w, int h) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_8(Renderer.getCPtr(pRenderer), ViewParams.getCPtr(vpar), (int)type, w, h);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Renderer pRenderer, ViewParams vpar, RendType.Type type, int w) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_9(Renderer.getCPtr(pRenderer), ViewParams.getCPtr(vpar), (int)type, w);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Renderer pRenderer, ViewParams vpar, RendType.Type type) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_10(Renderer.getCPtr(pRenderer), ViewParams.getCPtr(vpar), (int)type);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Renderer pRenderer, ViewParams vpar) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_11(Renderer.getCPtr(pRenderer), ViewParams.getCPtr(vpar));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// t is an int and frameDur a float; both are passed through unchanged, and dropping trailing
  /// arguments selects a different native entry point.
  /// </summary>
  public static bool RenderFrame(Renderer pRenderer, Bitmap rendbm, int t, float frameDur) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_0(Renderer.getCPtr(pRenderer), Bitmap.getCPtr(rendbm), t, frameDur);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool RenderFrame(Renderer pRenderer, Bitmap rendbm, int t) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_1(Renderer.getCPtr(pRenderer), Bitmap.getCPtr(rendbm), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool RenderFrame(Renderer pRenderer, Bitmap rendbm) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_2(Renderer.getCPtr(pRenderer), Bitmap.getCPtr(rendbm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These overloads also pass a ViewParams handle; a null vpar arrives natively as a null pointer.
  /// </summary>
  public static bool RenderFrame(Renderer pRenderer, Bitmap rendbm, ViewParams vpar, int t, float frameDur) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_3(Renderer.getCPtr(pRenderer), Bitmap.getCPtr(rendbm), ViewParams.getCPtr(vpar), t, frameDur);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool RenderFrame(Renderer pRenderer, Bitmap rendbm, ViewParams vpar, int t) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_4(Renderer.getCPtr(pRenderer), Bitmap.getCPtr(rendbm), ViewParams.getCPtr(vpar), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool RenderFrame(Renderer pRenderer, Bitmap rendbm, ViewParams vpar) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_5(Renderer.getCPtr(pRenderer), Bitmap.getCPtr(rendbm), ViewParams.getCPtr(vpar));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, but still checks for a pending native exception.
  /// </summary>
  public static void Close(Renderer pRenderer) {
    MaxPlusPINVOKE.RenderExecute_Close(Renderer.getCPtr(pRenderer));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Renderer-less Open family: the same camera, Viewport and ViewParams variants, numbered on from
  /// _SWIG_12.
  /// </summary>
  public static bool Open(INode camNode, RendType.Type type, int w, int h) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_12(INode.getCPtr(camNode), (int)type, w, h);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(INode camNode, RendType.Type type, int w) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_13(INode.getCPtr(camNode), (int)type, w);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(INode camNode, RendType.Type type) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_14(INode.getCPtr(camNode), (int)type);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(INode camNode) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_15(INode.getCPtr(camNode));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Viewport view, RendType.Type type, int w, int h) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_16(Viewport.getCPtr(view), (int)type, w, h);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Viewport view, RendType.Type type, int w) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_17(Viewport.getCPtr(view), (int)type, w);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Viewport view, RendType.Type type) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_18(Viewport.getCPtr(view), (int)type);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(Viewport view) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_19(Viewport.getCPtr(view));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(ViewParams vpar, RendType.Type type, int w, int h) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_20(ViewParams.getCPtr(vpar), (int)type, w, h);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(ViewParams vpar, RendType.Type type, int w) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_21(ViewParams.getCPtr(vpar), (int)type, w);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(ViewParams vpar, RendType.Type type) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_22(ViewParams.getCPtr(vpar), (int)type);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Open(ViewParams vpar) {
    bool ret = MaxPlusPINVOKE.RenderExecute_Open__SWIG_23(ViewParams.getCPtr(vpar));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Renderer-less RenderFrame variants; they take the same bitmap, time and ViewParams arguments
  /// as the Renderer overloads.
  /// </summary>
  public static bool RenderFrame(Bitmap rendbm, int t, float frameDur) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_6(Bitmap.getCPtr(rendbm), t, frameDur);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool RenderFrame(Bitmap rendbm, int t) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_7(Bitmap.getCPtr(rendbm), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool RenderFrame(Bitmap rendbm) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_8(Bitmap.getCPtr(rendbm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool RenderFrame(Bitmap rendbm, ViewParams vpar, int t, float frameDur) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_9(Bitmap.getCPtr(rendbm), ViewParams.getCPtr(vpar), t, frameDur);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool RenderFrame(Bitmap rendbm, ViewParams vpar, int t) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_10(Bitmap.getCPtr(rendbm), ViewParams.getCPtr(vpar), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool RenderFrame(Bitmap rendbm, ViewParams vpar) {
    bool ret = MaxPlusPINVOKE.RenderExecute_RenderFrame__SWIG_11(Bitmap.getCPtr(rendbm), ViewParams.getCPtr(vpar));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments, and unlike Close no pending-exception check follows the native call.
  /// </summary>
  public static void CloseCurrent() {
    MaxPlusPINVOKE.RenderExecute_CloseCurrent();
  }

  /// <summary>
  /// A null rendbm is passed as a zero handle.
  /// </summary>
  public static bool QuickRender(Bitmap rendbm, int t) {
    bool ret = MaxPlusPINVOKE.RenderExecute_QuickRender__SWIG_0(Bitmap.getCPtr(rendbm), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool QuickRender(Bitmap rendbm) {
    bool ret = MaxPlusPINVOKE.RenderExecute_QuickRender__SWIG_1(Bitmap.getCPtr(rendbm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overloads without a bitmap go straight to native code and skip the pending-exception
  /// check.
  /// </summary>
  public static bool QuickRender(int t) {
    bool ret = MaxPlusPINVOKE.RenderExecute_QuickRender__SWIG_2(t);
    return ret;
  }

  public static bool QuickRender() {
    bool ret = MaxPlusPINVOKE.RenderExecute_QuickRender__SWIG_3();
    return ret;
  }

  /// <summary>
  /// A null pvp is passed as a zero handle; the parameterless overload below skips the exception
  /// check.
  /// </summary>
  public static void CreatePreview(PreviewParams pvp) {
    MaxPlusPINVOKE.RenderExecute_CreatePreview__SWIG_0(PreviewParams.getCPtr(pvp));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void CreatePreview() {
    MaxPlusPINVOKE.RenderExecute_CreatePreview__SWIG_1();
  }
}
}
