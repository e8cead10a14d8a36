/*
 * Wraps a native 3D spline made of indexed knots, each with a point, in and out vectors, knot and
 * line types, and auxiliary integers. It exposes editing, interpolation, measuring and joining
 * through MaxPlusPINVOKE calls on the stored pointer. Knots are addressed by index, segments by
 * segment number with a local parameter t, and whole-curve queries by a parameter u. Indexed calls
 * that take only numbers pass indexes through with no managed range check. Point3 and SplineKnot
 * results are new wrappers that own their native memory.
 */
namespace Autodesk.Max.MaxPlus {

using global::System;
using global::System.Runtime.InteropServices;

public class Spline3D : Wrapper {
  private HandleRef swigCPtr;

  internal Spline3D(nint cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Spline3D_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Spline3D obj) {
    if (obj != null) {
        return obj.swigCPtr;
    }
    return new HandleRef(null, IntPtr.Zero);
  }

  ~Spline3D() {
    Dispose();
  }

  /// <summary>
  /// The lock and the order of steps let Dispose run more than once. The owner flag is cleared
  /// before the native delete and the handle is zeroed afterward, so later calls find a zero handle
  /// and go straight to base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Spline3D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    /// <summary>
    /// The result is marked as owner, so disposing it deletes the native object behind the
    /// converted pointer. A pending native error is thrown only after the wrapper exists.
    /// </summary>
    public static Spline3D _CastFrom(InterfaceServer b) {
        Spline3D ret = new Spline3D(MaxPlusPINVOKE.Spline3D__CastFrom(InterfaceServer.getCPtr(b)), true);
        if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }

  /// <summary>
  /// Takes a raw nint rather than a wrapper, so no getCPtr conversion or pending-exception check is
  /// involved.
  /// </summary>
  public void _SetValue(nint spline3d_pointer) {
    MaxPlusPINVOKE.Spline3D__SetValue(swigCPtr, spline3d_pointer);
  }

  public void NewSpline() {
    MaxPlusPINVOKE.Spline3D_NewSpline(swigCPtr);
  }

  public int KnotCount() {
    return MaxPlusPINVOKE.Spline3D_KnotCount(swigCPtr);
  }

  public int Segments() {
    return MaxPlusPINVOKE.Spline3D_Segments(swigCPtr);
  }

  public bool Closed() {
    return MaxPlusPINVOKE.Spline3D_Closed(swigCPtr);
  }

