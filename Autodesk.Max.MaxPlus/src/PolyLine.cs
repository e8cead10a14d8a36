/*
 * Exposes a native poly line to managed code: each public method forwards swigCPtr and its
 * arguments to a MaxPlusPINVOKE entry point and returns a primitive or a new wrapper around the
 * native result. Points enter as PolyPt handles through Append and Insert and leave through
 * __getitem__, while geometry queries take Point2, Matrix3 or other PolyLine handles. The Wrapper
 * base holds the upcast pointer and this class holds the typed one, and Dispose releases the
 * native object under a lock.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class PolyLine : Wrapper {
  /// <summary>
  /// Typed native pointer passed as the receiver of each instance call; HandleRef keeps this
  /// wrapper reachable until each P/Invoke returns, so the finalizer cannot run mid-call. Dispose
  /// replaces it with a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by PolyLine_SWIGUpcast while this class keeps the
  /// original; cMemoryOwn decides whether Dispose deletes the native object, and every wrapper
  /// built in this file passes true.
  /// </summary>
  internal PolyLine(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.PolyLine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null PolyLine becomes a zero handle rather than throwing here, so calls such as
  /// CopyFrom(null) reach native code with a null pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(PolyLine obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~PolyLine() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The inherited ownership flag is cleared before delete_PolyLine and the handle is zeroed
        // afterwards, so a repeated Dispose skips the delete; a non-owning wrapper only drops its
        // handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PolyLine(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Asks native code to treat an InterfaceServer as a PolyLine and wraps the result as owning; a
  /// native error recorded during the cast is rethrown after the wrapper is built.
  /// </summary>
  public new static PolyLine _CastFrom(InterfaceServer b) {
    PolyLine ret = new PolyLine(MaxPlusPINVOKE.PolyLine__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Init() {
    MaxPlusPINVOKE.PolyLine_Init(swigCPtr);
  }

  public void Close() {
    MaxPlusPINVOKE.PolyLine_Close(swigCPtr);
  }

  public bool IsClosed() {
    return MaxPlusPINVOKE.PolyLine_IsClosed(swigCPtr);
  }

  public void Open() {
    MaxPlusPINVOKE.PolyLine_Open(swigCPtr);
  }

  public bool IsOpen() {
    return MaxPlusPINVOKE.PolyLine_IsOpen(swigCPtr);
  }

  public void SetNoSelfInt() {
    MaxPlusPINVOKE.PolyLine_SetNoSelfInt(swigCPtr);
  }

  public bool IsNoSelfInt() {
    return MaxPlusPINVOKE.PolyLine_IsNoSelfInt(swigCPtr);
  }

  public int GetNumPoints() {
    return MaxPlusPINVOKE.PolyLine_GetNumPoints(swigCPtr);
  }

  public int Segments() {
    return MaxPlusPINVOKE.PolyLine_Segments(swigCPtr);
  }

  public bool SetNumPoints(int count, bool keep) {
    return MaxPlusPINVOKE.PolyLine_SetNumPoints__SWIG_0(swigCPtr, count, keep);
  }

  /// <summary>
  /// Uses a separate native entry point that takes no keep flag, so what happens to existing points
  /// is left to native code.
  /// </summary>
  public bool SetNumPoints(int count) {
    return MaxPlusPINVOKE.PolyLine_SetNumPoints__SWIG_1(swigCPtr, count);
  }

  /// <summary>
  /// A native error recorded during the append is rethrown here as a managed exception; p may be
  /// null, which reaches native code as a zero pointer.
  /// </summary>
  public void Append(PolyPt p) {
    MaxPlusPINVOKE.PolyLine_Append(swigCPtr, PolyPt.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(int where, PolyPt p) {
    MaxPlusPINVOKE.PolyLine_Insert(swigCPtr, where, PolyPt.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int where) {
    MaxPlusPINVOKE.PolyLine_Delete(swigCPtr, where);
  }

  public void Reverse(bool keepZero) {
    MaxPlusPINVOKE.PolyLine_Reverse__SWIG_0(swigCPtr, keepZero);
  }

  public void Reverse() {
    MaxPlusPINVOKE.PolyLine_Reverse__SWIG_1(swigCPtr);
  }

  public void CopyFrom(PolyLine other) {
    MaxPlusPINVOKE.PolyLine_CopyFrom(swigCPtr, PolyLine.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.PolyLine___len__(swigCPtr);
  }

  /// <summary>
  /// Wraps the returned pointer in a new PolyPt that owns it, so each call yields a distinct
  /// wrapper that deletes the pointer it was given on Dispose; i is not range-checked here.
  /// </summary>
  public PolyPt __getitem__(int i) {
    return new PolyPt(MaxPlusPINVOKE.PolyLine___getitem__(swigCPtr, i), true);
  }

  public void BuildBoundingBox() {
    MaxPlusPINVOKE.PolyLine_BuildBoundingBox(swigCPtr);
  }

  public Box3 GetBoundingBox(Matrix3 tm) {
    Box3 ret = new Box3(MaxPlusPINVOKE.PolyLine_GetBoundingBox__SWIG_0(swigCPtr, Matrix3.getCPtr(tm)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the Matrix3 overload, this one passes no wrapper argument and does not check for a
  /// pending native exception.
  /// </summary>
  public Box3 GetBoundingBox() {
    return new Box3(MaxPlusPINVOKE.PolyLine_GetBoundingBox__SWIG_1(swigCPtr), true);
  }

  public void Transform(Matrix3 tm) {
    MaxPlusPINVOKE.PolyLine_Transform(swigCPtr, Matrix3.getCPtr(tm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SpliceLine(int where, PolyLine source, int splicePoint) {
    MaxPlusPINVOKE.PolyLine_SpliceLine(swigCPtr, where, PolyLine.getCPtr(source), splicePoint);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The findAll overloads here, in HitsPolyLine and in SelfIntersects call entry points distinct
  /// from their shorter forms, which pass no flag.
  /// </summary>
  public bool HitsSegment(Point2 p1, Point2 p2, bool findAll) {
    bool ret = MaxPlusPINVOKE.PolyLine_HitsSegment__SWIG_0(swigCPtr, Point2.getCPtr(p1), Point2.getCPtr(p2), findAll);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HitsSegment(Point2 p1, Point2 p2) {
    bool ret = MaxPlusPINVOKE.PolyLine_HitsSegment__SWIG_1(swigCPtr, Point2.getCPtr(p1), Point2.getCPtr(p2));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HitsPolyLine(PolyLine line, bool findAll) {
    bool ret = MaxPlusPINVOKE.PolyLine_HitsPolyLine__SWIG_0(swigCPtr, PolyLine.getCPtr(line), findAll);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HitsPolyLine(PolyLine line) {
    bool ret = MaxPlusPINVOKE.PolyLine_HitsPolyLine__SWIG_1(swigCPtr, PolyLine.getCPtr(line));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SurroundsPoint(Point2 point) {
    bool ret = MaxPlusPINVOKE.PolyLine_SurroundsPoint(swigCPtr, Point2.getCPtr(point));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Piece variants take a segment index and t, while the Curve variants take a single u with
  /// an optional ptype; each call returns a new owning Point3.
  /// </summary>
  public Point3 InterpPiece3D(int segment, float t) {
    return new Point3(MaxPlusPINVOKE.PolyLine_InterpPiece3D(swigCPtr, segment, t), true);
  }

  public Point3 InterpCurve3D(float u, int ptype) {
    return new Point3(MaxPlusPINVOKE.PolyLine_InterpCurve3D__SWIG_0(swigCPtr, u, ptype), true);
  }

  public Point3 InterpCurve3D(float u) {
    return new Point3(MaxPlusPINVOKE.PolyLine_InterpCurve3D__SWIG_1(swigCPtr, u), true);
  }

  public Point3 TangentPiece3D(int segment, float t) {
    return new Point3(MaxPlusPINVOKE.PolyLine_TangentPiece3D(swigCPtr, segment, t), true);
  }

  public Point3 TangentCurve3D(float u, int ptype) {
    return new Point3(MaxPlusPINVOKE.PolyLine_TangentCurve3D__SWIG_0(swigCPtr, u, ptype), true);
  }

  public Point3 TangentCurve3D(float u) {
    return new Point3(MaxPlusPINVOKE.PolyLine_TangentCurve3D__SWIG_1(swigCPtr, u), true);
  }

  public ushort GetMatID(int segment) {
    return MaxPlusPINVOKE.PolyLine_GetMatID(swigCPtr, segment);
  }

  public float CurveLength() {
    return MaxPlusPINVOKE.PolyLine_CurveLength(swigCPtr);
  }

  public bool IsClockWise() {
    return MaxPlusPINVOKE.PolyLine_IsClockWise(swigCPtr);
  }

  public bool SelfIntersects(bool findAll) {
    return MaxPlusPINVOKE.PolyLine_SelfIntersects__SWIG_0(swigCPtr, findAll);
  }

  public bool SelfIntersects() {
    return MaxPlusPINVOKE.PolyLine_SelfIntersects__SWIG_1(swigCPtr);
  }

  public IntList GetSmoothingMap() {
    return new IntList(MaxPlusPINVOKE.PolyLine_GetSmoothingMap(swigCPtr), true);
  }

  /// <summary>
  /// Only the native call acts on the two lines; the managed wrappers and their ownership flags
  /// stay as they were.
  /// </summary>
  public void Swap(PolyLine line) {
    MaxPlusPINVOKE.PolyLine_Swap(swigCPtr, PolyLine.getCPtr(line));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetFlags() {
    return MaxPlusPINVOKE.PolyLine_GetFlags(swigCPtr);
  }

}

}
