/*
 * Wraps a native render element and offers its settings as properties that forward to paired
 * getter and setter methods, each a direct native call on this wrapper's handle. Like the other
 * wrappers, it passes an upcast pointer to SpecialFX and keeps the unconverted pointer for its own
 * calls.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class RenderElement : SpecialFX {
  private HandleRef swigCPtr;

  internal RenderElement(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.RenderElement_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RenderElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RenderElement() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native element only if this wrapper owns it, then passes on to SpecialFX.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_RenderElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public bool Enabled {
    get { return IsEnabled(); }
    set { SetEnabled(value); }
  }

  public bool FilterEnabled {
    get { return IsFilterEnabled(); }
    set { SetFilterEnabled(value); }
  }

  public string ElementName {
    get { return GetElementName(); }
    set { SetElementName(value); }
  }

  /// <summary>
  /// The property shares its name with its type, which C# allows. Each read returns a new PBBitmap
  /// wrapper from GetPBBitmap.
  /// </summary>
  public PBBitmap PBBitmap {
    get { return GetPBBitmap(); }
    set { SetPBBitmap(value); }
  }

  public static RenderElement _CastFrom(InterfaceServer b) {
    RenderElement ret = new RenderElement(MaxPlusPINVOKE.RenderElement__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEnabled(bool enabled) {
    MaxPlusPINVOKE.RenderElement_SetEnabled(swigCPtr, enabled);
  }

  public bool IsEnabled() {
    return MaxPlusPINVOKE.RenderElement_IsEnabled(swigCPtr);
  }

  public void SetFilterEnabled(bool filterEnabled) {
    MaxPlusPINVOKE.RenderElement_SetFilterEnabled(swigCPtr, filterEnabled);
  }

  public bool IsFilterEnabled() {
    return MaxPlusPINVOKE.RenderElement_IsFilterEnabled(swigCPtr);
  }

  public bool BlendOnMultipass() {
    return MaxPlusPINVOKE.RenderElement_BlendOnMultipass(swigCPtr);
  }

  public bool AtmosphereApplied() {
    return MaxPlusPINVOKE.RenderElement_AtmosphereApplied(swigCPtr);
  }

  public bool ShadowsApplied() {
    return MaxPlusPINVOKE.RenderElement_ShadowsApplied(swigCPtr);
  }

  public void SetElementName(string newName) {
    MaxPlusPINVOKE.RenderElement_SetElementName(swigCPtr, newName);
  }

  public string GetElementName() {
    // The native call returns a pointer to a UTF-16 string, which is copied into a managed string.
    // A zero pointer gives null.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.RenderElement_GetElementName(swigCPtr));
  }

  public void SetPBBitmap(PBBitmap v) {
    // A null v is sent as a null pointer, and any pending native exception is rethrown.
    MaxPlusPINVOKE.RenderElement_SetPBBitmap(swigCPtr, PBBitmap.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public PBBitmap GetPBBitmap() {
    // The returned bitmap wrapper owns its native object, so disposing it deletes that object.
    return new PBBitmap(MaxPlusPINVOKE.RenderElement_GetPBBitmap(swigCPtr), true);
  }

}

}
