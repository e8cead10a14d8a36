/*
 * Exposes a native poly point, the element type that PolyLine.Append and Insert take and
 * PolyLine.__getitem__ returns, with its position, two flag words, an auxiliary int and a material
 * ID each readable and writable through a single native call. Public constructors create a native
 * point owned by the wrapper, so Dispose deletes it.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class PolyPt : Wrapper {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal PolyPt(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.PolyPt_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used by PolyLine to pass a point; null maps to a zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(PolyPt obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PolyPt() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native point once under lock(this) when owned, then zeroes the handle so later
  /// calls pass a null pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PolyPt(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The four constructors call separate native constructors taking ip followed by fewer of f, a
  /// and f2; each wrapper owns the new point, and a native error is thrown from the constructor.
  /// </summary>
  public PolyPt(Point3 ip, uint f, int a, uint f2) : this(MaxPlusPINVOKE.new_PolyPt__SWIG_0(Point3.getCPtr(ip), f, a, f2), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public PolyPt(Point3 ip, uint f, int a) : this(MaxPlusPINVOKE.new_PolyPt__SWIG_1(Point3.getCPtr(ip), f, a), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public PolyPt(Point3 ip, uint f) : this(MaxPlusPINVOKE.new_PolyPt__SWIG_2(Point3.getCPtr(ip), f), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public PolyPt(Point3 ip) : this(MaxPlusPINVOKE.new_PolyPt__SWIG_3(Point3.getCPtr(ip)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetMatID() {
    return MaxPlusPINVOKE.PolyPt_GetMatID(swigCPtr);
  }

  public void SetMatID(ushort id) {
    MaxPlusPINVOKE.PolyPt_SetMatID(swigCPtr, id);
  }

  /// <summary>
  /// Each call returns a new owning Point3 wrapper.
  /// </summary>
  public Point3 GetPoint() {
    return new Point3(MaxPlusPINVOKE.PolyPt_GetPoint(swigCPtr), true);
  }

  public uint GetFlags() {
    return MaxPlusPINVOKE.PolyPt_GetFlags(swigCPtr);
  }

  public uint GetFlags2() {
    return MaxPlusPINVOKE.PolyPt_GetFlags2(swigCPtr);
  }

  public int GetAux() {
    return MaxPlusPINVOKE.PolyPt_GetAux(swigCPtr);
  }

  /// <summary>
  /// value is passed by handle and a pending native exception is rethrown; the flag and aux setters
  /// pass plain integers and do no such check.
  /// </summary>
  public void SetPoint(Point3 value) {
    MaxPlusPINVOKE.PolyPt_SetPoint(swigCPtr, Point3.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFlags(uint value) {
    MaxPlusPINVOKE.PolyPt_SetFlags(swigCPtr, value);
  }

  public void SetFlags2(uint value) {
    MaxPlusPINVOKE.PolyPt_SetFlags2(swigCPtr, value);
  }

  public void SetAux(int value) {
    MaxPlusPINVOKE.PolyPt_SetAux(swigCPtr, value);
  }

}

}
