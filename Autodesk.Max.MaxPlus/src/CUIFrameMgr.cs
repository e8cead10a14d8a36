/*
 * Static methods forward straight to native calls and hold no managed state. String results come
 * back as native pointers and are read as UTF-16 text. An instance only wraps a native pointer,
 * and Dispose deletes the native object only when this wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

/// <summary>
/// Interface for managing different CDockableFrameMenuSet instances.
/// </summary>
public class CUIFrameMgr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CUIFrameMgr(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CUIFrameMgr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CUIFrameMgr() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_CUIFrameMgr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static string GetCUIDirectory() {
    // Marshal.PtrToStringUni returns null when the native side hands back a zero pointer, so
    // callers should expect null.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.CUIFrameMgr_GetCUIDirectory());
  }

  public static void SetMacroButtonStates(bool force) {
    MaxPlusPINVOKE.CUIFrameMgr_SetMacroButtonStates(force);
  }

  public static int SetConfigFile(string cfg) {
    // The int returned is the native result, passed through unchanged.
    return MaxPlusPINVOKE.CUIFrameMgr_SetConfigFile(cfg);
  }

  public static string GetConfigFile() {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.CUIFrameMgr_GetConfigFile());
  }

}

}
