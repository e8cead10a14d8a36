/*
 * Wraps a native circle record holding integer x, y and radius values, with paired Get and Set
 * methods and properties that forward to them. It is a root wrapper that stores its own ownership
 * flag and has no base to dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus;

public class Circle : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must free the native circle; Dispose clears it before calling
  /// delete_Circle so the delete runs once.
  /// </summary>
  protected bool swigCMemOwn;

  internal Circle(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Circle obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Circle() {
    Dispose();
  }

  /// <summary>
  /// Virtual so subclasses can extend teardown; the lock and the zeroed handle make repeated calls
  /// harmless.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Circle(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public int GetX() {
    int ret = MaxPlusPINVOKE.Circle_GetX(swigCPtr);
    return ret;
  }

  public void SetX(int x) {
    MaxPlusPINVOKE.Circle_SetX(swigCPtr, x);
  }

  /// <summary>
  /// Each read or write goes through GetX or SetX and so makes a native call; the value is never
  /// held on the managed side.
  /// </summary>
  public int x {
    set {
      SetX(value);
    } 
    get {
      return GetX();
    } 
  }

  public int GetY() {
    int ret = MaxPlusPINVOKE.Circle_GetY(swigCPtr);
    return ret;
  }

  public void SetY(int y) {
    MaxPlusPINVOKE.Circle_SetY(swigCPtr, y);
  }

  public int y {
    set {
      SetY(value);
    } 
    get {
      return GetY();
    } 
  }

  public int GetR() {
    int ret = MaxPlusPINVOKE.Circle_GetR(swigCPtr);
    return ret;
  }

  public void SetR(int r) {
    MaxPlusPINVOKE.Circle_SetR(swigCPtr, r);
  }

  public int r {
    set {
      SetR(value);
    } 
    get {
      return GetR();
    } 
  }

}
