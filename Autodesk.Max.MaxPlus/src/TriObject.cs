/*
 * Wraps a native triangle-mesh object, derived from GeomObject, for access from managed code.
 * Instance methods pass this object's handle to one native call each. Methods that return Interval
 * or Mesh wrap the native result in a new object and pass true as its ownership flag. Calls that
 * pass another wrapper's handle check for a pending native exception afterwards and rethrow it as
 * a managed exception. The static counters work on any wrapped Object without needing a TriObject
 * instance.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class TriObject : GeomObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer upcast to its own type, while swigCPtr keeps the original
  /// pointer for the TriObject calls.
  /// </summary>
  internal TriObject(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.TriObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TriObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TriObject() {
    Dispose();
  }

  /// <summary>
  /// Releases this class's native pointer first, and only if owned, then lets base.Dispose handle
  /// the upcast pointer it was given.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_TriObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Hides the base cast helper so the result is typed as TriObject. The wrapper is marked owning,
  /// and a pending native exception is thrown before it is returned.
  /// </summary>
  public new static TriObject _CastFrom(InterfaceServer b) {
    TriObject ret = new TriObject(MaxPlusPINVOKE.TriObject__CastFrom(InterfaceServer.getCPtr(b)), true);
    // Native errors are recorded, not thrown, during the call. Checking here turns them into a
    // managed exception before the possibly invalid result is used.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetObjectDisplayRequirement() {
    return MaxPlusPINVOKE.TriObject_GetObjectDisplayRequirement(swigCPtr);
  }

  /// <summary>
  /// The context is passed by handle only. A null context becomes a zero handle, and any native
  /// failure surfaces through the pending-exception check.
  /// </summary>
  public bool PrepareDisplay(SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext prepareDisplayContext) {
    bool ret = MaxPlusPINVOKE.TriObject_PrepareDisplay(swigCPtr, SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext.getCPtr(prepareDisplayContext));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool UpdatePerNodeItems(SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext updateDisplayContext, SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext nodeContext, SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer targetRenderItemContainer) {
    bool ret = MaxPlusPINVOKE.TriObject_UpdatePerNodeItems(swigCPtr, SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext.getCPtr(updateDisplayContext), SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext.getCPtr(nodeContext), SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer.getCPtr(targetRenderItemContainer));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool UpdatePerViewItems(SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext updateDisplayContext, SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext nodeContext, SWIGTYPE_p_MaxSDK__Graphics__UpdateViewContext viewContext, SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer targetRenderItemContainer) {
    bool ret = MaxPlusPINVOKE.TriObject_UpdatePerViewItems(swigCPtr, SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext.getCPtr(updateDisplayContext), SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext.getCPtr(nodeContext), SWIGTYPE_p_MaxSDK__Graphics__UpdateViewContext.getCPtr(viewContext), SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer.getCPtr(targetRenderItemContainer));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call yields a new Interval wrapper marked owning, so callers should dispose it.
  /// </summary>
  public Interval ChannelValidity(int t, int nchan) {
    return new Interval(MaxPlusPINVOKE.TriObject_ChannelValidity(swigCPtr, t, nchan), true);
  }

  public Interval ConvertValidity(int t) {
    return new Interval(MaxPlusPINVOKE.TriObject_ConvertValidity(swigCPtr, t), true);
  }

  public void SetDisplacmentApproxToPreset(int preset) {
    MaxPlusPINVOKE.TriObject_SetDisplacmentApproxToPreset(swigCPtr, preset);
  }

  /// <summary>
  /// Each call builds a fresh Mesh wrapper with ownership set to true. Two calls give two separate
  /// wrappers.
  /// </summary>
  public Mesh GetMesh() {
    return new Mesh(MaxPlusPINVOKE.TriObject_GetMesh(swigCPtr), true);
  }

  /// <summary>
  /// The three displacement setters have no pending-exception check, so a native failure is not
  /// reported here.
  /// </summary>
  public void SetSubDivideDisplacement(bool b) {
    MaxPlusPINVOKE.TriObject_SetSubDivideDisplacement(swigCPtr, b);
  }

  public void SetDisableDisplacement(bool b) {
    MaxPlusPINVOKE.TriObject_SetDisableDisplacement(swigCPtr, b);
  }

  public void SetSplitMeshForDisplacement(bool b) {
    MaxPlusPINVOKE.TriObject_SetSplitMeshForDisplacement(swigCPtr, b);
  }

  public bool GetSubDivideDisplacement() {
    return MaxPlusPINVOKE.TriObject_GetSubDivideDisplacement(swigCPtr);
  }

  public bool GetDisableDisplacement() {
    return MaxPlusPINVOKE.TriObject_GetDisableDisplacement(swigCPtr);
  }

  public bool GetSplitMeshForDisplacement() {
    return MaxPlusPINVOKE.TriObject_GetSplitMeshForDisplacement(swigCPtr);
  }

  /// <summary>
  /// Static: takes any wrapped Object and forwards t unchanged. A null pObj becomes a zero handle
  /// passed to native code.
  /// </summary>
  public static int GetNumTriFaces(Object pObj, int t) {
    int ret = MaxPlusPINVOKE.TriObject_GetNumTriFaces__SWIG_0(Object.getCPtr(pObj), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without t, a separate native entry point is called instead of a default value being supplied
  /// here.
  /// </summary>
  public static int GetNumTriFaces(Object pObj) {
    int ret = MaxPlusPINVOKE.TriObject_GetNumTriFaces__SWIG_1(Object.getCPtr(pObj));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetNumTriFaces: one native call, then a pending-exception check.
  /// </summary>
  public static int GetNumTriVerts(Object pObj, int t) {
    int ret = MaxPlusPINVOKE.TriObject_GetNumTriVerts__SWIG_0(Object.getCPtr(pObj), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetNumTriVerts(Object pObj) {
    int ret = MaxPlusPINVOKE.TriObject_GetNumTriVerts__SWIG_1(Object.getCPtr(pObj));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
