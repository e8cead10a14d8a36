/*
 * Wraps a native object pointer so that managed code can query and change it. Each public method
 * passes the stored handle, plus the handles of any wrapper arguments, to a matching
 * MaxPlusPINVOKE entry point, and wraps any pointer result in a new managed wrapper that owns it.
 * Construction gives BaseObject an upcast copy of the pointer while this class keeps the raw one,
 * so both levels of the hierarchy hold a handle to the same native object. Disposal releases this
 * level's pointer first and then calls the base Dispose. In this file, calls that pass another
 * wrapper's handle are followed by a pending-exception check that rethrows any stored native error
 * as a managed exception; calls with only primitive arguments are not.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

/// <summary>
/// After Dispose the stored handle is IntPtr.Zero, and any later method call still passes that zero
/// handle to native code unchanged, because no method here checks for it.
/// </summary>
public class Object : BaseObject {
  /// <summary>
  /// Raw pointer at this class's level, held in a HandleRef so the managed wrapper stays reachable
  /// until each native call that uses it returns. It is reset to a null, zero handle on disposal.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer converted by Object_SWIGUpcast, while this field
  /// keeps the unconverted cPtr. cMemoryOwn decides whether Dispose deletes the native object, and
  /// every method here that returns a wrapper passes true, so the caller owns each result.
  /// </summary>
  internal Object(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Object_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass an Object to native calls. A null argument becomes a handle to
  /// IntPtr.Zero rather than throwing, so null reaches native code as a zero pointer. The new
  /// modifier hides the BaseObject version, so Object arguments yield this level's pointer rather
  /// than the upcast one.
  /// </summary>
  internal new static HandleRef getCPtr(Object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so native memory owned by a wrapper that was never disposed is
  /// still released when the garbage collector finalizes it.
  /// </summary>
  ~Object() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance serialises an explicit Dispose call with one that comes from the
    // finalizer thread.
    lock(this) {
      // A zero handle means disposal has already run. Repeated calls therefore skip the delete and
      // only repeat the suppress and base calls.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before deleting, so a second pass through this branch
          // cannot delete the same pointer again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Object(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the memory, so a non-owning
        // wrapper simply forgets the pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After an explicit Dispose the finalizer would only repeat this work, so it is suppressed.
      GC.SuppressFinalize(this);
      // Base disposal runs last, after this level has already cleared swigCMemOwn and its own
      // pointer.
      base.Dispose();
    }
  }

  /// <summary>
  /// Asks native code to cast an InterfaceServer to this type and wraps the result as owned. The
  /// wrapper is built before the exception check, so if an error is pending it is thrown and the
  /// new wrapper is left to its finalizer.
  /// </summary>
  public static Object _CastFrom(InterfaceServer b) {
    Object ret = new Object(MaxPlusPINVOKE.Object__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// LockObject and UnlockObject are forwarded with no managed bookkeeping, and IsObjectLocked
  /// reports the native state as an int.
  /// </summary>
  public void LockObject() {
    MaxPlusPINVOKE.Object_LockObject(swigCPtr);
  }

  public void UnlockObject() {
    MaxPlusPINVOKE.Object_UnlockObject(swigCPtr);
  }

  public int IsObjectLocked() {
    int ret = MaxPlusPINVOKE.Object_IsObjectLocked(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both Eval overloads wrap the returned state as owned, so the caller should dispose it. The
  /// parameterless form calls a separate native entry point rather than this one with a filled-in
  /// t.
  /// </summary>
  public ObjectState Eval(int t) {
    ObjectState ret = new ObjectState(MaxPlusPINVOKE.Object_Eval__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public ObjectState Eval() {
    ObjectState ret = new ObjectState(MaxPlusPINVOKE.Object_Eval__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The uint channel arguments of the lock, validity, copy and free methods are passed to native
  /// code unchanged, with no check in managed code.
  /// </summary>
  public void LockChannels(uint channels) {
    MaxPlusPINVOKE.Object_LockChannels(swigCPtr, channels);
  }

  public void UnlockChannels(uint channels) {
    MaxPlusPINVOKE.Object_UnlockChannels(swigCPtr, channels);
  }

  public uint GetChannelLocks() {
    uint ret = MaxPlusPINVOKE.Object_GetChannelLocks__SWIG_0(swigCPtr);
    return ret;
  }

  public void SetChannelLocks(uint channels) {
    MaxPlusPINVOKE.Object_SetChannelLocks(swigCPtr, channels);
  }

  /// <summary>
  /// This GetChannelLocks overload uses a different native entry point from the parameterless one
  /// and passes the extra value m through as is.
  /// </summary>
  public uint GetChannelLocks(uint m) {
    uint ret = MaxPlusPINVOKE.Object_GetChannelLocks__SWIG_1(swigCPtr, m);
    return ret;
  }

  public bool CanCacheObject() {
    bool ret = MaxPlusPINVOKE.Object_CanCacheObject(swigCPtr);
    return ret;
  }

  public void WSStateInvalidate() {
    MaxPlusPINVOKE.Object_WSStateInvalidate(swigCPtr);
  }

  public bool IsWorldSpaceObject() {
    bool ret = MaxPlusPINVOKE.Object_IsWorldSpaceObject(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned INode is wrapped with cMemoryOwn true, like every pointer result in this class.
  /// </summary>
  public INode GetWorldSpaceObjectNode() {
    INode ret = new INode(MaxPlusPINVOKE.Object_GetWorldSpaceObjectNode(swigCPtr), true);
    return ret;
  }

  public bool IsParticleSystem() {
    bool ret = MaxPlusPINVOKE.Object_IsParticleSystem(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes obj's pointer at this class's level. A null obj is sent as a zero pointer through
  /// getCPtr, and any native error stored during the call is rethrown here.
  /// </summary>
  public void CopyChannelLocks(Object obj, uint needChannels) {
    MaxPlusPINVOKE.Object_CopyChannelLocks(swigCPtr, Object.getCPtr(obj), needChannels);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void TopologyChanged() {
    MaxPlusPINVOKE.Object_TopologyChanged(swigCPtr);
  }

  public int IsDeformable() {
    int ret = MaxPlusPINVOKE.Object_IsDeformable(swigCPtr);
    return ret;
  }

  public int GetNumPoints() {
    int ret = MaxPlusPINVOKE.Object_GetNumPoints(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each returned point is wrapped as an owned Point3. The index i is not range-checked in managed
  /// code.
  /// </summary>
  public Point3 GetPoint(int i) {
    Point3 ret = new Point3(MaxPlusPINVOKE.Object_GetPoint(swigCPtr, i), true);
    return ret;
  }

  /// <summary>
  /// Only p's pointer is handed over. The managed Point3 is not stored, and a null p becomes a zero
  /// pointer.
  /// </summary>
  public void SetPoint(int i, Point3 p) {
    MaxPlusPINVOKE.Object_SetPoint(swigCPtr, i, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsPointSelected(int i) {
    bool ret = MaxPlusPINVOKE.Object_IsPointSelected(swigCPtr, i);
    return ret;
  }

  public float PointSelection(int i) {
    float ret = MaxPlusPINVOKE.Object_PointSelection(swigCPtr, i);
    return ret;
  }

  public bool HasWeights() {
    bool ret = MaxPlusPINVOKE.Object_HasWeights(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Weights cross the boundary as double, while PointSelection returns a float. Neither method
  /// checks the index i.
  /// </summary>
  public double GetWeight(int i) {
    double ret = MaxPlusPINVOKE.Object_GetWeight(swigCPtr, i);
    return ret;
  }

  public void SetWeight(int i, double w) {
    MaxPlusPINVOKE.Object_SetWeight(swigCPtr, i, w);
  }

  /// <summary>
  /// The overloads of GetNumFaces and GetNumVerts that take t call separate entry points from the
  /// parameterless ones.
  /// </summary>
  public bool GetNumFaces(int t) {
    bool ret = MaxPlusPINVOKE.Object_GetNumFaces__SWIG_0(swigCPtr, t);
    return ret;
  }

  public bool GetNumFaces() {
    bool ret = MaxPlusPINVOKE.Object_GetNumFaces__SWIG_1(swigCPtr);
    return ret;
  }

  public bool GetNumVerts(int t) {
    bool ret = MaxPlusPINVOKE.Object_GetNumVerts__SWIG_0(swigCPtr, t);
    return ret;
  }

  public bool GetNumVerts() {
    bool ret = MaxPlusPINVOKE.Object_GetNumVerts__SWIG_1(swigCPtr);
    return ret;
  }

  public void PointsWereChanged() {
    MaxPlusPINVOKE.Object_PointsWereChanged(swigCPtr);
  }

  /// <summary>
  /// Each of the six GetDeformBBox overloads reaches its own native entry point. Only the three
  /// that take a Matrix3 check for a pending exception, because only they pass another wrapper's
  /// handle. Every result is an owned Box3.
  /// </summary>
  public Box3 GetDeformBBox(Matrix3 tm, bool useSel, int t) {
    Box3 ret = new Box3(MaxPlusPINVOKE.Object_GetDeformBBox__SWIG_0(swigCPtr, Matrix3.getCPtr(tm), useSel, t), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Box3 GetDeformBBox(Matrix3 tm, bool useSel) {
    Box3 ret = new Box3(MaxPlusPINVOKE.Object_GetDeformBBox__SWIG_1(swigCPtr, Matrix3.getCPtr(tm), useSel), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Box3 GetDeformBBox(Matrix3 tm) {
    Box3 ret = new Box3(MaxPlusPINVOKE.Object_GetDeformBBox__SWIG_2(swigCPtr, Matrix3.getCPtr(tm)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Box3 GetDeformBBox(bool useSel, int t) {
    Box3 ret = new Box3(MaxPlusPINVOKE.Object_GetDeformBBox__SWIG_3(swigCPtr, useSel, t), true);
    return ret;
  }

  public Box3 GetDeformBBox(bool useSel) {
    Box3 ret = new Box3(MaxPlusPINVOKE.Object_GetDeformBBox__SWIG_4(swigCPtr, useSel), true);
    return ret;
  }

  public Box3 GetDeformBBox() {
    Box3 ret = new Box3(MaxPlusPINVOKE.Object_GetDeformBBox__SWIG_5(swigCPtr), true);
    return ret;
  }

  public int IsMappable() {
    int ret = MaxPlusPINVOKE.Object_IsMappable(swigCPtr);
    return ret;
  }

  public int GetNumMapChannels() {
    int ret = MaxPlusPINVOKE.Object_GetNumMapChannels(swigCPtr);
    return ret;
  }

  public int GetNumMapsUsed() {
    int ret = MaxPlusPINVOKE.Object_GetNumMapsUsed(swigCPtr);
    return ret;
  }

  /// <summary>
  /// All tiling, flip and cap values are passed unchanged. The shorter overload omits channel and
  /// uses its own entry point.
  /// </summary>
  public void ApplyUVWMap(int type, float utile, float vtile, float wtile, int uflip, int vflip, int wflip, int cap, Matrix3 tm, int channel) {
    MaxPlusPINVOKE.Object_ApplyUVWMap__SWIG_0(swigCPtr, type, utile, vtile, wtile, uflip, vflip, wflip, cap, Matrix3.getCPtr(tm), channel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ApplyUVWMap(int type, float utile, float vtile, float wtile, int uflip, int vflip, int wflip, int cap, Matrix3 tm) {
    MaxPlusPINVOKE.Object_ApplyUVWMap__SWIG_1(swigCPtr, type, utile, vtile, wtile, uflip, vflip, wflip, cap, Matrix3.getCPtr(tm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is returned as is.
  /// </summary>
  public int CanConvertToType(Class_ID obtype) {
    int ret = MaxPlusPINVOKE.Object_CanConvertToType(swigCPtr, Class_ID.getCPtr(obtype));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As in _CastFrom, the result wrapper exists before the exception check, so if an error is
  /// thrown the wrapper is left to be finalized.
  /// </summary>
  public Object ConvertToType(Class_ID obtype, int t) {
    Object ret = new Object(MaxPlusPINVOKE.Object_ConvertToType__SWIG_0(swigCPtr, Class_ID.getCPtr(obtype), t), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Object ConvertToType(Class_ID obtype) {
    Object ret = new Object(MaxPlusPINVOKE.Object_ConvertToType__SWIG_1(swigCPtr, Class_ID.getCPtr(obtype)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Class_ID PreferredCollapseType() {
    Class_ID ret = new Class_ID(MaxPlusPINVOKE.Object_PreferredCollapseType(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// CollapseObject, MakeShallowCopy, FindBaseObject and ConvertToDerivedObject each return a
  /// separate managed wrapper with cMemoryOwn true, so disposing the result calls delete_Object on
  /// its pointer.
  /// </summary>
  public Object CollapseObject() {
    Object ret = new Object(MaxPlusPINVOKE.Object_CollapseObject(swigCPtr), true);
    return ret;
  }

  public uint GetSubselState() {
    uint ret = MaxPlusPINVOKE.Object_GetSubselState(swigCPtr);
    return ret;
  }

  public void SetSubSelState(uint s) {
    MaxPlusPINVOKE.Object_SetSubSelState(swigCPtr, s);
  }

  public void ReadyChannelsForMod(uint channels) {
    MaxPlusPINVOKE.Object_ReadyChannelsForMod(swigCPtr, channels);
  }

  /// <summary>
  /// Validity queries wrap each returned Interval as owned. The overload without t calls another
  /// entry point.
  /// </summary>
  public Interval GetChannelValidity(int nchan, int t) {
    Interval ret = new Interval(MaxPlusPINVOKE.Object_GetChannelValidity__SWIG_0(swigCPtr, nchan, t), true);
    return ret;
  }

  public Interval GetChannelValidity(int nchan) {
    Interval ret = new Interval(MaxPlusPINVOKE.Object_GetChannelValidity__SWIG_1(swigCPtr, nchan), true);
    return ret;
  }

  /// <summary>
  /// Only the overload that passes an Interval checks for a pending exception. The nchan-only form
  /// passes no wrapper.
  /// </summary>
  public void SetChannelValidity(int nchan, Interval v) {
    MaxPlusPINVOKE.Object_SetChannelValidity__SWIG_0(swigCPtr, nchan, Interval.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetChannelValidity(int nchan) {
    MaxPlusPINVOKE.Object_SetChannelValidity__SWIG_1(swigCPtr, nchan);
  }

  public void InvalidateChannels(uint channels) {
    MaxPlusPINVOKE.Object_InvalidateChannels(swigCPtr, channels);
  }

  public Interval GetObjectValidity(int t) {
    Interval ret = new Interval(MaxPlusPINVOKE.Object_GetObjectValidity__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public Interval GetObjectValidity() {
    Interval ret = new Interval(MaxPlusPINVOKE.Object_GetObjectValidity__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Object MakeShallowCopy(uint channels) {
    Object ret = new Object(MaxPlusPINVOKE.Object_MakeShallowCopy(swigCPtr, channels), true);
    return ret;
  }

  /// <summary>
  /// The source is sent through getCPtr, so a null fromOb becomes a zero pointer, and any stored
  /// native error is rethrown.
  /// </summary>
  public void ShallowCopy(Object fromOb, uint channels) {
    MaxPlusPINVOKE.Object_ShallowCopy(swigCPtr, Object.getCPtr(fromOb), channels);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void FreeChannels(uint channels) {
    MaxPlusPINVOKE.Object_FreeChannels(swigCPtr, channels);
  }

  public void NewAndCopyChannels(uint channels) {
    MaxPlusPINVOKE.Object_NewAndCopyChannels(swigCPtr, channels);
  }

  public bool IsBaseClassOwnedChannel(int nchan) {
    bool ret = MaxPlusPINVOKE.Object_IsBaseClassOwnedChannel(swigCPtr, nchan);
    return ret;
  }

  /// <summary>
  /// Only v's pointer is passed, so v must still be undisposed when this is called.
  /// </summary>
  public void UpdateValidity(int nchan, Interval v) {
    MaxPlusPINVOKE.Object_UpdateValidity(swigCPtr, nchan, Interval.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Interval GetNoEvalInterval() {
    Interval ret = new Interval(MaxPlusPINVOKE.Object_GetNoEvalInterval(swigCPtr), true);
    return ret;
  }

  public void SetNoEvalInterval(Interval iv) {
    MaxPlusPINVOKE.Object_SetNoEvalInterval(swigCPtr, Interval.getCPtr(iv));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The ReduceCaches overloads differ only in whether t is passed, and each has its own entry
  /// point.
  /// </summary>
  public void ReduceCaches(int t) {
    MaxPlusPINVOKE.Object_ReduceCaches__SWIG_0(swigCPtr, t);
  }

  public void ReduceCaches() {
    MaxPlusPINVOKE.Object_ReduceCaches__SWIG_1(swigCPtr);
  }

  public int GetNumPipeBranches(bool selected) {
    int ret = MaxPlusPINVOKE.Object_GetNumPipeBranches__SWIG_0(swigCPtr, selected);
    return ret;
  }

  public int GetNumPipeBranches() {
    int ret = MaxPlusPINVOKE.Object_GetNumPipeBranches__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The index i is passed unchecked, and the branch comes back as a new owned Object.
  /// </summary>
  public Object GetPipeBranch(int i, bool selected) {
    Object ret = new Object(MaxPlusPINVOKE.Object_GetPipeBranch__SWIG_0(swigCPtr, i, selected), true);
    return ret;
  }

  public Object GetPipeBranch(int i) {
    Object ret = new Object(MaxPlusPINVOKE.Object_GetPipeBranch__SWIG_1(swigCPtr, i), true);
    return ret;
  }

  /// <summary>
  /// node goes through getCPtr, so null is accepted at the managed level and arrives as a zero
  /// pointer.
  /// </summary>
  public INode GetBranchINode(int t, INode node, int i, bool selected) {
    INode ret = new INode(MaxPlusPINVOKE.Object_GetBranchINode__SWIG_0(swigCPtr, t, INode.getCPtr(node), i, selected), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public INode GetBranchINode(int t, INode node, int i) {
    INode ret = new INode(MaxPlusPINVOKE.Object_GetBranchINode__SWIG_1(swigCPtr, t, INode.getCPtr(node), i), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetNumContainedShapes() {
    int ret = MaxPlusPINVOKE.Object_GetNumContainedShapes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Contained shapes are wrapped as owned ShapeObject instances, and index is not range-checked
  /// here.
  /// </summary>
  public ShapeObject GetContainedShape(int index, int t) {
    ShapeObject ret = new ShapeObject(MaxPlusPINVOKE.Object_GetContainedShape__SWIG_0(swigCPtr, index, t), true);
    return ret;
  }

  public ShapeObject GetContainedShape(int index) {
    ShapeObject ret = new ShapeObject(MaxPlusPINVOKE.Object_GetContainedShape__SWIG_1(swigCPtr, index), true);
    return ret;
  }

  /// <summary>
  /// The method returns nothing. The caller supplies mat, and its pointer is passed to native code,
  /// so mat must be a live wrapper.
  /// </summary>
  public void GetContainedShapeMatrix(int index, Matrix3 mat, int t) {
    MaxPlusPINVOKE.Object_GetContainedShapeMatrix__SWIG_0(swigCPtr, index, Matrix3.getCPtr(mat), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetContainedShapeMatrix(int index, Matrix3 mat) {
    MaxPlusPINVOKE.Object_GetContainedShapeMatrix__SWIG_1(swigCPtr, index, Matrix3.getCPtr(mat));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned BitArray is wrapped as owned.
  /// </summary>
  public BitArray ContainedShapeSelectionArray() {
    BitArray ret = new BitArray(MaxPlusPINVOKE.Object_ContainedShapeSelectionArray(swigCPtr), true);
    return ret;
  }

  public bool IsShapeObject() {
    bool ret = MaxPlusPINVOKE.Object_IsShapeObject(swigCPtr);
    return ret;
  }

  public bool CheckObjectIntegrity() {
    bool ret = MaxPlusPINVOKE.Object_CheckObjectIntegrity(swigCPtr);
    return ret;
  }

  public Object FindBaseObject() {
    Object ret = new Object(MaxPlusPINVOKE.Object_FindBaseObject(swigCPtr), true);
    return ret;
  }

  public bool IsParamSurface() {
    bool ret = MaxPlusPINVOKE.Object_IsParamSurface(swigCPtr);
    return ret;
  }

  public int GetNumSurfaces(int t) {
    int ret = MaxPlusPINVOKE.Object_GetNumSurfaces__SWIG_0(swigCPtr, t);
    return ret;
  }

  public int GetNumSurfaces() {
    int ret = MaxPlusPINVOKE.Object_GetNumSurfaces__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Two GetSurfacePoint overloads omit the surface index and two take one. Every form passes iv's
  /// pointer and checks for a pending exception.
  /// </summary>
  public Point3 GetSurfacePoint(float u, float v, Interval iv, int t) {
    Point3 ret = new Point3(MaxPlusPINVOKE.Object_GetSurfacePoint__SWIG_0(swigCPtr, u, v, Interval.getCPtr(iv), t), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Point3 GetSurfacePoint(float u, float v, Interval iv) {
    Point3 ret = new Point3(MaxPlusPINVOKE.Object_GetSurfacePoint__SWIG_1(swigCPtr, u, v, Interval.getCPtr(iv)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Point3 GetSurfacePoint(int surface, float u, float v, Interval iv, int t) {
    Point3 ret = new Point3(MaxPlusPINVOKE.Object_GetSurfacePoint__SWIG_2(swigCPtr, surface, u, v, Interval.getCPtr(iv), t), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Point3 GetSurfacePoint(int surface, float u, float v, Interval iv) {
    Point3 ret = new Point3(MaxPlusPINVOKE.Object_GetSurfacePoint__SWIG_3(swigCPtr, surface, u, v, Interval.getCPtr(iv)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The SurfaceClosedV and SurfaceClosedU pairs each split into a form with t and a form without
  /// it, using separate entry points.
  /// </summary>
  public bool SurfaceClosedV(int surface, int t) {
    bool ret = MaxPlusPINVOKE.Object_SurfaceClosedV__SWIG_0(swigCPtr, surface, t);
    return ret;
  }

  public bool SurfaceClosedV(int surface) {
    bool ret = MaxPlusPINVOKE.Object_SurfaceClosedV__SWIG_1(swigCPtr, surface);
    return ret;
  }

  public bool SurfaceClosedU(int surface, int t) {
    bool ret = MaxPlusPINVOKE.Object_SurfaceClosedU__SWIG_0(swigCPtr, surface, t);
    return ret;
  }

  public bool SurfaceClosedU(int surface) {
    bool ret = MaxPlusPINVOKE.Object_SurfaceClosedU__SWIG_1(swigCPtr, surface);
    return ret;
  }

  /// <summary>
  /// All four WStr arguments are passed by pointer, so they must be live wrappers. Null ones become
  /// zero pointers.
  /// </summary>
  public bool GetExtendedProperties(WStr prop1Label, WStr prop1Data, WStr prop2Label, WStr prop2Data, int t) {
    bool ret = MaxPlusPINVOKE.Object_GetExtendedProperties__SWIG_0(swigCPtr, WStr.getCPtr(prop1Label), WStr.getCPtr(prop1Data), WStr.getCPtr(prop2Label), WStr.getCPtr(prop2Data), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetExtendedProperties(WStr prop1Label, WStr prop1Data, WStr prop2Label, WStr prop2Data) {
    bool ret = MaxPlusPINVOKE.Object_GetExtendedProperties__SWIG_1(swigCPtr, WStr.getCPtr(prop1Label), WStr.getCPtr(prop1Data), WStr.getCPtr(prop2Label), WStr.getCPtr(prop2Data));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes other's pointer together with branchID, which is not checked in managed code.
  /// </summary>
  public void MergeAdditionalChannels(Object other, int branchID) {
    MaxPlusPINVOKE.Object_MergeAdditionalChannels(swigCPtr, Object.getCPtr(other), branchID);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void BranchDeleted(int branchID, bool reorderChannels) {
    MaxPlusPINVOKE.Object_BranchDeleted(swigCPtr, branchID, reorderChannels);
  }

  /// <summary>
  /// The three CopyAdditionalChannels overloads drop trailing bool arguments, and each calls its
  /// own entry point.
  /// </summary>
  public void CopyAdditionalChannels(Object other, bool deleteOld, bool bShallowCopy) {
    MaxPlusPINVOKE.Object_CopyAdditionalChannels__SWIG_0(swigCPtr, Object.getCPtr(other), deleteOld, bShallowCopy);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyAdditionalChannels(Object other, bool deleteOld) {
    MaxPlusPINVOKE.Object_CopyAdditionalChannels__SWIG_1(swigCPtr, Object.getCPtr(other), deleteOld);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyAdditionalChannels(Object other) {
    MaxPlusPINVOKE.Object_CopyAdditionalChannels__SWIG_2(swigCPtr, Object.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteAllAdditionalChannels() {
    MaxPlusPINVOKE.Object_DeleteAllAdditionalChannels(swigCPtr);
  }

  public bool UseSelectionBrackets() {
    bool ret = MaxPlusPINVOKE.Object_UseSelectionBrackets(swigCPtr);
    return ret;
  }

  public bool IsManipulator() {
    bool ret = MaxPlusPINVOKE.Object_IsManipulator(swigCPtr);
    return ret;
  }

  public int IsRenderable() {
    int ret = MaxPlusPINVOKE.Object_IsRenderable(swigCPtr);
    return ret;
  }

  /// <summary>
  /// s is passed by pointer, so it must be an undisposed WStr.
  /// </summary>
  public void InitNodeName(WStr s) {
    MaxPlusPINVOKE.Object_InitNodeName(swigCPtr, WStr.getCPtr(s));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int UsesWireColor() {
    int ret = MaxPlusPINVOKE.Object_UsesWireColor(swigCPtr);
    return ret;
  }

  public int DoOwnSelectHilite() {
    int ret = MaxPlusPINVOKE.Object_DoOwnSelectHilite(swigCPtr);
    return ret;
  }

  /// <summary>
  /// at is a raw float-pointer wrapper and norm a Point3. Both are passed by pointer alongside the
  /// ray.
  /// </summary>
  public bool IntersectRay(Ray r, SWIGTYPE_p_float at, Point3 norm, int t) {
    bool ret = MaxPlusPINVOKE.Object_IntersectRay__SWIG_0(swigCPtr, Ray.getCPtr(r), SWIGTYPE_p_float.getCPtr(at), Point3.getCPtr(norm), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IntersectRay(Ray r, SWIGTYPE_p_float at, Point3 norm) {
    bool ret = MaxPlusPINVOKE.Object_IntersectRay__SWIG_1(swigCPtr, Ray.getCPtr(r), SWIGTYPE_p_float.getCPtr(at), Point3.getCPtr(norm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// pt and norm are both passed by pointer. The bool result comes straight from native code.
  /// </summary>
  public bool NormalAlignVector(Point3 pt, Point3 norm, int t) {
    bool ret = MaxPlusPINVOKE.Object_NormalAlignVector__SWIG_0(swigCPtr, Point3.getCPtr(pt), Point3.getCPtr(norm), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool NormalAlignVector(Point3 pt, Point3 norm) {
    bool ret = MaxPlusPINVOKE.Object_NormalAlignVector__SWIG_1(swigCPtr, Point3.getCPtr(pt), Point3.getCPtr(norm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The As... conversions wrap whatever pointer comes back in the target wrapper type, with
  /// ownership. None of them checks for a pending exception, since no other wrapper is passed.
  /// </summary>
  public ParticleObject AsParticleObject(int t) {
    ParticleObject ret = new ParticleObject(MaxPlusPINVOKE.Object_AsParticleObject__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public ParticleObject AsParticleObject() {
    ParticleObject ret = new ParticleObject(MaxPlusPINVOKE.Object_AsParticleObject__SWIG_1(swigCPtr), true);
    return ret;
  }

  public TriObject AsTriObject(int t) {
    TriObject ret = new TriObject(MaxPlusPINVOKE.Object_AsTriObject__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public TriObject AsTriObject() {
    TriObject ret = new TriObject(MaxPlusPINVOKE.Object_AsTriObject__SWIG_1(swigCPtr), true);
    return ret;
  }

  public ShapeObject AsShapeObject(int t) {
    ShapeObject ret = new ShapeObject(MaxPlusPINVOKE.Object_AsShapeObject__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public ShapeObject AsShapeObject() {
    ShapeObject ret = new ShapeObject(MaxPlusPINVOKE.Object_AsShapeObject__SWIG_1(swigCPtr), true);
    return ret;
  }

  public SplineShape AsSplineShape(int t) {
    SplineShape ret = new SplineShape(MaxPlusPINVOKE.Object_AsSplineShape__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public SplineShape AsSplineShape() {
    SplineShape ret = new SplineShape(MaxPlusPINVOKE.Object_AsSplineShape__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The result is wrapped as a new owned Object, like every other conversion here.
  /// </summary>
  public Object ConvertToDerivedObject() {
    Object ret = new Object(MaxPlusPINVOKE.Object_ConvertToDerivedObject(swigCPtr), true);
    return ret;
  }
}
}