  /// <summary>
  /// The two AddKnot overloads call separate native entry points. The one without an index leaves
  /// the insert position to the native side.
  /// </summary>
  public bool AddKnot(SplineKnot k, int i) {
    bool ret = MaxPlusPINVOKE.Spline3D_AddKnot__SWIG_0(swigCPtr, SplineKnot.getCPtr(k), i);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddKnot(SplineKnot k) {
    bool ret = MaxPlusPINVOKE.Spline3D_AddKnot__SWIG_1(swigCPtr, SplineKnot.getCPtr(k));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetKnot(int i, SplineKnot k) {
    MaxPlusPINVOKE.Spline3D_SetKnot(swigCPtr, i, SplineKnot.getCPtr(k));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call builds a new SplineKnot wrapper marked as owner, so every returned knot is disposed
  /// or finalized on its own. SetKnot is the call that stores a knot at an index.
  /// </summary>
  public SplineKnot GetKnot(int i) {
    return new SplineKnot(MaxPlusPINVOKE.Spline3D_GetKnot(swigCPtr, i), true);
  }

  public bool DeleteKnot(int i) {
    return MaxPlusPINVOKE.Spline3D_DeleteKnot(swigCPtr, i);
  }

  /// <summary>
  /// The native int is cast to SplineKnot.KnotType without validation. C# enum casts accept any
  /// value, so an unknown result becomes an unnamed enum value rather than an error. SetKnotType
  /// and the line-type methods convert the same way.
  /// </summary>
  public SplineKnot.KnotType GetKnotType(int i) {
    return (SplineKnot.KnotType)MaxPlusPINVOKE.Spline3D_GetKnotType(swigCPtr, i);
  }

  public bool SetKnotType(int i, SplineKnot.KnotType type) {
    return MaxPlusPINVOKE.Spline3D_SetKnotType(swigCPtr, i, (int)type);
  }

  public SplineKnot.LineType GetLineType(int i) {
    return (SplineKnot.LineType)MaxPlusPINVOKE.Spline3D_GetLineType(swigCPtr, i);
  }

  public bool SetLineType(int i, SplineKnot.LineType type) {
    return MaxPlusPINVOKE.Spline3D_SetLineType(swigCPtr, i, (int)type);
  }

  public void ComputeBezPoints() {
    MaxPlusPINVOKE.Spline3D_ComputeBezPoints(swigCPtr);
  }

  /// <summary>
  /// Results come back through seg and param, which are pointer wrappers rather than return values.
  /// A null wrapper is passed on as a zero pointer.
  /// </summary>
  public void FindSegAndParam(float u, int ptype, SWIGTYPE_p_int seg, SWIGTYPE_p_float param) {
    MaxPlusPINVOKE.Spline3D_FindSegAndParam(swigCPtr, u, ptype, SWIGTYPE_p_int.getCPtr(seg), SWIGTYPE_p_float.getCPtr(param));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads without ptype call a separate native entry point, so the ptype used there is decided
  /// natively, not by a C# default. The same holds for RefineSegment, InterpBezier3D,
  /// InterpCurve3D, TangentBezier3D and TangentCurve3D.
  /// </summary>
  public void RefineCurve(float u, int ptype) {
    MaxPlusPINVOKE.Spline3D_RefineCurve__SWIG_0(swigCPtr, u, ptype);
  }

  public void RefineCurve(float u) {
    MaxPlusPINVOKE.Spline3D_RefineCurve__SWIG_1(swigCPtr, u);
  }

  public void RefineSegment(int segment, float t, int ptype) {
    MaxPlusPINVOKE.Spline3D_RefineSegment__SWIG_0(swigCPtr, segment, t, ptype);
  }

  public void RefineSegment(int segment, float t) {
    MaxPlusPINVOKE.Spline3D_RefineSegment__SWIG_1(swigCPtr, segment, t);
  }

  /// <summary>
  /// Bezier variants locate the point by segment number and local t, while the Curve variants take
  /// one parameter u across the whole spline. Each returns a new owning Point3.
  /// </summary>
  public Point3 InterpBezier3D(int segment, float t, int ptype) {
    return new Point3(MaxPlusPINVOKE.Spline3D_InterpBezier3D__SWIG_0(swigCPtr, segment, t, ptype), true);
  }

  public Point3 InterpBezier3D(int segment, float t) {
    return new Point3(MaxPlusPINVOKE.Spline3D_InterpBezier3D__SWIG_1(swigCPtr, segment, t), true);
  }

  public Point3 InterpCurve3D(float u, int ptype) {
    return new Point3(MaxPlusPINVOKE.Spline3D_InterpCurve3D__SWIG_0(swigCPtr, u, ptype), true);
  }

  public Point3 InterpCurve3D(float u) {
    return new Point3(MaxPlusPINVOKE.Spline3D_InterpCurve3D__SWIG_1(swigCPtr, u), true);
  }

  public Point3 TangentBezier3D(int segment, float t, int ptype) {
    return new Point3(MaxPlusPINVOKE.Spline3D_TangentBezier3D__SWIG_0(swigCPtr, segment, t, ptype), true);
  }

  public Point3 TangentBezier3D(int segment, float t) {
    return new Point3(MaxPlusPINVOKE.Spline3D_TangentBezier3D__SWIG_1(swigCPtr, segment, t), true);
  }

  public Point3 TangentCurve3D(float u, int ptype) {
    return new Point3(MaxPlusPINVOKE.Spline3D_TangentCurve3D__SWIG_0(swigCPtr, u, ptype), true);
  }

  public Point3 TangentCurve3D(float u) {
    return new Point3(MaxPlusPINVOKE.Spline3D_TangentCurve3D__SWIG_1(swigCPtr, u), true);
  }

  public bool IsAuto(int i) {
    return MaxPlusPINVOKE.Spline3D_IsAuto(swigCPtr, i);
  }

  public bool IsBezierPt(int i) {
    return MaxPlusPINVOKE.Spline3D_IsBezierPt(swigCPtr, i);
  }

  public bool IsCorner(int i) {
    return MaxPlusPINVOKE.Spline3D_IsCorner(swigCPtr, i);
  }

  /// <summary>
  /// Writes into the caller's Box3 instead of returning one. A pending native error is thrown after
  /// the call returns.
  /// </summary>
  public void GetBBox(int t, Matrix3 tm, Box3 box) {
    MaxPlusPINVOKE.Spline3D_GetBBox(swigCPtr, t, Matrix3.getCPtr(tm), Box3.getCPtr(box));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The parameterless overload uses its own native entry point. SetOpen is a separate native call,
  /// not a call to SetClosed(false) here.
  /// </summary>
  public bool SetClosed(bool closed) {
    return MaxPlusPINVOKE.Spline3D_SetClosed__SWIG_0(swigCPtr, closed);
  }

  public bool SetClosed() {
    return MaxPlusPINVOKE.Spline3D_SetClosed__SWIG_1(swigCPtr);
  }

  public bool SetOpen() {
    return MaxPlusPINVOKE.Spline3D_SetOpen(swigCPtr);
  }

  public void Dump(int where) {
    MaxPlusPINVOKE.Spline3D_Dump(swigCPtr, where);
  }

  /// <summary>
  /// The absolute and Rel vector accessors are separate native calls. Each getter returns a new
  /// owning Point3, and each setter checks for a pending native exception.
  /// </summary>
  public Point3 GetInVec(int i) {
    return new Point3(MaxPlusPINVOKE.Spline3D_GetInVec(swigCPtr, i), true);
  }

  public void SetInVec(int i, Point3 p) {
    MaxPlusPINVOKE.Spline3D_SetInVec(swigCPtr, i, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3 GetRelInVec(int i) {
    return new Point3(MaxPlusPINVOKE.Spline3D_GetRelInVec(swigCPtr, i), true);
  }

  public void SetRelInVec(int i, Point3 p) {
    MaxPlusPINVOKE.Spline3D_SetRelInVec(swigCPtr, i, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3 GetKnotPoint(int i) {
    return new Point3(MaxPlusPINVOKE.Spline3D_GetKnotPoint(swigCPtr, i), true);
  }

  public void SetKnotPoint(int i, Point3 p) {
    MaxPlusPINVOKE.Spline3D_SetKnotPoint(swigCPtr, i, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3 GetOutVec(int i) {
    return new Point3(MaxPlusPINVOKE.Spline3D_GetOutVec(swigCPtr, i), true);
  }

  public void SetOutVec(int i, Point3 p) {
    MaxPlusPINVOKE.Spline3D_SetOutVec(swigCPtr, i, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3 GetRelOutVec(int i) {
    return new Point3(MaxPlusPINVOKE.Spline3D_GetRelOutVec(swigCPtr, i), true);
  }

  public void SetRelOutVec(int i, Point3 p) {
    MaxPlusPINVOKE.Spline3D_SetRelOutVec(swigCPtr, i, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Vertex indexes for GetVert, SetVert and the VertAux methods are counted by Verts, which is
  /// queried separately from KnotCount.
  /// </summary>
  public Point3 GetVert(int i) {
    return new Point3(MaxPlusPINVOKE.Spline3D_GetVert(swigCPtr, i), true);
  }

  public void SetVert(int i, Point3 p) {
    MaxPlusPINVOKE.Spline3D_SetVert(swigCPtr, i, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int Verts() {
    return MaxPlusPINVOKE.Spline3D_Verts(swigCPtr);
  }

  /// <summary>
  /// GetAux, GetAux2 and GetAux3 each read one integer slot per knot. GetKnotAux, GetInAux and
  /// GetOutAux instead choose the slot with the which argument. None of these check for a pending
  /// native exception.
  /// </summary>
  public int GetAux(int knot) {
    return MaxPlusPINVOKE.Spline3D_GetAux(swigCPtr, knot);
  }

  public void SetAux(int knot, int value) {
    MaxPlusPINVOKE.Spline3D_SetAux(swigCPtr, knot, value);
  }

  public int GetAux2(int knot) {
    return MaxPlusPINVOKE.Spline3D_GetAux2(swigCPtr, knot);
  }

  public void SetAux2(int knot, int value) {
    MaxPlusPINVOKE.Spline3D_SetAux2(swigCPtr, knot, value);
  }

  public int GetAux3(int knot) {
    return MaxPlusPINVOKE.Spline3D_GetAux3(swigCPtr, knot);
  }

  public void SetAux3(int knot, int value) {
    MaxPlusPINVOKE.Spline3D_SetAux3(swigCPtr, knot, value);
  }

  public int GetKnotAux(int knot, int which) {
    return MaxPlusPINVOKE.Spline3D_GetKnotAux(swigCPtr, knot, which);
  }

  public void SetKnotAux(int knot, int which, int value) {
    MaxPlusPINVOKE.Spline3D_SetKnotAux(swigCPtr, knot, which, value);
  }

  public int GetInAux(int knot, int which) {
    return MaxPlusPINVOKE.Spline3D_GetInAux(swigCPtr, knot, which);
  }

  public void SetInAux(int knot, int which, int value) {
    MaxPlusPINVOKE.Spline3D_SetInAux(swigCPtr, knot, which, value);
  }

  public int GetOutAux(int knot, int which) {
    return MaxPlusPINVOKE.Spline3D_GetOutAux(swigCPtr, knot, which);
  }

  public void SetOutAux(int knot, int which, int value) {
    MaxPlusPINVOKE.Spline3D_SetOutAux(swigCPtr, knot, which, value);
  }

  public int GetVertAux(int i, int which) {
    return MaxPlusPINVOKE.Spline3D_GetVertAux(swigCPtr, i, which);
  }

  public void SetVertAux(int i, int which, int value) {
    MaxPlusPINVOKE.Spline3D_SetVertAux(swigCPtr, i, which, value);
  }

  /// <summary>
  /// Material IDs cross as ushort, so on this side they range from 0 to 65535.
  /// </summary>
  public ushort GetMatID(int i) {
    return MaxPlusPINVOKE.Spline3D_GetMatID(swigCPtr, i);
  }

  public void SetMatID(int i, ushort id) {
    MaxPlusPINVOKE.Spline3D_SetMatID(swigCPtr, i, id);
  }

  public float SplineLength() {
    return MaxPlusPINVOKE.Spline3D_SplineLength(swigCPtr);
  }

  public float SegmentLength(int seg) {
    return MaxPlusPINVOKE.Spline3D_SegmentLength(swigCPtr, seg);
  }

  /// <summary>
  /// The matrix is passed by handle, so a null tm reaches native code as a zero pointer.
  /// </summary>
  public void Transform(Matrix3 tm) {
    MaxPlusPINVOKE.Spline3D_Transform(swigCPtr, Matrix3.getCPtr(tm));
  }

  public void Reverse(bool keepZero) {
    MaxPlusPINVOKE.Spline3D_Reverse__SWIG_0(swigCPtr, keepZero);
  }

  public void Reverse() {
    MaxPlusPINVOKE.Spline3D_Reverse__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// weldCoincidentLastVertex crosses as an int, not a bool, and the one-argument overload calls a
  /// separate native entry point. Append and Prepend return the native bool without a
  /// pending-exception check.
  /// </summary>
  public bool Append(Spline3D spline, int weldCoincidentLastVertex) {
    return MaxPlusPINVOKE.Spline3D_Append__SWIG_0(swigCPtr, Spline3D.getCPtr(spline), weldCoincidentLastVertex);
  }

  public bool Append(Spline3D spline) {
    return MaxPlusPINVOKE.Spline3D_Append__SWIG_1(swigCPtr, Spline3D.getCPtr(spline));
  }

  public bool Prepend(Spline3D spline, int weldCoincidentLastVertex) {
    return MaxPlusPINVOKE.Spline3D_Prepend__SWIG_0(swigCPtr, Spline3D.getCPtr(spline), weldCoincidentLastVertex);
  }

  public bool Prepend(Spline3D spline) {
    return MaxPlusPINVOKE.Spline3D_Prepend__SWIG_1(swigCPtr, Spline3D.getCPtr(spline));
  }

  public bool SelfIntersects() {
    return MaxPlusPINVOKE.Spline3D_SelfIntersects(swigCPtr);
  }

  /// <summary>
  /// A null spline is sent as a zero pointer by getCPtr.
  /// </summary>
  public bool IntersectsSpline(Spline3D spline) {
    return MaxPlusPINVOKE.Spline3D_IntersectsSpline(swigCPtr, Spline3D.getCPtr(spline));
  }

}

}
