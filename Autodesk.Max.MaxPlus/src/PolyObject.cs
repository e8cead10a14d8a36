/*
 * Exposes a native poly object, a GeomObject, to managed code for evaluation, hit testing and
 * display, point access, channel validity, UVW mapping, conversion and copying, and displacement
 * settings. Each public method forwards swigCPtr and its arguments to a MaxPlusPINVOKE entry
 * point, and class-type results come back as new wrappers constructed as owning. The mnmesh and
 * ClassID properties read through GetMesh and GetClassID. Lifetime follows the other wrappers: the
 * GeomObject base holds the upcast pointer, this class holds the typed one, and Dispose deletes
 * the native object only while the ownership flag is set.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class PolyObject : GeomObject {
  /// <summary>
  /// Typed pointer used as the receiver of instance calls; the HandleRef keeps this wrapper alive
  /// for the duration of each P/Invoke.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// PolyObject_SWIGUpcast yields the pointer the GeomObject base stores; cMemoryOwn true makes
  /// this wrapper responsible for deleting the native object.
  /// </summary>
  internal PolyObject(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.PolyObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null PolyObject to a zero handle so other wrappers can pass it without a null check.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(PolyObject obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PolyObject() {
    Dispose();
  }

  /// <summary>
  /// Runs under lock(this); the flag is cleared before delete_PolyObject so the delete cannot
  /// repeat, and base.Dispose runs even when the handle is already zero.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PolyObject(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
/// <summary>
/// Each read calls GetMesh, so two reads give two separate owning MNMesh wrappers, each disposed or
/// finalized on its own.
/// </summary>
public MNMesh mnmesh {
		get { return GetMesh();}
		}

/// <summary>
/// Like mnmesh, each read returns a new owning Class_ID from GetClassID.
/// </summary>
public Class_ID ClassID {
		get { return GetClassID();}
		}

/// <summary>
/// Casts through native code and wraps the result as owning; any native error is rethrown after
/// construction.
/// </summary>
public new static PolyObject _CastFrom(InterfaceServer b) {
    PolyObject ret = new PolyObject(MaxPlusPINVOKE.PolyObject__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetObjectDisplayRequirement() {
    return MaxPlusPINVOKE.PolyObject_GetObjectDisplayRequirement(swigCPtr);
  }

  /// <summary>
  /// All parameters go straight to native code: t, type, crossing and flags are plain ints, and the
  /// inode, p and vpt wrappers are passed by handle, so a null one arrives as a zero pointer.
  /// </summary>
  public int HitTest(int t, INode inode, int type, int crossing, int flags, IPoint2 p, ViewExp vpt) {
    int ret = MaxPlusPINVOKE.PolyObject_HitTest(swigCPtr, t, INode.getCPtr(inode), type, crossing, flags, IPoint2.getCPtr(p), ViewExp.getCPtr(vpt));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Display(int t, INode inode, ViewExp vpt, int flags) {
    int ret = MaxPlusPINVOKE.PolyObject_Display(swigCPtr, t, INode.getCPtr(inode), ViewExp.getCPtr(vpt), flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Evaluates at the given time and wraps the native ObjectState as owning; this call has no
  /// pending-exception check.
  /// </summary>
  public ObjectState Eval(int time) {
    return new ObjectState(MaxPlusPINVOKE.PolyObject_Eval(swigCPtr, time), true);
  }

  public Interval ObjectValidity(int t) {
    return new Interval(MaxPlusPINVOKE.PolyObject_ObjectValidity(swigCPtr, t), true);
  }

  public bool HasUVW() {
    return MaxPlusPINVOKE.PolyObject_HasUVW__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// The mapChannel overload calls its own entry point, and the parameterless one takes no channel
  /// argument.
  /// </summary>
  public bool HasUVW(int mapChannel) {
    return MaxPlusPINVOKE.PolyObject_HasUVW__SWIG_1(swigCPtr, mapChannel);
  }

  /// <summary>
  /// Returns the collapsed result as a plain Object wrapper that owns it.
  /// </summary>
  public global::Autodesk.Max.MaxPlus.Object CollapseObject() {
    return new global::Autodesk.Max.MaxPlus.Object(MaxPlusPINVOKE.PolyObject_CollapseObject(swigCPtr), true);
  }
  public Interval ChannelValidity(int t, int nchan) {
    return new Interval(MaxPlusPINVOKE.PolyObject_ChannelValidity(swigCPtr, t, nchan), true);
  }

  /// <summary>
  /// ChannelValidity, PartValidity and ObjectValidity each return a new owning Interval;
  /// SetChannelValidity and SetPartValidity pass the caller's Interval by handle.
  /// </summary>
  public Interval PartValidity(uint channels) {
    return new Interval(MaxPlusPINVOKE.PolyObject_PartValidity(swigCPtr, channels), true);
  }

  public void SetChannelValidity(int i, Interval v) {
    MaxPlusPINVOKE.PolyObject_SetChannelValidity(swigCPtr, i, Interval.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPartValidity(uint channels, Interval v) {
    MaxPlusPINVOKE.PolyObject_SetPartValidity(swigCPtr, channels, Interval.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// channels is a uint passed unchanged to native code, as in PartValidity, FreeChannels,
  /// MakeShallowCopy, ShallowCopy and NewAndCopyChannels.
  /// </summary>
  public void InvalidateChannels(uint channels) {
    MaxPlusPINVOKE.PolyObject_InvalidateChannels(swigCPtr, channels);
  }

  public Interval ConvertValidity(int t) {
    return new Interval(MaxPlusPINVOKE.PolyObject_ConvertValidity(swigCPtr, t), true);
  }

  public int IsDeformable() {
    return MaxPlusPINVOKE.PolyObject_IsDeformable(swigCPtr);
  }

  public int NumPoints() {
    return MaxPlusPINVOKE.PolyObject_NumPoints(swigCPtr);
  }

  /// <summary>
  /// Returns a new owning Point3 per call; i is forwarded without a range check against NumPoints.
  /// </summary>
  public Point3 GetPoint(int i) {
    return new Point3(MaxPlusPINVOKE.PolyObject_GetPoint(swigCPtr, i), true);
  }

  /// <summary>
  /// Writes a single point through native code and nothing more; PointsWereChanged is a separate
  /// call, and this method does not invoke it.
  /// </summary>
  public void SetPoint(int i, Point3 p) {
    MaxPlusPINVOKE.PolyObject_SetPoint(swigCPtr, i, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void PointsWereChanged() {
    MaxPlusPINVOKE.PolyObject_PointsWereChanged(swigCPtr);
  }

  public bool IsPointSelected(int i) {
    return MaxPlusPINVOKE.PolyObject_IsPointSelected(swigCPtr, i);
  }

  public float PointSelection(int i) {
    return MaxPlusPINVOKE.PolyObject_PointSelection(swigCPtr, i);
  }

  /// <summary>
  /// numFaces and numVerts are opaque int-pointer wrappers whose raw pointers go to native code;
  /// the int result is returned as is.
  /// </summary>
  public int PolygonCount(int t, SWIGTYPE_p_int numFaces, SWIGTYPE_p_int numVerts) {
    int ret = MaxPlusPINVOKE.PolyObject_PolygonCount(swigCPtr, t, SWIGTYPE_p_int.getCPtr(numFaces), SWIGTYPE_p_int.getCPtr(numVerts));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IsMappable() {
    return MaxPlusPINVOKE.PolyObject_IsMappable(swigCPtr);
  }

  public int NumMapChannels() {
    return MaxPlusPINVOKE.PolyObject_NumMapChannels(swigCPtr);
  }

  public int NumMapsUsed() {
    return MaxPlusPINVOKE.PolyObject_NumMapsUsed(swigCPtr);
  }

  public void ApplyUVWMap(int type, float utile, float vtile, float wtile, int uflip, int vflip, int wflip, int cap, Matrix3 tm, int channel) {
    MaxPlusPINVOKE.PolyObject_ApplyUVWMap__SWIG_0(swigCPtr, type, utile, vtile, wtile, uflip, vflip, wflip, cap, Matrix3.getCPtr(tm), channel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the overload above but without channel, which is left to the native side; the flip and
  /// cap flags are ints, not bools.
  /// </summary>
  public void ApplyUVWMap(int type, float utile, float vtile, float wtile, int uflip, int vflip, int wflip, int cap, Matrix3 tm) {
    MaxPlusPINVOKE.PolyObject_ApplyUVWMap__SWIG_1(swigCPtr, type, utile, vtile, wtile, uflip, vflip, wflip, cap, Matrix3.getCPtr(tm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three GetDeformBBox overloads drop useSel and then tm, each calling its own entry point;
  /// box is passed by handle, so the native call receives the caller's Box3.
  /// </summary>
  public void GetDeformBBox(int t, Box3 box, Matrix3 tm, int useSel) {
    MaxPlusPINVOKE.PolyObject_GetDeformBBox__SWIG_0(swigCPtr, t, Box3.getCPtr(box), Matrix3.getCPtr(tm), useSel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetDeformBBox(int t, Box3 box, Matrix3 tm) {
    MaxPlusPINVOKE.PolyObject_GetDeformBBox__SWIG_1(swigCPtr, t, Box3.getCPtr(box), Matrix3.getCPtr(tm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetDeformBBox(int t, Box3 box) {
    MaxPlusPINVOKE.PolyObject_GetDeformBBox__SWIG_2(swigCPtr, t, Box3.getCPtr(box));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int CanConvertToType(Class_ID obtype) {
    int ret = MaxPlusPINVOKE.PolyObject_CanConvertToType(swigCPtr, Class_ID.getCPtr(obtype));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the converted object as an owning Object wrapper; CanConvertToType exposes the native
  /// check as an int.
  /// </summary>
  public global::Autodesk.Max.MaxPlus.Object ConvertToType(int t, Class_ID obtype) {
    global::Autodesk.Max.MaxPlus.Object ret = new global::Autodesk.Max.MaxPlus.Object(MaxPlusPINVOKE.PolyObject_ConvertToType(swigCPtr, t, Class_ID.getCPtr(obtype)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void FreeChannels(uint chan) {
    MaxPlusPINVOKE.PolyObject_FreeChannels(swigCPtr, chan);
  }

  /// <summary>
  /// MakeShallowCopy returns a new owning Object, while ShallowCopy below works on this object with
  /// fromOb passed by handle.
  /// </summary>
  public global::Autodesk.Max.MaxPlus.Object MakeShallowCopy(uint channels) {
    return new global::Autodesk.Max.MaxPlus.Object(MaxPlusPINVOKE.PolyObject_MakeShallowCopy(swigCPtr, channels), true);
  }

  public void ShallowCopy(global::Autodesk.Max.MaxPlus.Object fromOb, uint channels) {
    MaxPlusPINVOKE.PolyObject_ShallowCopy(swigCPtr, global::Autodesk.Max.MaxPlus.Object.getCPtr(fromOb), channels);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void NewAndCopyChannels(uint channels) {
    MaxPlusPINVOKE.PolyObject_NewAndCopyChannels(swigCPtr, channels);
  }

  public uint GetSubselState() {
    return MaxPlusPINVOKE.PolyObject_GetSubselState(swigCPtr);
  }

  public void SetSubSelState(uint s) {
    MaxPlusPINVOKE.PolyObject_SetSubSelState(swigCPtr, s);
  }

  public bool CheckObjectIntegrity() {
    return MaxPlusPINVOKE.PolyObject_CheckObjectIntegrity(swigCPtr);
  }

  /// <summary>
  /// at is an opaque float-pointer wrapper and norm a Point3 handle, both passed to native code
  /// alongside the ray; the int result is returned unchanged.
  /// </summary>
  public int IntersectRay(int t, Ray ray, SWIGTYPE_p_float at, Point3 norm) {
    int ret = MaxPlusPINVOKE.PolyObject_IntersectRay(swigCPtr, t, Ray.getCPtr(ray), SWIGTYPE_p_float.getCPtr(at), Point3.getCPtr(norm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetWorldBoundBox(int t, INode inode, ViewExp vpt, Box3 box) {
    MaxPlusPINVOKE.PolyObject_GetWorldBoundBox(swigCPtr, t, INode.getCPtr(inode), ViewExp.getCPtr(vpt), Box3.getCPtr(box));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetLocalBoundBox(int t, INode inode, ViewExp vpt, Box3 box) {
    MaxPlusPINVOKE.PolyObject_GetLocalBoundBox(swigCPtr, t, INode.getCPtr(inode), ViewExp.getCPtr(vpt), Box3.getCPtr(box));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// view and needDelete are opaque pointer wrappers passed as raw pointers; the returned Mesh
  /// wrapper is constructed with ownership set.
  /// </summary>
  public Mesh GetRenderMesh(int t, INode inode, SWIGTYPE_p_View view, SWIGTYPE_p_int needDelete) {
    Mesh ret = new Mesh(MaxPlusPINVOKE.PolyObject_GetRenderMesh(swigCPtr, t, INode.getCPtr(inode), SWIGTYPE_p_View.getCPtr(view), SWIGTYPE_p_int.getCPtr(needDelete)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void TopologyChanged() {
    MaxPlusPINVOKE.PolyObject_TopologyChanged(swigCPtr);
  }

  public void CheckMesh(INode inode) {
    MaxPlusPINVOKE.PolyObject_CheckMesh(swigCPtr, INode.getCPtr(inode));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public MNMesh GetMesh() {
    return new MNMesh(MaxPlusPINVOKE.PolyObject_GetMesh(swigCPtr), true);
  }

  public Class_ID GetClassID() {
    return new Class_ID(MaxPlusPINVOKE.PolyObject_GetClassID(swigCPtr), true);
  }

  /// <summary>
  /// The name is written through the WStr handle s rather than returned; compare GetObjectName,
  /// which returns a managed string.
  /// </summary>
  public void GetClassName(WStr s, bool localized) {
    MaxPlusPINVOKE.PolyObject_GetClassName(swigCPtr, WStr.getCPtr(s), localized);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int IsKeyable() {
    return MaxPlusPINVOKE.PolyObject_IsKeyable(swigCPtr);
  }

  public int Update(int t) {
    return MaxPlusPINVOKE.PolyObject_Update(swigCPtr, t);
  }

  /// <summary>
  /// Marshal.PtrToStringUni copies the returned UTF-16 characters into a new managed string, and a
  /// null native pointer yields null.
  /// </summary>
  public string GetObjectName(bool localized) {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.PolyObject_GetObjectName(swigCPtr, localized));
  }

  public void RescaleWorldUnits(float f) {
    MaxPlusPINVOKE.PolyObject_RescaleWorldUnits(swigCPtr, f);
  }

  public bool CanDoDisplacementMapping() {
    return MaxPlusPINVOKE.PolyObject_CanDoDisplacementMapping(swigCPtr);
  }

  /// <summary>
  /// The displacement setters each forward one value; SetDisplacementParameters passes a TessApprox
  /// by handle and checks for a pending native exception.
  /// </summary>
  public void SetDisplacementApproxToPreset(int preset) {
    MaxPlusPINVOKE.PolyObject_SetDisplacementApproxToPreset(swigCPtr, preset);
  }

  public void SetDisplacementDisable(bool disable) {
    MaxPlusPINVOKE.PolyObject_SetDisplacementDisable(swigCPtr, disable);
  }

  public void SetDisplacementParameters(TessApprox arg0) {
    MaxPlusPINVOKE.PolyObject_SetDisplacementParameters(swigCPtr, TessApprox.getCPtr(arg0));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDisplacementSplit(bool split) {
    MaxPlusPINVOKE.PolyObject_SetDisplacementSplit(swigCPtr, split);
  }

  public void SetDisplacement(bool displace) {
    MaxPlusPINVOKE.PolyObject_SetDisplacement(swigCPtr, displace);
  }

  public bool GetDisplacementDisable() {
    return MaxPlusPINVOKE.PolyObject_GetDisplacementDisable(swigCPtr);
  }

  /// <summary>
  /// GetDisplacementParameters and DispParams call different entry points, and each wraps its
  /// result in a new owning TessApprox.
  /// </summary>
  public TessApprox GetDisplacementParameters() {
    return new TessApprox(MaxPlusPINVOKE.PolyObject_GetDisplacementParameters(swigCPtr), true);
  }

  public bool GetDisplacementSplit() {
    return MaxPlusPINVOKE.PolyObject_GetDisplacementSplit(swigCPtr);
  }

  public bool GetDisplacement() {
    return MaxPlusPINVOKE.PolyObject_GetDisplacement(swigCPtr);
  }

  public TessApprox DispParams() {
    return new TessApprox(MaxPlusPINVOKE.PolyObject_DispParams(swigCPtr), true);
  }

  public void ReduceDisplayCaches() {
    MaxPlusPINVOKE.PolyObject_ReduceDisplayCaches(swigCPtr);
  }

}

}
