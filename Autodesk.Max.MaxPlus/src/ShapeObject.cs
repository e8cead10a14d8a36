/*
 * Wraps a native shape object derived from GeomObject. It exposes render and viewport settings,
 * per-curve and per-piece geometry queries, conversion into Bezier, poly and mesh forms, and node
 * attachment. Each instance method forwards swigCPtr plus the handles of its arguments to a
 * MaxPlusPINVOKE entry point. Methods that take wrapper arguments, and the display and conversion
 * calls, check SWIGPendingException afterwards and rethrow it. Simple getters and setters return
 * or apply the native value directly. Point3 and Interval results, and the _CastFrom result, are
 * created as owning wrappers, so disposing them frees the native memory they point to.
 */
namespace Autodesk.Max.MaxPlus {

public class ShapeObject : GeomObject {
  /// <summary>
  /// Pointer at the ShapeObject level, separate from the upcast pointer passed to GeomObject. It
  /// becomes a zero handle once the shape is disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// GeomObject receives the pointer converted by ShapeObject_SWIGUpcast, while swigCPtr keeps the
  /// original. cMemoryOwn controls whether Dispose deletes the native object.
  /// </summary>
  internal ShapeObject(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ShapeObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null shape becomes a zero handle, so methods such as CopyBaseData pass null through as a
  /// null native pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ShapeObject obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the shape was never disposed explicitly.
  /// </summary>
  ~ShapeObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle marks an already disposed shape, so later calls skip the native delete.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so a repeated or concurrent Dispose cannot
          // free the same pointer twice.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ShapeObject(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Defers to GeomObject after this level's handle is cleared.
      base.Dispose();
    }
  }

