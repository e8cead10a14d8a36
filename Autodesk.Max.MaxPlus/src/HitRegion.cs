/*
 * Describes a native hit-testing region: its shape type, drag direction, crossing flag and
 * epsilon, plus a point, rectangle or circle and fence points. The int properties and shape
 * properties are thin pairs over the Get and Set methods, so reading or writing a property makes
 * one native call. Shape getters build a new owning wrapper on every read. Shape setters pass the
 * argument's handle and then rethrow any pending native exception. A GraphicsWindow takes a region
 * through setHitRegion.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class HitRegion : Wrapper {
  private HandleRef swigCPtr;

  internal HitRegion(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.HitRegion_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HitRegion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HitRegion() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_HitRegion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The values are single bits, 1, 2, 4 and 8, so they can be tested with a mask. The type
  /// property stores a plain int, so cast the value: (int)HitType.HitRect gives 2.
  /// </summary>
  public enum HitType {
    HitPoint = 1,
    HitRect = 2,
    HitCircle = 4,
    HitFence = 8
  }

  /// <summary>
  /// DirUndef is -1, so a direction read back through dir can be negative; DirRight is 0 and
  /// DirLeft is 1.
  /// </summary>
  public enum HitDir {
    DirUndef = -1,
    DirRight = 0,
    DirLeft = 1
  }

  /// <summary>
  /// Typed as int rather than HitType, so any integer reaches SetHitType without an enum check.
  /// </summary>
  public int type {
    set {
      SetHitType(value);
    } 
    get {
      return GetHitType();
    } 
  }

  public int dir {
    set {
      SetHitDir(value);
    } 
    get {
      return GetHitDir();
    } 
  }

  public int crossing {
    set {
      SetCrossing(value);
    } 
    get {
      return GetCrossing();
    } 
  }

  public int epsilon {
    set {
      SetEpsilon(value);
    } 
    get {
      return GetEpsilon();
    } 
  }

  /// <summary>
  /// Each get creates a new owning Point wrapper around the native result, and each set forwards to
  /// SetPointHitRegion.
  /// </summary>
  public Autodesk.Max.MaxPlus.Point pt {
    set {
      SetPointHitRegion(value);
    } 
    get {
      return GetPointHitRegion();
    } 
  }

  public Autodesk.Max.MaxPlus.Rect rect {
    set {
      SetRectHitRegion(value);
    } 
    get {
      return GetRectHitRegion();
    } 
  }

  public Autodesk.Max.MaxPlus.Circle circle {
    set {
      SetCircleHitRegion(value);
    } 
    get {
      return GetCircleHitRegion();
    } 
  }

  public static Autodesk.Max.MaxPlus.HitRegion _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    Autodesk.Max.MaxPlus.HitRegion ret = new Autodesk.Max.MaxPlus.HitRegion(MaxPlusPINVOKE.HitRegion__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHitType() {
    return MaxPlusPINVOKE.HitRegion_GetHitType(swigCPtr);
  }

  public void SetHitType(int t) {
    MaxPlusPINVOKE.HitRegion_SetHitType(swigCPtr, t);
  }

  public int GetHitDir() {
    return MaxPlusPINVOKE.HitRegion_GetHitDir(swigCPtr);
  }

  public void SetHitDir(int d) {
    MaxPlusPINVOKE.HitRegion_SetHitDir(swigCPtr, d);
  }

  public int GetCrossing() {
    return MaxPlusPINVOKE.HitRegion_GetCrossing(swigCPtr);
  }

  public void SetCrossing(int c) {
    MaxPlusPINVOKE.HitRegion_SetCrossing(swigCPtr, c);
  }

  public int GetEpsilon() {
    return MaxPlusPINVOKE.HitRegion_GetEpsilon(swigCPtr);
  }

  public void SetEpsilon(int e) {
    MaxPlusPINVOKE.HitRegion_SetEpsilon(swigCPtr, e);
  }

  /// <summary>
  /// Runs natively on the region handle with no arguments; PTS(n) then reads point n as a new
  /// owning Point.
  /// </summary>
  public void InitializeFencePoints() {
    MaxPlusPINVOKE.HitRegion_InitializeFencePoints(swigCPtr);
  }

  /// <summary>
  /// n is not range-checked here and goes to native code unchanged.
  /// </summary>
  public Autodesk.Max.MaxPlus.Point PTS(int n) {
    return new Autodesk.Max.MaxPlus.Point(MaxPlusPINVOKE.HitRegion_PTS(swigCPtr, n), true);
  }

  /// <summary>
  /// A null p reaches native code as a zero handle, and the pending-exception check afterwards
  /// rethrows any error the native call recorded.
  /// </summary>
  public void SetPointHitRegion(Autodesk.Max.MaxPlus.Point p) {
    MaxPlusPINVOKE.HitRegion_SetPointHitRegion(swigCPtr, Autodesk.Max.MaxPlus.Point.getCPtr(p)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Autodesk.Max.MaxPlus.Point GetPointHitRegion() {
    return new Autodesk.Max.MaxPlus.Point(MaxPlusPINVOKE.HitRegion_GetPointHitRegion(swigCPtr), true);
  }

  public void SetRectHitRegion(Autodesk.Max.MaxPlus.Rect r) {
    MaxPlusPINVOKE.HitRegion_SetRectHitRegion(swigCPtr, Autodesk.Max.MaxPlus.Rect.getCPtr(r)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Autodesk.Max.MaxPlus.Rect GetRectHitRegion() {
    return new Autodesk.Max.MaxPlus.Rect(MaxPlusPINVOKE.HitRegion_GetRectHitRegion(swigCPtr), true);
  }

  public void SetCircleHitRegion(Autodesk.Max.MaxPlus.Circle c) {
    MaxPlusPINVOKE.HitRegion_SetCircleHitRegion(swigCPtr, Autodesk.Max.MaxPlus.Circle.getCPtr(c)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Autodesk.Max.MaxPlus.Circle GetCircleHitRegion() {
    return new Autodesk.Max.MaxPlus.Circle(MaxPlusPINVOKE.HitRegion_GetCircleHitRegion(swigCPtr), true);
  }

}

}
