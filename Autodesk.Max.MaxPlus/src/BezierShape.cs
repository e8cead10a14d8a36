/*
 * Exposes a native Bezier shape to .NET by passing the stored native handle to a matching
 * MaxPlusPINVOKE entry point in each method. The constructor keeps the native pointer and gives
 * the base class an upcast copy, and the ownership flag decides whether Dispose deletes the native
 * shape. Methods that return Point3, Box3, BitArray or Spline3D wrap the returned pointer with
 * ownership set to true. Most calls that take another wrapper read its handle with getCPtr and
 * then throw any exception the native layer queued. Overloads with fewer arguments call their own
 * native entry points instead of filling in defaults in C#.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from BaseInterfaceServer, so a BezierShape can be passed where that base wrapper is
/// expected. The base holds the upcast pointer, and this class holds the original one.
/// </summary>
public class BezierShape : BaseInterfaceServer {
  /// <summary>
  /// Native pointer sent with every call. The HandleRef keeps this wrapper reachable until each
  /// platform invoke returns. Dispose sets it to zero, and from then on every method here sends a
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn becomes the inherited swigCMemOwn flag; when it is true, Dispose deletes the native
  /// shape. The constructor is internal, so outside code gets instances from the static factories
  /// below or from other wrappers.
  /// </summary>
  internal BezierShape(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.BezierShape_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a BezierShape to native calls. A null argument becomes a zero handle
  /// instead of throwing here, so CopyFrom(null) reaches the native side with a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(BezierShape obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was not called first, because Dispose suppresses finalization. It goes
  /// through the same path, so an owned native shape is deleted either way.
  /// </summary>
  ~BezierShape() {
    	Dispose();
  }

  public override void Dispose() {
    // Locking on the instance keeps two concurrent Dispose calls from both reaching the delete.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The flag is cleared before the delete, so a repeated Dispose sees either a zero handle
        // or a false flag and never deletes twice. A wrapper that does not own the shape only
        // drops its pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BezierShape(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      // After a manual Dispose this stops the finalizer from running Dispose again. base.Dispose
      // still runs inside the lock.
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Asks the native layer to turn an InterfaceServer into a BezierShape pointer. The result is
  /// wrapped with ownership before any queued native exception is thrown. Because of new, the
  /// static type at the call site decides whether this method or the base one runs.
  /// </summary>
  public new static BezierShape _CastFrom(InterfaceServer b) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.BezierShape__CastFrom(InterfaceServer.getCPtr(b));
    BezierShape ret = new BezierShape(cPtr, true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The raw pointer goes through a native entry first, and the new wrapper owns whatever that call
  /// returns, not necessarily beziershape_pointer itself.
  /// </summary>
  public static BezierShape _CreateWrapper(global::System.IntPtr beziershape_pointer) {
    return new BezierShape(MaxPlusPINVOKE.BezierShape__CreateWrapper(beziershape_pointer), true);
  }

  /// <summary>
  /// Works like _CreateWrapper, but the raw pointer goes to a different native entry that takes an
  /// FPValue pointer.
  /// </summary>
  public new static BezierShape _CreateWrapperFromFPValue(global::System.IntPtr fpvalue_pointer) {
    return new BezierShape(MaxPlusPINVOKE.BezierShape__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  /// <summary>
  /// Hides the base method of the same name. It sends a raw pointer rather than a wrapper, so there
  /// is no handle lookup and no exception check.
  /// </summary>
  public new void _SetValue(global::System.IntPtr beziershape_pointer) {
    MaxPlusPINVOKE.BezierShape__SetValue(swigCPtr, beziershape_pointer);
  }

  public void Init() {
    MaxPlusPINVOKE.BezierShape_Init(swigCPtr);
  }

  /// <summary>
  /// The static type of the argument (BezierShape or PolyShape) picks between the two CopyFrom
  /// overloads, and each reaches a different native entry. A null of either type becomes a zero
  /// handle, and any exception queued natively is thrown after the call.
  /// </summary>
  public void CopyFrom(BezierShape fromShape) {
    MaxPlusPINVOKE.BezierShape_CopyFrom__SWIG_0(swigCPtr, BezierShape.getCPtr(fromShape));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyFrom(PolyShape fromShape) {
    MaxPlusPINVOKE.BezierShape_CopyFrom__SWIG_1(swigCPtr, PolyShape.getCPtr(fromShape));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Finds a vertex by spline and position. GetVert(int) further down takes a single index, so
  /// GetVert(3) and GetVert(0, 3) reach different native entries. The returned Point3 is wrapped
  /// with ownership.
  /// </summary>
  public Point3 GetVert(int poly, int i) {
    Point3 ret = new Point3(MaxPlusPINVOKE.BezierShape_GetVert__SWIG_0(swigCPtr, poly, i), true);
    return ret;
  }

  public void SetVert(int poly, int i, Point3 xyz) {
    MaxPlusPINVOKE.BezierShape_SetVert__SWIG_0(swigCPtr, poly, i, Point3.getCPtr(xyz));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void BuildBoundingBox() {
    MaxPlusPINVOKE.BezierShape_BuildBoundingBox(swigCPtr);
  }

  /// <summary>
  /// Sends the matrix handle and checks for a queued exception. The overload without a matrix uses
  /// its own native entry and does no check.
  /// </summary>
  public Box3 GetBoundingBox(Matrix3 tm) {
    Box3 ret = new Box3(MaxPlusPINVOKE.BezierShape_GetBoundingBox__SWIG_0(swigCPtr, Matrix3.getCPtr(tm)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Box3 GetBoundingBox() {
    Box3 ret = new Box3(MaxPlusPINVOKE.BezierShape_GetBoundingBox__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// channels goes through unchanged as a uint. DeepCopy, NewAndCopyChannels and FreeChannels take
  /// the same kind of value.
  /// </summary>
  public void ShallowCopy(BezierShape ashape, uint channels) {
    MaxPlusPINVOKE.BezierShape_ShallowCopy(swigCPtr, BezierShape.getCPtr(ashape), channels);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeepCopy(BezierShape ashape, uint channels) {
    MaxPlusPINVOKE.BezierShape_DeepCopy(swigCPtr, BezierShape.getCPtr(ashape), channels);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void NewAndCopyChannels(uint channels) {
    MaxPlusPINVOKE.BezierShape_NewAndCopyChannels(swigCPtr, channels);
  }

  /// <summary>
  /// zeroOthers is an int, not a bool, and goes through unchanged. The one-argument overload
  /// reaches another native entry rather than supplying a value for it in C#.
  /// </summary>
  public void FreeChannels(uint channels, int zeroOthers) {
    MaxPlusPINVOKE.BezierShape_FreeChannels__SWIG_0(swigCPtr, channels, zeroOthers);
  }

  public void FreeChannels(uint channels) {
    MaxPlusPINVOKE.BezierShape_FreeChannels__SWIG_1(swigCPtr, channels);
  }

  public void SetDispFlag(uint f) {
    MaxPlusPINVOKE.BezierShape_SetDispFlag(swigCPtr, f);
  }

  /// <summary>
  /// Returns a uint computed natively from f, not a bool. SetDispFlag and ClearDispFlag also pass f
  /// through unchanged.
  /// </summary>
  public uint GetDispFlag(uint f) {
    uint ret = MaxPlusPINVOKE.BezierShape_GetDispFlag(swigCPtr, f);
    return ret;
  }

  public void ClearDispFlag(uint f) {
    MaxPlusPINVOKE.BezierShape_ClearDispFlag(swigCPtr, f);
  }

  /// <summary>
  /// The one-argument overload below uses a separate native entry and has no level value.
  /// </summary>
  public BitArray VertexTempSel(int poly, int level) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BezierShape_VertexTempSel__SWIG_0(swigCPtr, poly, level), true);
    return ret;
  }

  public BitArray VertexTempSel(int poly) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BezierShape_VertexTempSel__SWIG_1(swigCPtr, poly), true);
    return ret;
  }

  /// <summary>
  /// Five overloads drop trailing arguments one at a time until none are left. Each has its own
  /// native entry, so any value for an omitted argument is chosen on the native side. Every result
  /// is a BitArray wrapped with ownership.
  /// </summary>
  public BitArray VertexTempSelAll(int poly, bool includeVecs, int level, bool forceSel) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BezierShape_VertexTempSelAll__SWIG_0(swigCPtr, poly, includeVecs, level, forceSel), true);
    return ret;
  }

  public BitArray VertexTempSelAll(int poly, bool includeVecs, int level) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BezierShape_VertexTempSelAll__SWIG_1(swigCPtr, poly, includeVecs, level), true);
    return ret;
  }

  public BitArray VertexTempSelAll(int poly, bool includeVecs) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BezierShape_VertexTempSelAll__SWIG_2(swigCPtr, poly, includeVecs), true);
    return ret;
  }

  public BitArray VertexTempSelAll(int poly) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BezierShape_VertexTempSelAll__SWIG_3(swigCPtr, poly), true);
    return ret;
  }

  public BitArray VertexTempSelAll() {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BezierShape_VertexTempSelAll__SWIG_4(swigCPtr), true);
    return ret;
  }

  public BitArray VertexFlagSel(int poly, uint flag) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BezierShape_VertexFlagSel(swigCPtr, poly, flag), true);
    return ret;
  }

  public int GetNumSplines() {
    int ret = MaxPlusPINVOKE.BezierShape_GetNumSplines(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The Spline3D is wrapped with ownership true, the same as the ones NewSpline returns.
  /// </summary>
  public Spline3D GetSpline(int index) {
    Spline3D ret = new Spline3D(MaxPlusPINVOKE.BezierShape_GetSpline(swigCPtr, index), true);
    return ret;
  }

  /// <summary>
  /// There are three overloads of decreasing arity, and each is a separate native entry.
  /// </summary>
  public Spline3D NewSpline(int itype, int dtype) {
    Spline3D ret = new Spline3D(MaxPlusPINVOKE.BezierShape_NewSpline__SWIG_0(swigCPtr, itype, dtype), true);
    return ret;
  }

  public Spline3D NewSpline(int itype) {
    Spline3D ret = new Spline3D(MaxPlusPINVOKE.BezierShape_NewSpline__SWIG_1(swigCPtr, itype), true);
    return ret;
  }

  public Spline3D NewSpline() {
    Spline3D ret = new Spline3D(MaxPlusPINVOKE.BezierShape_NewSpline__SWIG_2(swigCPtr), true);
    return ret;
  }

  public bool AddSpline(Spline3D spline) {
    bool ret = MaxPlusPINVOKE.BezierShape_AddSpline(swigCPtr, Spline3D.getCPtr(spline));
    return ret;
  }

  /// <summary>
  /// Overload choice matters here. DeleteSpline(2) calls this int version, which returns an int.
  /// DeleteSpline(2u), or a call with a uint variable, goes to DeleteSpline(uint) below, which
  /// returns a bool and uses a different native entry.
  /// </summary>
  public int DeleteSpline(int index) {
    int ret = MaxPlusPINVOKE.BezierShape_DeleteSpline__SWIG_0(swigCPtr, index);
    return ret;
  }

  public int InsertSpline(Spline3D spline, int index) {
    int ret = MaxPlusPINVOKE.BezierShape_InsertSpline(swigCPtr, Spline3D.getCPtr(spline), index);
    return ret;
  }

  public void NewShape() {
    MaxPlusPINVOKE.BezierShape_NewShape(swigCPtr);
  }

  public int GetNumVerts() {
    int ret = MaxPlusPINVOKE.BezierShape_GetNumVerts(swigCPtr);
    return ret;
  }

  public int GetNumSegs() {
    int ret = MaxPlusPINVOKE.BezierShape_GetNumSegs(swigCPtr);
    return ret;
  }

  /// <summary>
  /// t goes through as an int. The two-argument overload leaves it out and reaches a separate
  /// native entry.
  /// </summary>
  public Box3 GetDeformBBox(Matrix3 tm, bool useSel, int t) {
    Box3 ret = new Box3(MaxPlusPINVOKE.BezierShape_GetDeformBBox__SWIG_0(swigCPtr, Matrix3.getCPtr(tm), useSel, t), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Box3 GetDeformBBox(Matrix3 tm, bool useSel) {
    Box3 ret = new Box3(MaxPlusPINVOKE.BezierShape_GetDeformBBox__SWIG_1(swigCPtr, Matrix3.getCPtr(tm), useSel), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UpdateSels(bool save) {
    MaxPlusPINVOKE.BezierShape_UpdateSels__SWIG_0(swigCPtr, save);
  }

  public void UpdateSels() {
    MaxPlusPINVOKE.BezierShape_UpdateSels__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Returns nothing. Any result lands in the native object behind the caller's BitArray.
  /// </summary>
  public void GetClosures(BitArray array) {
    MaxPlusPINVOKE.BezierShape_GetClosures(swigCPtr, BitArray.getCPtr(array));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetClosures(BitArray array) {
    MaxPlusPINVOKE.BezierShape_SetClosures(swigCPtr, BitArray.getCPtr(array));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// There are four Reverse overloads: two take a spline index and two take a BitArray. Only the
  /// BitArray ones look up a wrapper handle and throw a queued native exception.
  /// </summary>
  public void Reverse(int poly, bool keepZero) {
    MaxPlusPINVOKE.BezierShape_Reverse__SWIG_0(swigCPtr, poly, keepZero);
  }

  public void Reverse(int poly) {
    MaxPlusPINVOKE.BezierShape_Reverse__SWIG_1(swigCPtr, poly);
  }

  public void Reverse(BitArray reverse, bool keepZero) {
    MaxPlusPINVOKE.BezierShape_Reverse__SWIG_2(swigCPtr, BitArray.getCPtr(reverse), keepZero);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(BitArray reverse) {
    MaxPlusPINVOKE.BezierShape_Reverse__SWIG_3(swigCPtr, BitArray.getCPtr(reverse));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes into the caller's PolyShape instead of returning one. The shorter overloads leave out
  /// optimize, then steps, and each has its own native entry.
  /// </summary>
  public void MakePolyShape(PolyShape pshp, int steps, bool optimize) {
    MaxPlusPINVOKE.BezierShape_MakePolyShape__SWIG_0(swigCPtr, PolyShape.getCPtr(pshp), steps, optimize);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MakePolyShape(PolyShape pshp, int steps) {
    MaxPlusPINVOKE.BezierShape_MakePolyShape__SWIG_1(swigCPtr, PolyShape.getCPtr(pshp), steps);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MakePolyShape(PolyShape pshp) {
    MaxPlusPINVOKE.BezierShape_MakePolyShape__SWIG_2(swigCPtr, PolyShape.getCPtr(pshp));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MakeFirst(int poly, int vertex) {
    MaxPlusPINVOKE.BezierShape_MakeFirst(swigCPtr, poly, vertex);
  }

  public void Transform(Matrix3 tm) {
    MaxPlusPINVOKE.BezierShape_Transform(swigCPtr, Matrix3.getCPtr(tm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Append(BezierShape other) {
    MaxPlusPINVOKE.BezierShape_Append(swigCPtr, BezierShape.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// weldThreshold goes through unchanged as a float, along with the other shape's handle, and a
  /// queued native exception is thrown afterwards.
  /// </summary>
  public void AddAndWeld(BezierShape other, float weldThreshold) {
    MaxPlusPINVOKE.BezierShape_AddAndWeld(swigCPtr, BezierShape.getCPtr(other), weldThreshold);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ReadyCachedPolyShape() {
    MaxPlusPINVOKE.BezierShape_ReadyCachedPolyShape(swigCPtr);
  }

  public bool GetReadyPatchCap() {
    bool ret = MaxPlusPINVOKE.BezierShape_GetReadyPatchCap(swigCPtr);
    return ret;
  }

  public void CopyShapeDataFrom(BezierShape fromShape) {
    MaxPlusPINVOKE.BezierShape_CopyShapeDataFrom(swigCPtr, BezierShape.getCPtr(fromShape));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void PrepVertBaseIndex() {
    MaxPlusPINVOKE.BezierShape_PrepVertBaseIndex(swigCPtr);
  }

  /// <summary>
  /// Turns a spline number and a vertex position into a single int. GetPolyAndVert takes an int and
  /// goes the other way.
  /// </summary>
  public int GetVertIndex(int poly, int vert) {
    int ret = MaxPlusPINVOKE.BezierShape_GetVertIndex(swigCPtr, poly, vert);
    return ret;
  }

  /// <summary>
  /// Returns nothing itself. The spline and vertex numbers come back only through the native ints
  /// behind polyOut and vertOut.
  /// </summary>
  public void GetPolyAndVert(int index, SWIGTYPE_p_int polyOut, SWIGTYPE_p_int vertOut) {
    MaxPlusPINVOKE.BezierShape_GetPolyAndVert(swigCPtr, index, SWIGTYPE_p_int.getCPtr(polyOut), SWIGTYPE_p_int.getCPtr(vertOut));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetTotalVerts() {
    int ret = MaxPlusPINVOKE.BezierShape_GetTotalVerts(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Takes the single-index form, unlike GetVert(int, int) above. The result is a new Point3
  /// wrapped with ownership.
  /// </summary>
  public Point3 GetVert(int index) {
    Point3 ret = new Point3(MaxPlusPINVOKE.BezierShape_GetVert__SWIG_1(swigCPtr, index), true);
    return ret;
  }

  public void SetVert(int index, Point3 xyz) {
    MaxPlusPINVOKE.BezierShape_SetVert__SWIG_1(swigCPtr, index, Point3.getCPtr(xyz));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void PrepKnotBaseIndex() {
    MaxPlusPINVOKE.BezierShape_PrepKnotBaseIndex(swigCPtr);
  }

  public int GetKnotIndex(int poly, int knot) {
    int ret = MaxPlusPINVOKE.BezierShape_GetKnotIndex(swigCPtr, poly, knot);
    return ret;
  }

  /// <summary>
  /// Works like GetPolyAndVert for knots. Its results are written only through the native ints
  /// behind polyOut and knotOut.
  /// </summary>
  public void GetPolyAndKnot(int index, SWIGTYPE_p_int polyOut, SWIGTYPE_p_int knotOut) {
    MaxPlusPINVOKE.BezierShape_GetPolyAndKnot(swigCPtr, index, SWIGTYPE_p_int.getCPtr(polyOut), SWIGTYPE_p_int.getCPtr(knotOut));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetTotalKnots() {
    int ret = MaxPlusPINVOKE.BezierShape_GetTotalKnots(swigCPtr);
    return ret;
  }

  public bool DeleteSelVerts(int poly) {
    bool ret = MaxPlusPINVOKE.BezierShape_DeleteSelVerts(swigCPtr, poly);
    return ret;
  }

  public bool DeleteSelSegs(int poly) {
    bool ret = MaxPlusPINVOKE.BezierShape_DeleteSelSegs(swigCPtr, poly);
    return ret;
  }

  public bool DeleteSelectedVerts() {
    bool ret = MaxPlusPINVOKE.BezierShape_DeleteSelectedVerts(swigCPtr);
    return ret;
  }

  public bool DeleteSelectedSegs() {
    bool ret = MaxPlusPINVOKE.BezierShape_DeleteSelectedSegs(swigCPtr);
    return ret;
  }

  public bool DeleteSelectedPolys() {
    bool ret = MaxPlusPINVOKE.BezierShape_DeleteSelectedPolys(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The overload without reverse reaches its own native entry instead of defaulting the flag in
  /// C#.
  /// </summary>
  public bool CloneSelectedParts(bool reverse) {
    bool ret = MaxPlusPINVOKE.BezierShape_CloneSelectedParts__SWIG_0(swigCPtr, reverse);
    return ret;
  }

  public bool CloneSelectedParts() {
    bool ret = MaxPlusPINVOKE.BezierShape_CloneSelectedParts__SWIG_1(swigCPtr);
    return ret;
  }

  public bool RecordTopologyTags(int channel) {
    bool ret = MaxPlusPINVOKE.BezierShape_RecordTopologyTags__SWIG_0(swigCPtr, channel);
    return ret;
  }

  public bool RecordTopologyTags() {
    bool ret = MaxPlusPINVOKE.BezierShape_RecordTopologyTags__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The curve methods take a float param for one spline, and the Piece variants add a piece index.
  /// Leaving out ptype selects a separate native entry. Each call returns a new Point3 wrapped with
  /// ownership.
  /// </summary>
  public Point3 InterpCurve3D(int poly, float param, int ptype) {
    Point3 ret = new Point3(MaxPlusPINVOKE.BezierShape_InterpCurve3D__SWIG_0(swigCPtr, poly, param, ptype), true);
    return ret;
  }

  public Point3 InterpCurve3D(int poly, float param) {
    Point3 ret = new Point3(MaxPlusPINVOKE.BezierShape_InterpCurve3D__SWIG_1(swigCPtr, poly, param), true);
    return ret;
  }

  public Point3 TangentCurve3D(int poly, float param, int ptype) {
    Point3 ret = new Point3(MaxPlusPINVOKE.BezierShape_TangentCurve3D__SWIG_0(swigCPtr, poly, param, ptype), true);
    return ret;
  }

  public Point3 TangentCurve3D(int poly, float param) {
    Point3 ret = new Point3(MaxPlusPINVOKE.BezierShape_TangentCurve3D__SWIG_1(swigCPtr, poly, param), true);
    return ret;
  }

  public Point3 InterpPiece3D(int poly, int piece, float param, int ptype) {
    Point3 ret = new Point3(MaxPlusPINVOKE.BezierShape_InterpPiece3D__SWIG_0(swigCPtr, poly, piece, param, ptype), true);
    return ret;
  }

  public Point3 InterpPiece3D(int poly, int piece, float param) {
    Point3 ret = new Point3(MaxPlusPINVOKE.BezierShape_InterpPiece3D__SWIG_1(swigCPtr, poly, piece, param), true);
    return ret;
  }

  public Point3 TangentPiece3D(int poly, int piece, float param, int ptype) {
    Point3 ret = new Point3(MaxPlusPINVOKE.BezierShape_TangentPiece3D__SWIG_0(swigCPtr, poly, piece, param, ptype), true);
    return ret;
  }

  public Point3 TangentPiece3D(int poly, int piece, float param) {
    Point3 ret = new Point3(MaxPlusPINVOKE.BezierShape_TangentPiece3D__SWIG_1(swigCPtr, poly, piece, param), true);
    return ret;
  }

  /// <summary>
  /// The material ID comes back as a ushort, not an int.
  /// </summary>
  public ushort GetMatID(int poly, int piece) {
    ushort ret = MaxPlusPINVOKE.BezierShape_GetMatID(swigCPtr, poly, piece);
    return ret;
  }

  public float GetLengthOfCurve(int poly) {
    float ret = MaxPlusPINVOKE.BezierShape_GetLengthOfCurve(swigCPtr, poly);
    return ret;
  }

  /// <summary>
  /// Fills the caller's BezierShapeTopology instead of returning one. A null topo becomes a zero
  /// handle, and any queued native exception is thrown.
  /// </summary>
  public void GetTopology(BezierShapeTopology topo) {
    MaxPlusPINVOKE.BezierShape_GetTopology(swigCPtr, BezierShapeTopology.getCPtr(topo));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool SelVertsSameType() {
    bool ret = MaxPlusPINVOKE.BezierShape_SelVertsSameType(swigCPtr);
    return ret;
  }

  public bool SelSegsSameType() {
    bool ret = MaxPlusPINVOKE.BezierShape_SelSegsSameType(swigCPtr);
    return ret;
  }

  public bool SelSplinesSameType() {
    bool ret = MaxPlusPINVOKE.BezierShape_SelSplinesSameType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The four values go through unchanged, and nothing is returned. UnbindKnot below reports its
  /// outcome as a bool.
  /// </summary>
  public void BindKnot(bool isEnd, int segIndex, int splineSegID, int splinePointID) {
    MaxPlusPINVOKE.BezierShape_BindKnot(swigCPtr, isEnd, segIndex, splineSegID, splinePointID);
  }

  public bool UnbindKnot(int splineID, bool isEnd) {
    bool ret = MaxPlusPINVOKE.BezierShape_UnbindKnot(swigCPtr, splineID, isEnd);
    return ret;
  }

  public void UpdateBindList(bool useGeometricTracking) {
    MaxPlusPINVOKE.BezierShape_UpdateBindList__SWIG_0(swigCPtr, useGeometricTracking);
  }

  public void UpdateBindList() {
    MaxPlusPINVOKE.BezierShape_UpdateBindList__SWIG_1(swigCPtr);
  }

  public bool HideSelectedSegs() {
    bool ret = MaxPlusPINVOKE.BezierShape_HideSelectedSegs(swigCPtr);
    return ret;
  }

  public bool HideSelectedVerts() {
    bool ret = MaxPlusPINVOKE.BezierShape_HideSelectedVerts(swigCPtr);
    return ret;
  }

  public bool HideSelectedSplines() {
    bool ret = MaxPlusPINVOKE.BezierShape_HideSelectedSplines(swigCPtr);
    return ret;
  }

  public bool UnhideSegs() {
    bool ret = MaxPlusPINVOKE.BezierShape_UnhideSegs(swigCPtr);
    return ret;
  }

  public bool UnselectHiddenVerts() {
    bool ret = MaxPlusPINVOKE.BezierShape_UnselectHiddenVerts(swigCPtr);
    return ret;
  }

  public bool UnselectHiddenSegs() {
    bool ret = MaxPlusPINVOKE.BezierShape_UnselectHiddenSegs(swigCPtr);
    return ret;
  }

  public bool UnselectHiddenSplines() {
    bool ret = MaxPlusPINVOKE.BezierShape_UnselectHiddenSplines(swigCPtr);
    return ret;
  }

  public void SetVertexWeightCount(int i) {
    MaxPlusPINVOKE.BezierShape_SetVertexWeightCount(swigCPtr, i);
  }

  public void SetVertexWeight(int i, float w) {
    MaxPlusPINVOKE.BezierShape_SetVertexWeight(swigCPtr, i, w);
  }

  public float GetVertexWeight(int i) {
    float ret = MaxPlusPINVOKE.BezierShape_GetVertexWeight(swigCPtr, i);
    return ret;
  }

  public bool IsVertexWeightSupported() {
    bool ret = MaxPlusPINVOKE.BezierShape_IsVertexWeightSupported(swigCPtr);
    return ret;
  }

  public void SetSupportVSelectionWeights() {
    MaxPlusPINVOKE.BezierShape_SetSupportVSelectionWeights(swigCPtr);
  }

  /// <summary>
  /// GetUseEdgeDists, GetUseSoftSelections and GetAffectBackface return an int, and their setters
  /// take an int, not a bool.
  /// </summary>
  public int GetUseEdgeDists() {
    int ret = MaxPlusPINVOKE.BezierShape_GetUseEdgeDists(swigCPtr);
    return ret;
  }

  public void SetUseEdgeDists(int edgeDist) {
    MaxPlusPINVOKE.BezierShape_SetUseEdgeDists(swigCPtr, edgeDist);
  }

  public int GetEdgeDist() {
    int ret = MaxPlusPINVOKE.BezierShape_GetEdgeDist(swigCPtr);
    return ret;
  }

  public void SetEdgeDist(int edgeDist) {
    MaxPlusPINVOKE.BezierShape_SetEdgeDist(swigCPtr, edgeDist);
  }

  public int GetUseSoftSelections() {
    int ret = MaxPlusPINVOKE.BezierShape_GetUseSoftSelections(swigCPtr);
    return ret;
  }

  public void SetUseSoftSelections(int useSoftSelections) {
    MaxPlusPINVOKE.BezierShape_SetUseSoftSelections(swigCPtr, useSoftSelections);
  }

  public int GetAffectBackface() {
    int ret = MaxPlusPINVOKE.BezierShape_GetAffectBackface(swigCPtr);
    return ret;
  }

  public void SetAffectBackface(int affectBackface) {
    MaxPlusPINVOKE.BezierShape_SetAffectBackface(swigCPtr, affectBackface);
  }

  public float GetFalloff() {
    float ret = MaxPlusPINVOKE.BezierShape_GetFalloff(swigCPtr);
    return ret;
  }

  public void SetFalloff(float falloff) {
    MaxPlusPINVOKE.BezierShape_SetFalloff(swigCPtr, falloff);
  }

  public float GetPinch() {
    float ret = MaxPlusPINVOKE.BezierShape_GetPinch(swigCPtr);
    return ret;
  }

  public void SetPinch(float pinch) {
    MaxPlusPINVOKE.BezierShape_SetPinch(swigCPtr, pinch);
  }

  public float GetBubble() {
    float ret = MaxPlusPINVOKE.BezierShape_GetBubble(swigCPtr);
    return ret;
  }

  public void SetBubble(float bubble) {
    MaxPlusPINVOKE.BezierShape_SetBubble(swigCPtr, bubble);
  }

  public void InvalidateVertexWeights() {
    MaxPlusPINVOKE.BezierShape_InvalidateVertexWeights(swigCPtr);
  }

  public void UpdateVertexDists() {
    MaxPlusPINVOKE.BezierShape_UpdateVertexDists(swigCPtr);
  }

  public void UpdateEdgeDists() {
    MaxPlusPINVOKE.BezierShape_UpdateEdgeDists(swigCPtr);
  }

  public void UpdateVertexWeights() {
    MaxPlusPINVOKE.BezierShape_UpdateVertexWeights(swigCPtr);
  }

  /// <summary>
  /// Reached only with a uint argument. See the int overload of DeleteSpline above.
  /// </summary>
  public bool DeleteSpline(uint index) {
    bool ret = MaxPlusPINVOKE.BezierShape_DeleteSpline__SWIG_1(swigCPtr, index);
    return ret;
  }

  public int GetSteps() {
    int ret = MaxPlusPINVOKE.BezierShape_GetSteps(swigCPtr);
    return ret;
  }

  public bool GetOptimize() {
    bool ret = MaxPlusPINVOKE.BezierShape_GetOptimize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// SetSteps and SetOptimize store what GetSteps and GetOptimize read back through the native
  /// shape.
  /// </summary>
  public void SetSteps(int value) {
    MaxPlusPINVOKE.BezierShape_SetSteps(swigCPtr, value);
  }

  public void SetOptimize(bool value) {
    MaxPlusPINVOKE.BezierShape_SetOptimize(swigCPtr, value);
  }

  public void InvalidateGeomCache() {
    MaxPlusPINVOKE.BezierShape_InvalidateGeomCache(swigCPtr);
  }

  public void InvalidateCapCache() {
    MaxPlusPINVOKE.BezierShape_InvalidateCapCache(swigCPtr);
  }
}
}
