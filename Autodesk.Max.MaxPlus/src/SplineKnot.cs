/*
 * Wraps a native spline knot behind a managed handle. Constructors create the native knot through
 * MaxPlusPINVOKE and take ownership of it. Each accessor passes the stored pointer and its
 * arguments to a matching native entry. The two nested enums travel as plain ints and Point3
 * values travel as their handles. Calls that pass a Point3 check SWIG's pending-exception slot
 * afterwards and rethrow any error raised natively, while the int, enum and flag calls do not.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class SplineKnot : Wrapper {
  /// <summary>
  /// Pointer to the native knot itself, kept apart from the upcast pointer given to Wrapper; every
  /// native call in this class passes this one, and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native knot; the base receives the pointer
  /// converted by SplineKnot_SWIGUpcast, while this class keeps the unconverted one.
  /// </summary>
  internal SplineKnot(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.SplineKnot_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SplineKnot obj) {
    // A null wrapper maps to a zero handle, so callers can pass a null SplineKnot through to
    // native code without their own check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SplineKnot() {
    // Safe to run after an explicit Dispose, because the first run zeroes the handle and clears
    // ownership.
    Dispose();
  }

  public override void Dispose() {
    // The lock keeps a finalizer and an explicit call from racing to delete the same native knot.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so no later Dispose on this object can delete
          // it again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_SplineKnot(swigCPtr);
        }
        // Non-owning wrappers also drop their handle here, so after Dispose the wrapper no longer
        // refers to the native knot.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // With the handle released there is nothing left for the finalizer; Wrapper's own Dispose
      // runs last.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Values are sent to native code as their int positions, AutoKnot 0 through ResetKnot 4, so
  /// reordering or inserting members changes what native code receives.
  /// </summary>
  public enum KnotType {
    AutoKnot,
    CornerKnot,
    BezierKnot,
    BezierCornerKnot,
    ResetKnot
  }

  /// <summary>
  /// Also sent as an int: CurveLineType is 0, LineLineType is 1.
  /// </summary>
  public enum LineType {
    CurveLineType,
    LineLineType
  }

  /// <summary>
  /// Fullest form: knot type, line type, position p, inVec, outVec, the ints a1 to a3, Ia1 to Ia3
  /// and Oa1 to Oa3, then flags f. Each shorter overload below drops one more trailing argument and
  /// calls its own native entry, so omitted values are filled in by native code.
  /// </summary>
  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec, int a1, int a2, int a3, int Ia1, int Ia2, int Ia3, int Oa1, int Oa2, int Oa3, uint f) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_0((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec), a1, a2, a3, Ia1, Ia2, Ia3, Oa1, Oa2, Oa3, f), true) {
    // A native failure during construction is parked in SWIG's pending-exception slot and rethrown
    // here, after the native call has already returned.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec, int a1, int a2, int a3, int Ia1, int Ia2, int Ia3, int Oa1, int Oa2, int Oa3) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_1((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec), a1, a2, a3, Ia1, Ia2, Ia3, Oa1, Oa2, Oa3), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec, int a1, int a2, int a3, int Ia1, int Ia2, int Ia3, int Oa1, int Oa2) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_2((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec), a1, a2, a3, Ia1, Ia2, Ia3, Oa1, Oa2), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec, int a1, int a2, int a3, int Ia1, int Ia2, int Ia3, int Oa1) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_3((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec), a1, a2, a3, Ia1, Ia2, Ia3, Oa1), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec, int a1, int a2, int a3, int Ia1, int Ia2, int Ia3) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_4((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec), a1, a2, a3, Ia1, Ia2, Ia3), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec, int a1, int a2, int a3, int Ia1, int Ia2) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_5((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec), a1, a2, a3, Ia1, Ia2), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec, int a1, int a2, int a3, int Ia1) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_6((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec), a1, a2, a3, Ia1), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec, int a1, int a2, int a3) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_7((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec), a1, a2, a3), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec, int a1, int a2) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_8((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec), a1, a2), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec, int a1) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_9((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec), a1), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Shortest form: only the two types, the position and both vectors; every aux int and the flags
  /// are left to native code.
  /// </summary>
  public SplineKnot(SplineKnot.KnotType k, SplineKnot.LineType l, Point3 p, Point3 inVec, Point3 outVec) : this(MaxPlusPINVOKE.new_SplineKnot__SWIG_10((int)k, (int)l, Point3.getCPtr(p), Point3.getCPtr(inVec), Point3.getCPtr(outVec)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplineKnot.KnotType GetKtype() {
    // The native int is cast without a range check, so a value outside 0 to 4 comes back as an
    // unnamed KnotType rather than raising an error.
    SplineKnot.KnotType ret = (SplineKnot.KnotType)MaxPlusPINVOKE.SplineKnot_GetKtype(swigCPtr);
    return ret;
  }

  public void SetKtype(SplineKnot.KnotType t) {
    MaxPlusPINVOKE.SplineKnot_SetKtype(swigCPtr, (int)t);
  }

  public SplineKnot.LineType GetLtype() {
    SplineKnot.LineType ret = (SplineKnot.LineType)MaxPlusPINVOKE.SplineKnot_GetLtype(swigCPtr);
    return ret;
  }

  public void SetLtype(SplineKnot.LineType t) {
    MaxPlusPINVOKE.SplineKnot_SetLtype(swigCPtr, (int)t);
  }

  /// <summary>
  /// This getter and the eight aux getters and setters after it each move a single int through
  /// their own native entry; no value is checked in managed code.
  /// </summary>
  public int GetAux() {
    int ret = MaxPlusPINVOKE.SplineKnot_GetAux(swigCPtr);
    return ret;
  }

  public void SetAux(int a) {
    MaxPlusPINVOKE.SplineKnot_SetAux(swigCPtr, a);
  }

  public int GetAux2() {
    int ret = MaxPlusPINVOKE.SplineKnot_GetAux2(swigCPtr);
    return ret;
  }

  public void SetAux2(int a) {
    MaxPlusPINVOKE.SplineKnot_SetAux2(swigCPtr, a);
  }

  public int GetAux3() {
    int ret = MaxPlusPINVOKE.SplineKnot_GetAux3(swigCPtr);
    return ret;
  }

  public void SetAux3(int a) {
    MaxPlusPINVOKE.SplineKnot_SetAux3(swigCPtr, a);
  }

  public int GetInAux() {
    int ret = MaxPlusPINVOKE.SplineKnot_GetInAux(swigCPtr);
    return ret;
  }

  public void SetInAux(int a) {
    MaxPlusPINVOKE.SplineKnot_SetInAux(swigCPtr, a);
  }

  public int GetInAux2() {
    int ret = MaxPlusPINVOKE.SplineKnot_GetInAux2(swigCPtr);
    return ret;
  }

  public void SetInAux2(int a) {
    MaxPlusPINVOKE.SplineKnot_SetInAux2(swigCPtr, a);
  }

  public int GetInAux3() {
    int ret = MaxPlusPINVOKE.SplineKnot_GetInAux3(swigCPtr);
    return ret;
  }

  public void SetInAux3(int a) {
    MaxPlusPINVOKE.SplineKnot_SetInAux3(swigCPtr, a);
  }

  public int GetOutAux() {
    int ret = MaxPlusPINVOKE.SplineKnot_GetOutAux(swigCPtr);
    return ret;
  }

  public void SetOutAux(int a) {
    MaxPlusPINVOKE.SplineKnot_SetOutAux(swigCPtr, a);
  }

  public int GetOutAux2() {
    int ret = MaxPlusPINVOKE.SplineKnot_GetOutAux2(swigCPtr);
    return ret;
  }

  public void SetOutAux2(int a) {
    MaxPlusPINVOKE.SplineKnot_SetOutAux2(swigCPtr, a);
  }

  public int GetOutAux3() {
    int ret = MaxPlusPINVOKE.SplineKnot_GetOutAux3(swigCPtr);
    return ret;
  }

  public void SetOutAux3(int a) {
    MaxPlusPINVOKE.SplineKnot_SetOutAux3(swigCPtr, a);
  }

  public void SetKnot(Point3 p) {
    // Sets the knot position; like SetInVec and SetOutVec, it passes a Point3 handle and so checks
    // for a pending native exception afterwards.
    MaxPlusPINVOKE.SplineKnot_SetKnot(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3 GetInVec() {
    // The returned Point3 is built with ownership set to true, the same flag this class's own
    // constructors pass.
    Point3 ret = new Point3(MaxPlusPINVOKE.SplineKnot_GetInVec(swigCPtr), true);
    return ret;
  }

  public void SetInVec(Point3 p) {
    MaxPlusPINVOKE.SplineKnot_SetInVec(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3 GetOutVec() {
    Point3 ret = new Point3(MaxPlusPINVOKE.SplineKnot_GetOutVec(swigCPtr), true);
    return ret;
  }

  public void SetOutVec(Point3 p) {
    MaxPlusPINVOKE.SplineKnot_SetOutVec(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A 16-bit unsigned value, so ids range from 0 to 65535.
  /// </summary>
  public ushort GetMatID() {
    ushort ret = MaxPlusPINVOKE.SplineKnot_GetMatID(swigCPtr);
    return ret;
  }

  public void SetMatID(ushort id) {
    MaxPlusPINVOKE.SplineKnot_SetMatID(swigCPtr, id);
  }

  public uint GetFlags() {
    // Returns the whole flag word; GetFlag, SetFlag and ClearFlag below act on the bits given in
    // fl.
    uint ret = MaxPlusPINVOKE.SplineKnot_GetFlags(swigCPtr);
    return ret;
  }

  public bool IsHidden() {
    bool ret = MaxPlusPINVOKE.SplineKnot_IsHidden(swigCPtr);
    return ret;
  }

  public void Hide() {
    MaxPlusPINVOKE.SplineKnot_Hide(swigCPtr);
  }

  public void Unhide() {
    MaxPlusPINVOKE.SplineKnot_Unhide(swigCPtr);
  }

  public bool IsNoSnap() {
    bool ret = MaxPlusPINVOKE.SplineKnot_IsNoSnap(swigCPtr);
    return ret;
  }

  public void SetNoSnap() {
    MaxPlusPINVOKE.SplineKnot_SetNoSnap(swigCPtr);
  }

  public void ClearNoSnap() {
    MaxPlusPINVOKE.SplineKnot_ClearNoSnap(swigCPtr);
  }

  public bool GetFlag(uint fl) {
    bool ret = MaxPlusPINVOKE.SplineKnot_GetFlag(swigCPtr, fl);
    return ret;
  }

  public void SetFlag(uint fl, bool val) {
    // Writes val into the bits of fl; the one-argument SetFlag below and ClearFlag each use their
    // own native entry instead.
    MaxPlusPINVOKE.SplineKnot_SetFlag__SWIG_0(swigCPtr, fl, val);
  }

  public void SetFlag(uint fl) {
    MaxPlusPINVOKE.SplineKnot_SetFlag__SWIG_1(swigCPtr, fl);
  }

  public void ClearFlag(uint fl) {
    MaxPlusPINVOKE.SplineKnot_ClearFlag(swigCPtr, fl);
  }

}

}
