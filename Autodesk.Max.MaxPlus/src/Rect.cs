/*
 * Wraps a native integer rectangle described by left, top, right and bottom edges, each read or
 * written by its own native call. Only an internal constructor exists, so Rect instances are
 * created within this assembly, and cMemoryOwn decides whether disposal deletes the native
 * rectangle. The lowercase properties forward to the Get and Set methods and add no checks, so
 * nothing here keeps left below right or top below bottom.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class Rect : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag set by the caller of the internal constructor; when it is false, Dispose only
  /// clears the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal Rect(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Rect obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Rect() {
    Dispose();
  }

  /// <summary>
  /// Virtual so that subclasses can extend disposal; it deletes the native rectangle at most once,
  /// because both the flag and the handle are cleared on the first pass.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Rect(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int GetLeft() {
    return MaxPlusPINVOKE.Rect_GetLeft(swigCPtr);
  }

  public void SetLeft(int left) {
    MaxPlusPINVOKE.Rect_SetLeft(swigCPtr, left);
  }

  public int GetTop() {
    return MaxPlusPINVOKE.Rect_GetTop(swigCPtr);
  }

  public void SetTop(int top) {
    MaxPlusPINVOKE.Rect_SetTop(swigCPtr, top);
  }

  public int GetRight() {
    return MaxPlusPINVOKE.Rect_GetRight(swigCPtr);
  }

  public void SetRight(int right) {
    MaxPlusPINVOKE.Rect_SetRight(swigCPtr, right);
  }

  public int GetBottom() {
    return MaxPlusPINVOKE.Rect_GetBottom(swigCPtr);
  }

  public void SetBottom(int bottom) {
    MaxPlusPINVOKE.Rect_SetBottom(swigCPtr, bottom);
  }

  /// <summary>
  /// Each get or set is a native round trip through GetLeft or SetLeft, and top, right and bottom
  /// work the same way.
  /// </summary>
  public int left {
    set {
      SetLeft(value);
    } 
    get {
      return GetLeft();
    } 
  }

  public int top {
    set {
      SetTop(value);
    } 
    get {
      return GetTop();
    } 
  }

  public int right {
    set {
      SetRight(value);
    } 
    get {
      return GetRight();
    } 
  }

  public int bottom {
    set {
      SetBottom(value);
    } 
    get {
      return GetBottom();
    } 
  }

}

}
