/*
 * Gives managed code access to the host's construction grid settings: intensity, origin and color
 * flags, spacing, major lines and the active grid node. Every operation is static and goes
 * straight to a native function, so the instance handle and ownership flag matter only to Dispose.
 * Node arguments are passed as handles, and any pending native exception is rethrown afterwards.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class Grid : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor. When true, Dispose deletes the native Grid, and the flag is cleared
  /// first so a second Dispose or the finalizer cannot delete it again.
  /// </summary>
  protected bool swigCMemOwn;

  internal Grid(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Grid obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Grid() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Grid(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static float GetIntensity() {
    return MaxPlusPINVOKE.Grid_GetIntensity();
  }

  public static void SetIntensity(float f) {
    MaxPlusPINVOKE.Grid_SetIntensity(f);
  }

  public static bool GetWhiteOrigin() {
    return MaxPlusPINVOKE.Grid_GetWhiteOrigin();
  }

  public static void SetWhiteOrigin(bool b) {
    MaxPlusPINVOKE.Grid_SetWhiteOrigin(b);
  }

  public static bool GetUseGridColor() {
    return MaxPlusPINVOKE.Grid_GetUseGridColor();
  }

  public static void SetUseGridColor(bool b) {
    MaxPlusPINVOKE.Grid_SetUseGridColor(b);
  }

  public static void Add(Autodesk.Max.MaxPlus.INode node) {
    MaxPlusPINVOKE.Grid_Add(Autodesk.Max.MaxPlus.INode.getCPtr(node)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SetActive(Autodesk.Max.MaxPlus.INode node) {
    MaxPlusPINVOKE.Grid_SetActive(Autodesk.Max.MaxPlus.INode.getCPtr(node)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning INode wrapper on each call, so two calls give two distinct managed
  /// objects even if they wrap the same native node.
  /// </summary>
  public static Autodesk.Max.MaxPlus.INode GetActive() {
    return new Autodesk.Max.MaxPlus.INode(MaxPlusPINVOKE.Grid_GetActive(), true);
  }

  public static float GetSpacing() {
    return MaxPlusPINVOKE.Grid_GetSpacing();
  }

  public static void SetSpacing(float newVal) {
    MaxPlusPINVOKE.Grid_SetSpacing(newVal);
  }

  public static int GetMajorLines() {
    return MaxPlusPINVOKE.Grid_GetMajorLines();
  }

  public static void SetMajorLines(float newVal) {
    MaxPlusPINVOKE.Grid_SetMajorLines(newVal);
  }

}

}