  /// <summary>
  /// The native side converts the InterfaceServer handle to this type, and the result is wrapped
  /// with ownership set to true. The returned ShapeObject therefore deletes that native pointer
  /// when it is disposed.
  /// </summary>
  public static ShapeObject _CastFrom(InterfaceServer b) {
    ShapeObject ret = new ShapeObject(MaxPlusPINVOKE.ShapeObject__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native uint as is. Like the other argument-free getters, it does no
  /// pending-exception check.
  /// </summary>
  public uint GetObjectDisplayRequirement() {
    return MaxPlusPINVOKE.ShapeObject_GetObjectDisplayRequirement(swigCPtr);
  }

  /// <summary>
  /// The display context types are opaque wrappers that only carry a native pointer, which is
  /// passed straight through. The bool is returned only when no native exception is pending.
  /// </summary>
  public bool PrepareDisplay(SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext prepareDisplayContext) {
    bool ret = MaxPlusPINVOKE.ShapeObject_PrepareDisplay(swigCPtr, SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext.getCPtr(prepareDisplayContext));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a node context and a render item container in addition to the display context that
  /// PrepareDisplay takes. The argument order matches the native entry point.
  /// </summary>
  public bool UpdatePerNodeItems(SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext updateDisplayContext, SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext nodeContext, SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer targetRenderItemContainer) {
    bool ret = MaxPlusPINVOKE.ShapeObject_UpdatePerNodeItems(swigCPtr, SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext.getCPtr(updateDisplayContext), SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext.getCPtr(nodeContext), SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer.getCPtr(targetRenderItemContainer));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a view context to the arguments of UpdatePerNodeItems. As there, a pending native
  /// exception is rethrown before the bool is returned.
  /// </summary>
  public bool UpdatePerViewItems(SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext updateDisplayContext, SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext nodeContext, SWIGTYPE_p_MaxSDK__Graphics__UpdateViewContext viewContext, SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer targetRenderItemContainer) {
    bool ret = MaxPlusPINVOKE.ShapeObject_UpdatePerViewItems(swigCPtr, SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext.getCPtr(updateDisplayContext), SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext.getCPtr(nodeContext), SWIGTYPE_p_MaxSDK__Graphics__UpdateViewContext.getCPtr(viewContext), SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer.getCPtr(targetRenderItemContainer));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The other shape is passed by handle, and neither wrapper changes ownership. A null other
  /// arrives natively as a null pointer.
  /// </summary>
  public void CopyBaseData(ShapeObject other) {
    MaxPlusPINVOKE.ShapeObject_CopyBaseData(swigCPtr, ShapeObject.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Interval is passed by handle, not copied in C#, so native code works on the caller's own
  /// Interval object. This form and the form without t call different native entry points.
  /// </summary>
  public float GetThickness(Interval ivalid, int t) {
    float ret = MaxPlusPINVOKE.ShapeObject_GetThickness__SWIG_0(swigCPtr, Interval.getCPtr(ivalid), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the separate SWIG_1 entry point; C# supplies no value for t.
  /// </summary>
  public float GetThickness(Interval ivalid) {
    float ret = MaxPlusPINVOKE.ShapeObject_GetThickness__SWIG_1(swigCPtr, Interval.getCPtr(ivalid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSides(Interval ivalid, int t) {
    int ret = MaxPlusPINVOKE.ShapeObject_GetSides__SWIG_0(swigCPtr, Interval.getCPtr(ivalid), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSides(Interval ivalid) {
    int ret = MaxPlusPINVOKE.ShapeObject_GetSides__SWIG_1(swigCPtr, Interval.getCPtr(ivalid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetAngle(Interval ivalid, int t) {
    float ret = MaxPlusPINVOKE.ShapeObject_GetAngle__SWIG_0(swigCPtr, Interval.getCPtr(ivalid), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetAngle(Interval ivalid) {
    float ret = MaxPlusPINVOKE.ShapeObject_GetAngle__SWIG_1(swigCPtr, Interval.getCPtr(ivalid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Viewport getters take no Interval and skip the pending-exception check, unlike GetThickness,
  /// GetSides and GetAngle above.
  /// </summary>
  public float GetViewportThickness() {
    return MaxPlusPINVOKE.ShapeObject_GetViewportThickness(swigCPtr);
  }

  public int GetViewportSides() {
    return MaxPlusPINVOKE.ShapeObject_GetViewportSides(swigCPtr);
  }

  public float GetViewportAngle() {
    return MaxPlusPINVOKE.ShapeObject_GetViewportAngle(swigCPtr);
  }

  public bool GetRenderable() {
    return MaxPlusPINVOKE.ShapeObject_GetRenderable(swigCPtr);
  }

  public bool GetGenUVs() {
    return MaxPlusPINVOKE.ShapeObject_GetGenUVs(swigCPtr);
  }

  public bool GetDispRenderMesh() {
    return MaxPlusPINVOKE.ShapeObject_GetDispRenderMesh(swigCPtr);
  }

  public bool GetUseViewport() {
    return MaxPlusPINVOKE.ShapeObject_GetUseViewport(swigCPtr);
  }

  public bool GetViewportOrRenderer() {
    return MaxPlusPINVOKE.ShapeObject_GetViewportOrRenderer(swigCPtr);
  }

  /// <summary>
  /// Setters return nothing and, unlike the Interval-taking getters, do not check for a pending
  /// native exception.
  /// </summary>
  public void SetThickness(float thick, int t) {
    MaxPlusPINVOKE.ShapeObject_SetThickness__SWIG_0(swigCPtr, thick, t);
  }

  public void SetThickness(float thick) {
    MaxPlusPINVOKE.ShapeObject_SetThickness__SWIG_1(swigCPtr, thick);
  }

  /// <summary>
  /// Pairs with GetSides. The two-argument form forwards t as given, and the one-argument form uses
  /// its own native entry point.
  /// </summary>
  public void SetSides(int s, int t) {
    MaxPlusPINVOKE.ShapeObject_SetSides__SWIG_0(swigCPtr, s, t);
  }

  public void SetSides(int s) {
    MaxPlusPINVOKE.ShapeObject_SetSides__SWIG_1(swigCPtr, s);
  }

  public void SetAngle(float a, int t) {
    MaxPlusPINVOKE.ShapeObject_SetAngle__SWIG_0(swigCPtr, a, t);
  }

  public void SetAngle(float a) {
    MaxPlusPINVOKE.ShapeObject_SetAngle__SWIG_1(swigCPtr, a);
  }

  /// <summary>
  /// Viewport setters have no t overload, matching their getters.
  /// </summary>
  public void SetViewportThickness(float thick) {
    MaxPlusPINVOKE.ShapeObject_SetViewportThickness(swigCPtr, thick);
  }

  public void SetViewportSides(int s) {
    MaxPlusPINVOKE.ShapeObject_SetViewportSides(swigCPtr, s);
  }

  public void SetViewportAngle(float a) {
    MaxPlusPINVOKE.ShapeObject_SetViewportAngle(swigCPtr, a);
  }

  /// <summary>
  /// The flag setters pass the bool straight through, one native call each.
  /// </summary>
  public void SetRenderable(bool sw) {
    MaxPlusPINVOKE.ShapeObject_SetRenderable(swigCPtr, sw);
  }

  public void SetGenUVs(bool sw) {
    MaxPlusPINVOKE.ShapeObject_SetGenUVs(swigCPtr, sw);
  }

  public void SetDispRenderMesh(bool sw) {
    MaxPlusPINVOKE.ShapeObject_SetDispRenderMesh(swigCPtr, sw);
  }

  public void SetUseViewport(bool sw) {
    MaxPlusPINVOKE.ShapeObject_SetUseViewport(swigCPtr, sw);
  }

  public void SetViewportOrRenderer(bool sw) {
    MaxPlusPINVOKE.ShapeObject_SetViewportOrRenderer(swigCPtr, sw);
  }

  /// <summary>
  /// The caller supplies the Mesh. Only its handle crosses over, so the caller's Mesh wrapper keeps
  /// whatever ownership it had. option is forwarded as a raw int.
  /// </summary>
  public void GenerateMesh(int option, Mesh mesh, int t) {
    MaxPlusPINVOKE.ShapeObject_GenerateMesh__SWIG_0(swigCPtr, option, Mesh.getCPtr(mesh), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void GenerateMesh(int option, Mesh mesh) {
    MaxPlusPINVOKE.ShapeObject_GenerateMesh__SWIG_1(swigCPtr, option, Mesh.getCPtr(mesh));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Three overloads: curve and t, curve only, and no arguments. Each maps to its own native entry
  /// point, with no C# defaults.
  /// </summary>
  public int GetNumberOfVertices(int curve, int t) {
    return MaxPlusPINVOKE.ShapeObject_GetNumberOfVertices__SWIG_0(swigCPtr, curve, t);
  }

  public int GetNumberOfVertices(int curve) {
    return MaxPlusPINVOKE.ShapeObject_GetNumberOfVertices__SWIG_1(swigCPtr, curve);
  }

  public int GetNumberOfVertices() {
    return MaxPlusPINVOKE.ShapeObject_GetNumberOfVertices__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// Only the t form is wrapped, so callers must pass t.
  /// </summary>
  public int GetNumberOfCurves(int t) {
    return MaxPlusPINVOKE.ShapeObject_GetNumberOfCurves(swigCPtr, t);
  }

  /// <summary>
  /// Answers for the given curve index. Neither overload checks for a pending exception.
  /// </summary>
  public bool CurveClosed(int curve, int t) {
    return MaxPlusPINVOKE.ShapeObject_CurveClosed__SWIG_0(swigCPtr, curve, t);
  }

  public bool CurveClosed(int curve) {
    return MaxPlusPINVOKE.ShapeObject_CurveClosed__SWIG_1(swigCPtr, curve);
  }

  /// <summary>
  /// The returned Point3 wraps the native result with ownership set to true, so disposing it frees
  /// that native value. The overloads drop t and then ptype, each calling a different native entry
  /// point.
  /// </summary>
  public Point3 InterpCurve3D(int curve, float param, int ptype, int t) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_InterpCurve3D__SWIG_0(swigCPtr, curve, param, ptype, t), true);
    return ret;
  }

  public Point3 InterpCurve3D(int curve, float param, int ptype) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_InterpCurve3D__SWIG_1(swigCPtr, curve, param, ptype), true);
    return ret;
  }

  public Point3 InterpCurve3D(int curve, float param) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_InterpCurve3D__SWIG_2(swigCPtr, curve, param), true);
    return ret;
  }

  /// <summary>
  /// Mirrors the InterpCurve3D overloads, including ownership of the returned Point3.
  /// </summary>
  public Point3 TangentCurve3D(int curve, float param, int ptype, int t) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_TangentCurve3D__SWIG_0(swigCPtr, curve, param, ptype, t), true);
    return ret;
  }

  public Point3 TangentCurve3D(int curve, float param, int ptype) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_TangentCurve3D__SWIG_1(swigCPtr, curve, param, ptype), true);
    return ret;
  }

  public Point3 TangentCurve3D(int curve, float param) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_TangentCurve3D__SWIG_2(swigCPtr, curve, param), true);
    return ret;
  }

  /// <summary>
  /// Returns the native float directly for the given curve index.
  /// </summary>
  public float GetLengthOfCurve(int curve, int t) {
    return MaxPlusPINVOKE.ShapeObject_GetLengthOfCurve__SWIG_0(swigCPtr, curve, t);
  }

  public float GetLengthOfCurve(int curve) {
    return MaxPlusPINVOKE.ShapeObject_GetLengthOfCurve__SWIG_1(swigCPtr, curve);
  }

  public int GetNumberOfPieces(int curve, int t) {
    return MaxPlusPINVOKE.ShapeObject_GetNumberOfPieces__SWIG_0(swigCPtr, curve, t);
  }

  public int GetNumberOfPieces(int curve) {
    return MaxPlusPINVOKE.ShapeObject_GetNumberOfPieces__SWIG_1(swigCPtr, curve);
  }

  /// <summary>
  /// Piece queries add a piece index after curve. Otherwise they follow the InterpCurve3D pattern
  /// of dropping t, then ptype.
  /// </summary>
  public Point3 InterpPiece3D(int curve, int piece, float param, int ptype, int t) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_InterpPiece3D__SWIG_0(swigCPtr, curve, piece, param, ptype, t), true);
    return ret;
  }

  public Point3 InterpPiece3D(int curve, int piece, float param, int ptype) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_InterpPiece3D__SWIG_1(swigCPtr, curve, piece, param, ptype), true);
    return ret;
  }

  public Point3 InterpPiece3D(int curve, int piece, float param) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_InterpPiece3D__SWIG_2(swigCPtr, curve, piece, param), true);
    return ret;
  }

  /// <summary>
  /// The returned Point3 is an owning wrapper, like those from InterpPiece3D.
  /// </summary>
  public Point3 TangentPiece3D(int curve, int piece, float param, int ptype, int t) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_TangentPiece3D__SWIG_0(swigCPtr, curve, piece, param, ptype, t), true);
    return ret;
  }

  public Point3 TangentPiece3D(int curve, int piece, float param, int ptype) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_TangentPiece3D__SWIG_1(swigCPtr, curve, piece, param, ptype), true);
    return ret;
  }

  public Point3 TangentPiece3D(int curve, int piece, float param) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ShapeObject_TangentPiece3D__SWIG_2(swigCPtr, curve, piece, param), true);
    return ret;
  }

  /// <summary>
  /// The material ID comes back as ushort, matching the 16-bit width of the native return value.
  /// </summary>
  public ushort GetMatID(int curve, int piece, int t) {
    return MaxPlusPINVOKE.ShapeObject_GetMatID__SWIG_0(swigCPtr, curve, piece, t);
  }

  public ushort GetMatID(int curve, int piece) {
    return MaxPlusPINVOKE.ShapeObject_GetMatID__SWIG_1(swigCPtr, curve, piece);
  }

  public bool CanMakeBezier() {
    return MaxPlusPINVOKE.ShapeObject_CanMakeBezier(swigCPtr);
  }

  /// <summary>
  /// The target BezierShape is passed by handle and stays owned by the caller's wrapper. A pending
  /// native exception is rethrown after the call.
  /// </summary>
  public void MakeBezier(BezierShape shape, int t) {
    MaxPlusPINVOKE.ShapeObject_MakeBezier__SWIG_0(swigCPtr, BezierShape.getCPtr(shape), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MakeBezier(BezierShape shape) {
    MaxPlusPINVOKE.ShapeObject_MakeBezier__SWIG_1(swigCPtr, BezierShape.getCPtr(shape));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overloads drop t, then optimize, then steps. Each omitted argument selects a different
  /// native entry point rather than a C# default.
  /// </summary>
  public void MakePolyShape(PolyShape shape, int steps, bool optimize, int t) {
    MaxPlusPINVOKE.ShapeObject_MakePolyShape__SWIG_0(swigCPtr, PolyShape.getCPtr(shape), steps, optimize, t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MakePolyShape(PolyShape shape, int steps, bool optimize) {
    MaxPlusPINVOKE.ShapeObject_MakePolyShape__SWIG_1(swigCPtr, PolyShape.getCPtr(shape), steps, optimize);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MakePolyShape(PolyShape shape, int steps) {
    MaxPlusPINVOKE.ShapeObject_MakePolyShape__SWIG_2(swigCPtr, PolyShape.getCPtr(shape), steps);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MakePolyShape(PolyShape shape) {
    MaxPlusPINVOKE.ShapeObject_MakePolyShape__SWIG_3(swigCPtr, PolyShape.getCPtr(shape));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both node handles are passed as given, so a null node becomes a null pointer. The bool is the
  /// native result, returned only when no exception is pending. Shorter overloads drop t,
  /// weldThreshold and weldEnds in that order.
  /// </summary>
  public bool AttachShape(INode thisNode, INode attachNode, bool weldEnds, float weldThreshold, int t) {
    bool ret = MaxPlusPINVOKE.ShapeObject_AttachShape__SWIG_0(swigCPtr, INode.getCPtr(thisNode), INode.getCPtr(attachNode), weldEnds, weldThreshold, t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AttachShape(INode thisNode, INode attachNode, bool weldEnds, float weldThreshold) {
    bool ret = MaxPlusPINVOKE.ShapeObject_AttachShape__SWIG_1(swigCPtr, INode.getCPtr(thisNode), INode.getCPtr(attachNode), weldEnds, weldThreshold);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AttachShape(INode thisNode, INode attachNode, bool weldEnds) {
    bool ret = MaxPlusPINVOKE.ShapeObject_AttachShape__SWIG_2(swigCPtr, INode.getCPtr(thisNode), INode.getCPtr(attachNode), weldEnds);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AttachShape(INode thisNode, INode attachNode) {
    bool ret = MaxPlusPINVOKE.ShapeObject_AttachShape__SWIG_3(swigCPtr, INode.getCPtr(thisNode), INode.getCPtr(attachNode));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the native Interval with ownership set to true, so the caller owns and eventually frees
  /// the returned Interval.
  /// </summary>
  public Interval GetShapeObjValidity(int t) {
    Interval ret = new Interval(MaxPlusPINVOKE.ShapeObject_GetShapeObjValidity__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public Interval GetShapeObjValidity() {
    Interval ret = new Interval(MaxPlusPINVOKE.ShapeObject_GetShapeObjValidity__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Reads the flag that SetUsePhysicalScaleUVs writes. Neither call checks for a pending
  /// exception.
  /// </summary>
  public bool GetUsePhysicalScaleUVs() {
    return MaxPlusPINVOKE.ShapeObject_GetUsePhysicalScaleUVs(swigCPtr);
  }

  public void SetUsePhysicalScaleUVs(bool flag) {
    MaxPlusPINVOKE.ShapeObject_SetUsePhysicalScaleUVs(swigCPtr, flag);
  }

}

}
