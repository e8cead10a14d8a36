/*
 * Exposes a native tessellation-approximation settings object to .NET. Every property and Get/Set
 * method passes the held native handle to a MaxPlusPINVOKE entry point, so the wrapper keeps no
 * copy of any value and each read or write is a native call. Objects built by the public
 * constructors own their native object. Objects built by the internal constructor own it only if
 * cMemoryOwn is true. Dispose releases this level's native object once and then calls
 * Wrapper.Dispose, which works on the upcast pointer given to the base constructor.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class TessApprox : Wrapper {
  /// <summary>
  /// Handle to the native object as this class sees it; the base class gets the upcast form of the
  /// same pointer. As a HandleRef, it keeps this wrapper from being collected while a native call
  /// that uses it is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object, so pass false for a pointer
  /// whose lifetime is managed elsewhere.
  /// </summary>
  internal TessApprox(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.TessApprox_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand this object to native calls; a null wrapper becomes a zero handle
  /// instead of throwing NullReferenceException.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TessApprox obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~TessApprox() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance makes the ownership check, the delete and the handle reset one step
    // for concurrent Dispose calls on the same object.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose skips it.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_TessApprox(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block; any method called
        // afterwards passes a zero handle.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Base cleanup runs on every call, after this level has let go of its pointer.
      base.Dispose();
    }
  }

  /// <summary>
  /// Like every property here, forwards straight to its Get/Set method, so two reads make two
  /// native calls.
  /// </summary>
  public int vpt_cfg {
    set {
      Setvpt_cfg(value);
    } 
    get {
      return Getvpt_cfg();
    } 
  }

  public int subdiv {
    set {
      Setsubdiv(value);
    } 
    get {
      return Getsubdiv();
    } 
  }

  public bool view {
    set {
      Setview(value);
    } 
    get {
      return Getview();
    } 
  }

  public float merge {
    set {
      Setmerge(value);
    } 
    get {
      return Getmerge();
    } 
  }

  public int u {
    set {
      Setu(value);
    } 
    get {
      return Getu();
    } 
  }

  public int v {
    set {
      Setv(value);
    } 
    get {
      return Getv();
    } 
  }

  public int u_iso {
    set {
      Setu_iso(value);
    } 
    get {
      return Getu_iso();
    } 
  }

  public int v_iso {
    set {
      Setv_iso(value);
    } 
    get {
      return Getv_iso();
    } 
  }

  public float ang {
    set {
      Setang(value);
    } 
    get {
      return Getang();
    } 
  }

  public float dist {
    set {
      Setdist(value);
    } 
    get {
      return Getdist();
    } 
  }

  public float edge {
    set {
      Setedge(value);
    } 
    get {
      return Getedge();
    } 
  }

  public bool showInteriorFaces {
    set {
      SetshowInteriorFaces(value);
    } 
    get {
      return GetshowInteriorFaces();
    } 
  }

  public int minSub {
    set {
      SetminSub(value);
    } 
    get {
      return GetminSub();
    } 
  }

  public int maxSub {
    set {
      SetmaxSub(value);
    } 
    get {
      return GetmaxSub();
    } 
  }

  public int maxTris {
    set {
      SetmaxTris(value);
    } 
    get {
      return GetmaxTris();
    } 
  }

  /// <summary>
  /// Tessellation type is reachable only through these two methods; there is no property for it.
  /// </summary>
  public int GetTessType() {
    return MaxPlusPINVOKE.TessApprox_GetTessType(swigCPtr);
  }

  public void SetTessType(int t) {
    MaxPlusPINVOKE.TessApprox_SetTessType(swigCPtr, t);
  }

  public int Getvpt_cfg() {
    return MaxPlusPINVOKE.TessApprox_Getvpt_cfg(swigCPtr);
  }

  public void Setvpt_cfg(int vpt) {
    MaxPlusPINVOKE.TessApprox_Setvpt_cfg(swigCPtr, vpt);
  }

  public int Getsubdiv() {
    return MaxPlusPINVOKE.TessApprox_Getsubdiv(swigCPtr);
  }

  public void Setsubdiv(int sbs) {
    MaxPlusPINVOKE.TessApprox_Setsubdiv(swigCPtr, sbs);
  }

  public bool Getview() {
    return MaxPlusPINVOKE.TessApprox_Getview(swigCPtr);
  }

  public void Setview(bool view) {
    MaxPlusPINVOKE.TessApprox_Setview(swigCPtr, view);
  }

  public float Getmerge() {
    return MaxPlusPINVOKE.TessApprox_Getmerge(swigCPtr);
  }

  public void Setmerge(float merge) {
    MaxPlusPINVOKE.TessApprox_Setmerge(swigCPtr, merge);
  }

  public int Getu() {
    return MaxPlusPINVOKE.TessApprox_Getu(swigCPtr);
  }

  public void Setu(int u) {
    MaxPlusPINVOKE.TessApprox_Setu(swigCPtr, u);
  }

  public int Getv() {
    return MaxPlusPINVOKE.TessApprox_Getv(swigCPtr);
  }

  public void Setv(int v) {
    MaxPlusPINVOKE.TessApprox_Setv(swigCPtr, v);
  }

  public int Getu_iso() {
    return MaxPlusPINVOKE.TessApprox_Getu_iso(swigCPtr);
  }

  public void Setu_iso(int u_iso) {
    MaxPlusPINVOKE.TessApprox_Setu_iso(swigCPtr, u_iso);
  }

  public int Getv_iso() {
    return MaxPlusPINVOKE.TessApprox_Getv_iso(swigCPtr);
  }

  public void Setv_iso(int v_iso) {
    MaxPlusPINVOKE.TessApprox_Setv_iso(swigCPtr, v_iso);
  }

  public float Getang() {
    return MaxPlusPINVOKE.TessApprox_Getang(swigCPtr);
  }

  public void Setang(float ang) {
    MaxPlusPINVOKE.TessApprox_Setang(swigCPtr, ang);
  }

  public float Getdist() {
    return MaxPlusPINVOKE.TessApprox_Getdist(swigCPtr);
  }

  public void Setdist(float dist) {
    MaxPlusPINVOKE.TessApprox_Setdist(swigCPtr, dist);
  }

  public float Getedge() {
    return MaxPlusPINVOKE.TessApprox_Getedge(swigCPtr);
  }

  public void Setedge(float edge) {
    MaxPlusPINVOKE.TessApprox_Setedge(swigCPtr, edge);
  }

  public bool GetshowInteriorFaces() {
    return MaxPlusPINVOKE.TessApprox_GetshowInteriorFaces(swigCPtr);
  }

  public void SetshowInteriorFaces(bool showInteriorFaces) {
    MaxPlusPINVOKE.TessApprox_SetshowInteriorFaces(swigCPtr, showInteriorFaces);
  }

  public int GetminSub() {
    return MaxPlusPINVOKE.TessApprox_GetminSub(swigCPtr);
  }

  public void SetminSub(int minSub) {
    MaxPlusPINVOKE.TessApprox_SetminSub(swigCPtr, minSub);
  }

  public int GetmaxSub() {
    return MaxPlusPINVOKE.TessApprox_GetmaxSub(swigCPtr);
  }

  public void SetmaxSub(int maxSub) {
    MaxPlusPINVOKE.TessApprox_SetmaxSub(swigCPtr, maxSub);
  }

  public int GetmaxTris() {
    return MaxPlusPINVOKE.TessApprox_GetmaxTris(swigCPtr);
  }

  public void SetmaxTris(int maxTris) {
    MaxPlusPINVOKE.TessApprox_SetmaxTris(swigCPtr, maxTris);
  }

  /// <summary>
  /// Both public constructors create a native object and own it. This overload passes m as well,
  /// while the other calls a separate native constructor without it.
  /// </summary>
  public TessApprox(int type, float distance, float edge, float angle, int subdivStyle, int minSub, int maxSub, float m) : this(MaxPlusPINVOKE.new_TessApprox__SWIG_0(type, distance, edge, angle, subdivStyle, minSub, maxSub, m), true) {
  }

  public TessApprox(int type, float distance, float edge, float angle, int subdivStyle, int minSub, int maxSub) : this(MaxPlusPINVOKE.new_TessApprox__SWIG_1(type, distance, edge, angle, subdivStyle, minSub, maxSub), true) {
  }

}

}
