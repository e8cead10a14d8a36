/*
 * Wraps a native point with integer coordinates. x and y forward to GetX/SetX and GetY/SetY, so
 * each read or write is a native call and nothing is stored on the managed side.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class Point : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// There is no public constructor, so every Point is built from a native pointer and an ownership
  /// flag.
  /// </summary>
  internal Point(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Point obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Point() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Point(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Setting p.x = 5 runs SetX(5), which passes 5 to Point_SetX with this object's handle. Reading
  /// p.x afterwards calls GetX again.
  /// </summary>
  public int x {
    set {
      SetX( value );
    } 
    get {
      return GetX();
    } 
  }

  public int y {
    set {
      SetY( value );
    } 
    get {
      return GetY();
    } 
  }

  public int GetX() {
    int ret = MaxPlusPINVOKE.Point_GetX(swigCPtr);
    return ret;
  }

  public void SetX(int x) {
    MaxPlusPINVOKE.Point_SetX(swigCPtr, x);
  }

  public int GetY() {
    int ret = MaxPlusPINVOKE.Point_GetY(swigCPtr);
    return ret;
  }

  public void SetY(int y) {
    MaxPlusPINVOKE.Point_SetY(swigCPtr, y);
  }
}
}
