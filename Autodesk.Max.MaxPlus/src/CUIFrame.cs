/*
 * Wraps a native UI frame behind managed handles and forwards each getter, setter and command to a
 * matching MaxPlusPINVOKE entry point, passing the stored native pointer. Instances come from
 * Create or _CastFrom, or internally from a raw pointer. The properties only route to the Get/Set
 * methods. Dispose deletes the native frame only when this wrapper owns it, then clears the
 * pointer and hands off to the base class.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class CUIFrame : ICustomControl {
  /// <summary>
  /// Pointer typed as this class; the base constructor receives the upcast pointer from
  /// CUIFrame_SWIGUpcast instead, so the two may differ.
  /// </summary>
  private HandleRef swigCPtr;

  internal CUIFrame(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.CUIFrame_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CUIFrame obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CUIFrame() {
    Dispose();
  }

  public override void Dispose() {
    // The finalizer also calls this method; after the first run the handle is zero, so a repeat
    // call skips deletion.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call so no later Dispose can delete
          // the same native object again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_CUIFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  public string Name {
      set { SetName(value); }
      get { return GetName(); }
  }

  public uint Position {
      set { SetPosition(value); }
      get { return GetPosition(); }
  }

  public uint ContentType {
      set { SetContentType(value); }
      get { return GetContentType(); }
  }

  public uint PosType {
      set { SetPosType(value); }
      get { return GetPosType(); }
  }

  public bool Hidden {
      set { Hide(value); }
      get { return IsHidden(); }
  }

  public static CUIFrame _CastFrom(InterfaceServer b) {
    // The cast result is marked as owned, so disposing it deletes the native object; a native
    // error raised during the call is rethrown here.
    CUIFrame ret = new CUIFrame(MaxPlusPINVOKE.CUIFrame__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CUIFrame Create(string title, int x, int y, int cx, int cy) {
    // The new frame is owned by the returned wrapper, so disposing it deletes the native frame.
    return new CUIFrame(MaxPlusPINVOKE.CUIFrame_Create(title, x, y, cx, cy), true);
  }

  public void SetPosType(uint t) {
    MaxPlusPINVOKE.CUIFrame_SetPosType(swigCPtr, t);
  }

  public uint GetPosType() {
    return MaxPlusPINVOKE.CUIFrame_GetPosType(swigCPtr);
  }

  public bool IsFloating() {
    return MaxPlusPINVOKE.CUIFrame_IsFloating(swigCPtr);
  }

  public void Hide(bool b) {
    MaxPlusPINVOKE.CUIFrame_Hide(swigCPtr, b);
  }

  public bool IsHidden() {
    return MaxPlusPINVOKE.CUIFrame_IsHidden(swigCPtr);
  }

  public void SetPosition(uint pos) {
    MaxPlusPINVOKE.CUIFrame_SetPosition(swigCPtr, pos);
  }

  public uint GetPosition() {
    return MaxPlusPINVOKE.CUIFrame_GetPosition(swigCPtr);
  }

  public void SetContentType(uint t) {
    MaxPlusPINVOKE.CUIFrame_SetContentType(swigCPtr, t);
  }

  public uint GetContentType() {
    return MaxPlusPINVOKE.CUIFrame_GetContentType(swigCPtr);
  }

  public void SetContentHandle(SWIGTYPE_p_HWND hContent) {
    MaxPlusPINVOKE.CUIFrame_SetContentHandle(swigCPtr, SWIGTYPE_p_HWND.getCPtr(hContent));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_HWND GetContentHandle() {
    return new SWIGTYPE_p_HWND(MaxPlusPINVOKE.CUIFrame_GetContentHandle(swigCPtr), true);
  }

  public void SetName(string name) {
    MaxPlusPINVOKE.CUIFrame_SetName(swigCPtr, name);
  }

  public string GetName() {
    // The native call returns a pointer to UTF-16 text, which is copied into a managed string.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.CUIFrame_GetName(swigCPtr));
  }

  /// <summary>
  /// Each overload maps to its own native entry point; the managed code supplies no default for the
  /// omitted argument.
  /// </summary>
  public void Dock(int panel, bool init) {
    MaxPlusPINVOKE.CUIFrame_Dock__SWIG_0(swigCPtr, panel, init);
  }

  public void Dock(int panel) {
    MaxPlusPINVOKE.CUIFrame_Dock__SWIG_1(swigCPtr, panel);
  }

  public void Float(bool init) {
    MaxPlusPINVOKE.CUIFrame_Float__SWIG_0(swigCPtr, init);
  }

  public void Float() {
    MaxPlusPINVOKE.CUIFrame_Float__SWIG_1(swigCPtr);
  }

  public void Minimize(bool init) {
    MaxPlusPINVOKE.CUIFrame_Minimize__SWIG_0(swigCPtr, init);
  }

  public void Minimize() {
    MaxPlusPINVOKE.CUIFrame_Minimize__SWIG_1(swigCPtr);
  }

}

}
