/*
 * Wraps a native MNMesh so managed code can drive it. Most members pass swigCPtr and their
 * arguments to a matching MaxPlusPINVOKE entry point and return the native result either as it is
 * or inside a new wrapper. Object results become wrappers built with the ownership flag set to
 * true. The float-array accessors return non-owning wrappers or null, and the raw data accessors
 * return bare IntPtr values. Many calls that take wrapper-typed arguments pass them through
 * getCPtr and then rethrow any exception the native side left pending. The v, e and f properties
 * enumerate vertices, edges and faces lazily by index, and Dispose deletes the native mesh only
 * when this wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps two views of one native pointer: the base class receives the pointer converted by
/// MNMesh_SWIGUpcast, while swigCPtr keeps the unconverted pointer that every MNMesh-specific call
/// uses.
/// </summary>
public class MNMesh : global::Autodesk.Max.MaxPlus.BaseInterfaceServer {
  /// <summary>
  /// Handle passed as the first argument to every MaxPlusPINVOKE MNMesh call. As a HandleRef it
  /// keeps this wrapper reachable for the length of each native call. Dispose replaces it with a
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base constructor, and Dispose later reads the inherited swigCMemOwn
  /// flag to decide whether to delete the native mesh. The upcast pointer goes to the base, while
  /// the raw cPtr is stored here.
  /// </summary>
  internal MNMesh(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.MNMesh_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand an MNMesh to native calls. A null argument becomes a zero handle
  /// instead of throwing, so ShallowCopy(null, channels) reaches native code with a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(MNMesh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It routes
  /// through the same Dispose logic, so an owned native mesh is still deleted when the wrapper is
  /// collected.
  /// </summary>
  ~MNMesh() {
    Dispose();
  }

  /// <summary>
  /// Can be called more than once under a lock on this wrapper. A second call finds a zero handle
  /// and skips deletion, but it still suppresses finalization and calls base.Dispose again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Deletion happens only for an owning wrapper. Wrappers built with cMemoryOwn false just
        // drop their handle and leave the native mesh alone.
        if (swigCMemOwn) {
          // The flag is cleared before delete_MNMesh. If the delete throws, the handle stays
          // non-zero but no later Dispose or finalizer can delete the same native object a second
          // time.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MNMesh(swigCPtr);
        }
        // Reset for owning and non-owning wrappers alike, so any method called after Dispose
        // passes a zero handle rather than the old pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppresses finalization on every call, including the call made from the finalizer itself.
      GC.SuppressFinalize(this);
      // By this point swigCMemOwn is already false, because it is the inherited flag cleared
      // above, so base.Dispose sees a released wrapper.
      base.Dispose();
    }
  }


    /// <summary>
    /// Lazy iterator that reads VNum once, when enumeration starts, and fixes the loop bound from
    /// that value. With VNum 3 it yields V(0), V(1) and V(2); an empty mesh yields nothing. Each
    /// new foreach reads the count again, and each step builds a fresh owning MNVert.
    /// </summary>
    public System.Collections.Generic.IEnumerable<MNVert> v {
      get{
        int n = VNum();
        for (int i = 0; i < n; ++i)
          yield return this.V(i);
      }
    }

    /// <summary>
    /// Same pattern as v but for edges. ENum is read once at the first MoveNext, and each step
    /// calls E(i), which builds a new owning MNEdge wrapper.
    /// </summary>
    public System.Collections.Generic.IEnumerable<MNEdge> e {
      get{
        int n = ENum();
        for (int i = 0; i < n; ++i)
          yield return this.E(i);
      }
    }

    /// <summary>
    /// Face enumeration on the same pattern. FNum sets the bound once per enumeration, and F(i)
    /// supplies a new owning MNFace for each index from 0 to FNum minus one.
    /// </summary>
    public System.Collections.Generic.IEnumerable<MNFace> f {
      get{
        int n = FNum();
        for (int i = 0; i < n; ++i)
          yield return this.F(i);
      }
    }

    /// <summary>
    /// Read-only view over GetSelLevel with no caching, so every access makes a native call.
    /// </summary>
    public int selLevel {
      get{
        return GetSelLevel();
      }
    }

  /// <summary>
  /// Converts an InterfaceServer through the native cast and wraps the result with ownership true.
  /// The wrapper is built before the pending-exception check, so on a native failure the exception
  /// is thrown and the new wrapper is left to its finalizer.
  /// </summary>
  public static MNMesh _CastFrom(InterfaceServer b) {
    MNMesh ret = new MNMesh(MaxPlusPINVOKE.MNMesh__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native selection level as a plain int, with no mapping done on the managed side.
  /// </summary>
  public int GetSelLevel() {
    int ret = MaxPlusPINVOKE.MNMesh_GetSelLevel(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Vertex count that the v property uses as its loop bound; v passes indices 0 to VNum() - 1 to
  /// V.
  /// </summary>
  public int VNum() {
    int ret = MaxPlusPINVOKE.MNMesh_VNum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Wraps whatever pointer MNMesh__CreateWrapper returns for mesh_pointer. Ownership is set to
  /// true, so disposing the result calls delete_MNMesh on that pointer. No pending-exception check
  /// follows this call.
  /// </summary>
  public static MNMesh _CreateWrapper(IntPtr mesh_pointer) {
    MNMesh ret = new MNMesh(MaxPlusPINVOKE.MNMesh__CreateWrapper(mesh_pointer), true);
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning MNVert, so two calls with the same i give two distinct managed
  /// objects. The index is passed to native code with no range check here.
  /// </summary>
  public MNVert V(int i) {
    MNVert ret = new MNVert(MaxPlusPINVOKE.MNMesh_V(swigCPtr, i), true);
    return ret;
  }

  /// <summary>
  /// Returns a new owning Point3 wrapper around the native result for index i. Like V, it does no
  /// bounds check on the managed side.
  /// </summary>
  public Point3 P(int i) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MNMesh_P(swigCPtr, i), true);
    return ret;
  }

  /// <summary>
  /// Edge count; the e property uses it as its loop bound.
  /// </summary>
  public int ENum() {
    int ret = MaxPlusPINVOKE.MNMesh_ENum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Builds a fresh owning MNEdge for index i on every call.
  /// </summary>
  public MNEdge E(int i) {
    MNEdge ret = new MNEdge(MaxPlusPINVOKE.MNMesh_E(swigCPtr, i), true);
    return ret;
  }

  /// <summary>
  /// Face count; the f property uses it as its loop bound.
  /// </summary>
  public int FNum() {
    int ret = MaxPlusPINVOKE.MNMesh_FNum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Builds a fresh owning MNFace for index i on every call.
  /// </summary>
  public MNFace F(int i) {
    MNFace ret = new MNFace(MaxPlusPINVOKE.MNMesh_F(swigCPtr, i), true);
    return ret;
  }

  /// <summary>
  /// Plain int from native code, read again on every call.
  /// </summary>
  public int MNum() {
    int ret = MaxPlusPINVOKE.MNMesh_MNum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Plain int from native code, not cached by the wrapper.
  /// </summary>
  public int TriNum() {
    int ret = MaxPlusPINVOKE.MNMesh_TriNum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The channel number goes to native code unchanged, with no filtering of negative values here.
  /// The result is a new owning MNMap wrapper.
  /// </summary>
  public MNMap M(int mapChannel) {
    MNMap ret = new MNMap(MaxPlusPINVOKE.MNMesh_M(swigCPtr, mapChannel), true);
    return ret;
  }

  /// <summary>
  /// Passes the requested map count straight through and returns nothing, so success cannot be
  /// observed from the managed side.
  /// </summary>
  public void SetMapNum(int mpnum) {
    MaxPlusPINVOKE.MNMesh_SetMapNum(swigCPtr, mpnum);
  }

  /// <summary>
  /// Forwards the channel number only; no map object is returned.
  /// </summary>
  public void InitMap(int mapChannel) {
    MaxPlusPINVOKE.MNMesh_InitMap(swigCPtr, mapChannel);
  }

  /// <summary>
  /// Forwards the channel number only, with no check that the channel exists.
  /// </summary>
  public void ClearMap(int mapChannel) {
    MaxPlusPINVOKE.MNMesh_ClearMap(swigCPtr, mapChannel);
  }

  /// <summary>
  /// Takes a channel and an index within that channel, and returns a new owning Point3 built around
  /// the native result.
  /// </summary>
  public Point3 MV(int mapChannel, int i) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MNMesh_MV(swigCPtr, mapChannel, i), true);
    return ret;
  }

  /// <summary>
  /// Same channel-then-index order as MV; the result is a new owning MNMapFace wrapper.
  /// </summary>
  public MNMapFace MF(int mapChannel, int i) {
    MNMapFace ret = new MNMapFace(MaxPlusPINVOKE.MNMesh_MF(swigCPtr, mapChannel, i), true);
    return ret;
  }

  /// <summary>
  /// pt travels as a handle through Point3.getCPtr. After the call, any pending native exception is
  /// rethrown before the new owning Point3 is returned.
  /// </summary>
  public Point3 ExtrapolateMapValue(int face, int edge, Point3 pt, int mapChannel) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MNMesh_ExtrapolateMapValue(swigCPtr, face, edge, Point3.getCPtr(pt), mapChannel), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the map channel first and the edge second, the reverse of the face-then-edge order in
  /// ExtrapolateMapValue. It returns the native bool directly.
  /// </summary>
  public bool IsEdgeMapSeam(int mapChannel, int edge) {
    bool ret = MaxPlusPINVOKE.MNMesh_IsEdgeMapSeam(swigCPtr, mapChannel, edge);
    return ret;
  }

  /// <summary>
  /// Both IntList arguments are passed as native handles via getCPtr, not copied by this wrapper,
  /// and the pending-exception check runs afterward.
  /// </summary>
  public void FindEdgeListMapVerts(IntList lp, IntList mv, int mapChannel) {
    MaxPlusPINVOKE.MNMesh_FindEdgeListMapVerts(swigCPtr, IntList.getCPtr(lp), IntList.getCPtr(mv), mapChannel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Two-argument form that reaches its own native entry point. keep is an int, not a bool.
  /// </summary>
  public void setNumVData(int ct, int keep) {
    MaxPlusPINVOKE.MNMesh_setNumVData__SWIG_0(swigCPtr, ct, keep);
  }

  /// <summary>
  /// Calls a separate native entry point (the __SWIG_1 variant), so whatever stands in for keep is
  /// chosen on the native side, not here.
  /// </summary>
  public void setNumVData(int ct) {
    MaxPlusPINVOKE.MNMesh_setNumVData__SWIG_1(swigCPtr, ct);
  }

  /// <summary>
  /// Native int returned as it is.
  /// </summary>
  public int VDNum() {
    int ret = MaxPlusPINVOKE.MNMesh_VDNum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns an int rather than a bool; the value is passed back unchanged.
  /// </summary>
  public int vDataSupport(int vdChannel) {
    int ret = MaxPlusPINVOKE.MNMesh_vDataSupport(swigCPtr, vdChannel);
    return ret;
  }

  /// <summary>
  /// support is an int flag passed straight through.
  /// </summary>
  public void setVDataSupport(int vdChannel, int support) {
    MaxPlusPINVOKE.MNMesh_setVDataSupport__SWIG_0(swigCPtr, vdChannel, support);
  }

  /// <summary>
  /// One-argument variant with its own native entry point; no managed default for support is
  /// applied.
  /// </summary>
  public void setVDataSupport(int vdChannel) {
    MaxPlusPINVOKE.MNMesh_setVDataSupport__SWIG_1(swigCPtr, vdChannel);
  }

  /// <summary>
  /// Returns the raw native pointer with no wrapper and no zero check, so IntPtr.Zero comes back
  /// unchanged.
  /// </summary>
  public IntPtr vertexData(int vdChannel) {
    IntPtr ret = MaxPlusPINVOKE.MNMesh_vertexData(swigCPtr, vdChannel);
    return ret;
  }

  /// <summary>
  /// A zero pointer becomes null. Any other pointer gets a SWIGTYPE_p_float built with ownership
  /// false, so the wrapper does not claim the float data.
  /// </summary>
  public SWIGTYPE_p_float vertexFloat(int vdChannel) {
    IntPtr cPtr = MaxPlusPINVOKE.MNMesh_vertexFloat(swigCPtr, vdChannel);
    SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Forwards the channel to native code and returns nothing.
  /// </summary>
  public void freeVData(int vdChannel) {
    MaxPlusPINVOKE.MNMesh_freeVData(swigCPtr, vdChannel);
  }

  /// <summary>
  /// Takes no channel argument, unlike freeVData.
  /// </summary>
  public void freeAllVData() {
    MaxPlusPINVOKE.MNMesh_freeAllVData(swigCPtr);
  }

  /// <summary>
  /// Same null-or-non-owning pattern as vertexFloat: a zero pointer returns null, otherwise a
  /// wrapper with ownership false is returned.
  /// </summary>
  public SWIGTYPE_p_float getVertexWeights() {
    IntPtr cPtr = MaxPlusPINVOKE.MNMesh_getVertexWeights(swigCPtr);
    SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    return ret;
  }

  /// <summary>
  /// No return value; call getVertexWeights afterward to see whether a pointer is now available.
  /// </summary>
  public void SupportVertexWeights() {
    MaxPlusPINVOKE.MNMesh_SupportVertexWeights(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no managed-side state change.
  /// </summary>
  public void freeVertexWeights() {
    MaxPlusPINVOKE.MNMesh_freeVertexWeights(swigCPtr);
  }

  /// <summary>
  /// A zero native pointer yields null; a non-zero one yields a non-owning SWIGTYPE_p_float.
  /// </summary>
  public SWIGTYPE_p_float getVSelectionWeights() {
    IntPtr cPtr = MaxPlusPINVOKE.MNMesh_getVSelectionWeights(swigCPtr);
    SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Forwarded with no result.
  /// </summary>
  public void SupportVSelectionWeights() {
    MaxPlusPINVOKE.MNMesh_SupportVSelectionWeights(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no result.
  /// </summary>
  public void freeVSelectionWeights() {
    MaxPlusPINVOKE.MNMesh_freeVSelectionWeights(swigCPtr);
  }

  /// <summary>
  /// Edge counterpart of setNumVData(ct, keep), with keep passed as an int.
  /// </summary>
  public void setNumEData(int ct, int keep) {
    MaxPlusPINVOKE.MNMesh_setNumEData__SWIG_0(swigCPtr, ct, keep);
  }

  /// <summary>
  /// Separate native entry point; the missing keep value is supplied natively.
  /// </summary>
  public void setNumEData(int ct) {
    MaxPlusPINVOKE.MNMesh_setNumEData__SWIG_1(swigCPtr, ct);
  }

  /// <summary>
  /// Native int returned directly.
  /// </summary>
  public int EDNum() {
    int ret = MaxPlusPINVOKE.MNMesh_EDNum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Int result mirrors vDataSupport for edges.
  /// </summary>
  public int eDataSupport(int edChannel) {
    int ret = MaxPlusPINVOKE.MNMesh_eDataSupport(swigCPtr, edChannel);
    return ret;
  }

  /// <summary>
  /// support is passed as an int, not a bool.
  /// </summary>
  public void setEDataSupport(int edChannel, int support) {
    MaxPlusPINVOKE.MNMesh_setEDataSupport__SWIG_0(swigCPtr, edChannel, support);
  }

  /// <summary>
  /// One-argument variant reaching a distinct native function.
  /// </summary>
  public void setEDataSupport(int edChannel) {
    MaxPlusPINVOKE.MNMesh_setEDataSupport__SWIG_1(swigCPtr, edChannel);
  }

  /// <summary>
  /// Bare IntPtr from native code with no null-to-wrapper mapping.
  /// </summary>
  public IntPtr edgeData(int edChannel) {
    IntPtr ret = MaxPlusPINVOKE.MNMesh_edgeData(swigCPtr, edChannel);
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer, otherwise a non-owning float wrapper.
  /// </summary>
  public SWIGTYPE_p_float edgeFloat(int edChannel) {
    IntPtr cPtr = MaxPlusPINVOKE.MNMesh_edgeFloat(swigCPtr, edChannel);
    SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Forwards the edge-data channel only.
  /// </summary>
  public void freeEData(int edChannel) {
    MaxPlusPINVOKE.MNMesh_freeEData(swigCPtr, edChannel);
  }

  /// <summary>
  /// Forwarded with no arguments beyond the handle.
  /// </summary>
  public void freeAllEData() {
    MaxPlusPINVOKE.MNMesh_freeAllEData(swigCPtr);
  }

  /// <summary>
  /// Returns null when native code gives back a zero pointer; otherwise a wrapper built with
  /// ownership false.
  /// </summary>
  public SWIGTYPE_p_float getEdgeKnots() {
    IntPtr cPtr = MaxPlusPINVOKE.MNMesh_getEdgeKnots(swigCPtr);
    SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Forwarded with no return value.
  /// </summary>
  public void SupportEdgeKnots() {
    MaxPlusPINVOKE.MNMesh_SupportEdgeKnots(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no return value.
  /// </summary>
  public void freeEdgeKnots() {
    MaxPlusPINVOKE.MNMesh_freeEdgeKnots(swigCPtr);
  }

  /// <summary>
  /// Takes a vertex index, with no range check on the managed side.
  /// </summary>
  public void VClear(int vv) {
    MaxPlusPINVOKE.MNMesh_VClear(swigCPtr, vv);
  }

  /// <summary>
  /// Vertex index goes to native code unchanged.
  /// </summary>
  public void VInit(int vv) {
    MaxPlusPINVOKE.MNMesh_VInit(swigCPtr, vv);
  }

  /// <summary>
  /// Three-index form; the two-index overload below uses a different native entry point.
  /// </summary>
  public int VFaceIndex(int vv, int ff, int ee) {
    int ret = MaxPlusPINVOKE.MNMesh_VFaceIndex__SWIG_0(swigCPtr, vv, ff, ee);
    return ret;
  }

  /// <summary>
  /// Omits ee and relies on the native overload for that case.
  /// </summary>
  public int VFaceIndex(int vv, int ff) {
    int ret = MaxPlusPINVOKE.MNMesh_VFaceIndex__SWIG_1(swigCPtr, vv, ff);
    return ret;
  }

  /// <summary>
  /// Returns the native int as it is.
  /// </summary>
  public int VEdgeIndex(int vv, int ee) {
    int ret = MaxPlusPINVOKE.MNMesh_VEdgeIndex(swigCPtr, vv, ee);
    return ret;
  }

  /// <summary>
  /// Forwards a vertex and an edge index in that order.
  /// </summary>
  public void VDeleteEdge(int vv, int ee) {
    MaxPlusPINVOKE.MNMesh_VDeleteEdge(swigCPtr, vv, ee);
  }

  /// <summary>
  /// Forwards a vertex and a face index in that order.
  /// </summary>
  public void VDeleteFace(int vv, int ff) {
    MaxPlusPINVOKE.MNMesh_VDeleteFace(swigCPtr, vv, ff);
  }

  /// <summary>
  /// Arguments go to native code in the order vertex, oe, ne.
  /// </summary>
  public void VReplaceEdge(int vv, int oe, int ne) {
    MaxPlusPINVOKE.MNMesh_VReplaceEdge(swigCPtr, vv, oe, ne);
  }

  /// <summary>
  /// Arguments go to native code in the order vertex, of, nf.
  /// </summary>
  public void VReplaceFace(int vv, int of, int nf) {
    MaxPlusPINVOKE.MNMesh_VReplaceFace(swigCPtr, vv, of, nf);
  }

  /// <summary>
  /// Passes nv first and ov second, exactly as given.
  /// </summary>
  public void CopyVert(int nv, int ov) {
    MaxPlusPINVOKE.MNMesh_CopyVert(swigCPtr, nv, ov);
  }

  /// <summary>
  /// Forwarded; any output is produced by native code.
  /// </summary>
  public void MNVDebugPrint(int vv) {
    MaxPlusPINVOKE.MNMesh_MNVDebugPrint(swigCPtr, vv);
  }

  /// <summary>
  /// First of six NewTri overloads, each mapped to its own native entry point. None of them
  /// rethrows pending exceptions, and the int result is returned unchanged.
  /// </summary>
  public int NewTri(int a, int b, int c, uint smG, ushort mt) {
    int ret = MaxPlusPINVOKE.MNMesh_NewTri__SWIG_0(swigCPtr, a, b, c, smG, mt);
    return ret;
  }

  /// <summary>
  /// Drops mt; the native overload supplies whatever replaces it.
  /// </summary>
  public int NewTri(int a, int b, int c, uint smG) {
    int ret = MaxPlusPINVOKE.MNMesh_NewTri__SWIG_1(swigCPtr, a, b, c, smG);
    return ret;
  }

  /// <summary>
  /// Index-only form that omits both smG and mt.
  /// </summary>
  public int NewTri(int a, int b, int c) {
    int ret = MaxPlusPINVOKE.MNMesh_NewTri__SWIG_2(swigCPtr, a, b, c);
    return ret;
  }

  /// <summary>
  /// vv is an opaque native int pointer passed by handle. No length travels with it, so how many
  /// ints are read is decided entirely by native code.
  /// </summary>
  public int NewTri(SWIGTYPE_p_int vv, uint smG, ushort mt) {
    int ret = MaxPlusPINVOKE.MNMesh_NewTri__SWIG_3(swigCPtr, SWIGTYPE_p_int.getCPtr(vv), smG, mt);
    return ret;
  }

  /// <summary>
  /// Pointer form without mt.
  /// </summary>
  public int NewTri(SWIGTYPE_p_int vv, uint smG) {
    int ret = MaxPlusPINVOKE.MNMesh_NewTri__SWIG_4(swigCPtr, SWIGTYPE_p_int.getCPtr(vv), smG);
    return ret;
  }

  /// <summary>
  /// Pointer form with neither smG nor mt.
  /// </summary>
  public int NewTri(SWIGTYPE_p_int vv) {
    int ret = MaxPlusPINVOKE.MNMesh_NewTri__SWIG_5(swigCPtr, SWIGTYPE_p_int.getCPtr(vv));
    return ret;
  }

  /// <summary>
  /// Quad counterpart of NewTri, with four vertex indices plus smoothing and material values. The
  /// result comes back unchanged.
  /// </summary>
  public int NewQuad(int a, int b, int c, int d, uint smG, ushort mt) {
    int ret = MaxPlusPINVOKE.MNMesh_NewQuad__SWIG_0(swigCPtr, a, b, c, d, smG, mt);
    return ret;
  }

  /// <summary>
  /// Omits mt and calls a separate native entry point.
  /// </summary>
  public int NewQuad(int a, int b, int c, int d, uint smG) {
    int ret = MaxPlusPINVOKE.MNMesh_NewQuad__SWIG_1(swigCPtr, a, b, c, d, smG);
    return ret;
  }

  /// <summary>
  /// Four indices only.
  /// </summary>
  public int NewQuad(int a, int b, int c, int d) {
    int ret = MaxPlusPINVOKE.MNMesh_NewQuad__SWIG_2(swigCPtr, a, b, c, d);
    return ret;
  }

  /// <summary>
  /// vv is passed as a handle with no length, as in NewTri(vv, ...).
  /// </summary>
  public int NewQuad(SWIGTYPE_p_int vv, uint smG, ushort mt) {
    int ret = MaxPlusPINVOKE.MNMesh_NewQuad__SWIG_3(swigCPtr, SWIGTYPE_p_int.getCPtr(vv), smG, mt);
    return ret;
  }

  /// <summary>
  /// Pointer form without mt.
  /// </summary>
  public int NewQuad(SWIGTYPE_p_int vv, uint smG) {
    int ret = MaxPlusPINVOKE.MNMesh_NewQuad__SWIG_4(swigCPtr, SWIGTYPE_p_int.getCPtr(vv), smG);
    return ret;
  }

  /// <summary>
  /// Pointer form with only the vertex pointer.
  /// </summary>
  public int NewQuad(SWIGTYPE_p_int vv) {
    int ret = MaxPlusPINVOKE.MNMesh_NewQuad__SWIG_5(swigCPtr, SWIGTYPE_p_int.getCPtr(vv));
    return ret;
  }

  /// <summary>
  /// Fullest of five NewFace overloads. The shorter forms drop trailing arguments one at a time,
  /// from sel back to degg. All pointer arguments travel as handles, and none of these forms checks
  /// for pending exceptions.
  /// </summary>
  public int NewFace(int initFace, int degg, SWIGTYPE_p_int vv, SWIGTYPE_p_bool vis, SWIGTYPE_p_bool sel) {
    int ret = MaxPlusPINVOKE.MNMesh_NewFace__SWIG_0(swigCPtr, initFace, degg, SWIGTYPE_p_int.getCPtr(vv), SWIGTYPE_p_bool.getCPtr(vis), SWIGTYPE_p_bool.getCPtr(sel));
    return ret;
  }

  /// <summary>
  /// Omits sel.
  /// </summary>
  public int NewFace(int initFace, int degg, SWIGTYPE_p_int vv, SWIGTYPE_p_bool vis) {
    int ret = MaxPlusPINVOKE.MNMesh_NewFace__SWIG_1(swigCPtr, initFace, degg, SWIGTYPE_p_int.getCPtr(vv), SWIGTYPE_p_bool.getCPtr(vis));
    return ret;
  }

  /// <summary>
  /// Omits vis and sel.
  /// </summary>
  public int NewFace(int initFace, int degg, SWIGTYPE_p_int vv) {
    int ret = MaxPlusPINVOKE.MNMesh_NewFace__SWIG_2(swigCPtr, initFace, degg, SWIGTYPE_p_int.getCPtr(vv));
    return ret;
  }

  /// <summary>
  /// Passes only initFace and degg.
  /// </summary>
  public int NewFace(int initFace, int degg) {
    int ret = MaxPlusPINVOKE.MNMesh_NewFace__SWIG_3(swigCPtr, initFace, degg);
    return ret;
  }

  /// <summary>
  /// Passes only initFace.
  /// </summary>
  public int NewFace(int initFace) {
    int ret = MaxPlusPINVOKE.MNMesh_NewFace__SWIG_4(swigCPtr, initFace);
    return ret;
  }

  /// <summary>
  /// Unlike NewFace, checks for a pending exception after the native call, because
  /// triangulationType is a wrapper handle.
  /// </summary>
  public int CreateFace(int degg, SWIGTYPE_p_int vv, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    int ret = MaxPlusPINVOKE.MNMesh_CreateFace(swigCPtr, degg, SWIGTYPE_p_int.getCPtr(vv), SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native int returned as it is.
  /// </summary>
  public int AppendNewFaces(int nfnum) {
    int ret = MaxPlusPINVOKE.MNMesh_AppendNewFaces(swigCPtr, nfnum);
    return ret;
  }

  /// <summary>
  /// Forwards the requested face count with no managed-side validation.
  /// </summary>
  public void SetNumFaces(int nfnum) {
    MaxPlusPINVOKE.MNMesh_SetNumFaces(swigCPtr, nfnum);
  }

  /// <summary>
  /// Forwards two vertex indices, a face index and a position within that face.
  /// </summary>
  public int RegisterEdge(int v1, int v2, int f, int fpos) {
    int ret = MaxPlusPINVOKE.MNMesh_RegisterEdge(swigCPtr, v1, v2, f, fpos);
    return ret;
  }

  /// <summary>
  /// Forwards two vertex indices only.
  /// </summary>
  public int SimpleNewEdge(int v1, int v2) {
    int ret = MaxPlusPINVOKE.MNMesh_SimpleNewEdge(swigCPtr, v1, v2);
    return ret;
  }

  /// <summary>
  /// Same parameter list as RegisterEdge but a separate native function.
  /// </summary>
  public int NewEdge(int v1, int v2, int f, int fpos) {
    int ret = MaxPlusPINVOKE.MNMesh_NewEdge(swigCPtr, v1, v2, f, fpos);
    return ret;
  }

  /// <summary>
  /// Native int returned as it is.
  /// </summary>
  public int AppendNewEdges(int nenum) {
    int ret = MaxPlusPINVOKE.MNMesh_AppendNewEdges(swigCPtr, nenum);
    return ret;
  }

  /// <summary>
  /// Forwards the requested edge count.
  /// </summary>
  public void SetNumEdges(int nenum) {
    MaxPlusPINVOKE.MNMesh_SetNumEdges(swigCPtr, nenum);
  }

  /// <summary>
  /// p goes through Point3.getCPtr, and a pending exception is rethrown before the int is returned.
  /// </summary>
  public int NewVert(Point3 p) {
    int ret = MaxPlusPINVOKE.MNMesh_NewVert__SWIG_0(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds vid alongside the point, with the same exception check.
  /// </summary>
  public int NewVert(Point3 p, int vid) {
    int ret = MaxPlusPINVOKE.MNMesh_NewVert__SWIG_1(swigCPtr, Point3.getCPtr(p), vid);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no Point3 argument, and no exception check follows.
  /// </summary>
  public int NewVert(int vid) {
    int ret = MaxPlusPINVOKE.MNMesh_NewVert__SWIG_2(swigCPtr, vid);
    return ret;
  }

  /// <summary>
  /// Passes two vertex indices and a float proportion straight to native code, with no range check
  /// on prop here.
  /// </summary>
  public int NewVert(int v1, int v2, float prop) {
    int ret = MaxPlusPINVOKE.MNMesh_NewVert__SWIG_3(swigCPtr, v1, v2, prop);
    return ret;
  }

  /// <summary>
  /// Native int returned unchanged.
  /// </summary>
  public int AppendNewVerts(int nvnum) {
    int ret = MaxPlusPINVOKE.MNMesh_AppendNewVerts(swigCPtr, nvnum);
    return ret;
  }

  /// <summary>
  /// Forwards the requested vertex count.
  /// </summary>
  public void SetNumVerts(int nvnum) {
    MaxPlusPINVOKE.MNMesh_SetNumVerts(swigCPtr, nvnum);
  }

  /// <summary>
  /// ptMapVertArray is an opaque native table handle; no exception check follows.
  /// </summary>
  public int InsertSpur(int face, int vertIndex, SWIGTYPE_p_TabT_int_t ptMapVertArray) {
    int ret = MaxPlusPINVOKE.MNMesh_InsertSpur__SWIG_0(swigCPtr, face, vertIndex, SWIGTYPE_p_TabT_int_t.getCPtr(ptMapVertArray));
    return ret;
  }

  /// <summary>
  /// Form without the table argument, reaching its own native entry point.
  /// </summary>
  public int InsertSpur(int face, int vertIndex) {
    int ret = MaxPlusPINVOKE.MNMesh_InsertSpur__SWIG_1(swigCPtr, face, vertIndex);
    return ret;
  }

  /// <summary>
  /// Forwarded with no result to inspect.
  /// </summary>
  public void CollapseDeadVerts() {
    MaxPlusPINVOKE.MNMesh_CollapseDeadVerts(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no result to inspect.
  /// </summary>
  public void CollapseDeadEdges() {
    MaxPlusPINVOKE.MNMesh_CollapseDeadEdges(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no result to inspect.
  /// </summary>
  public void CollapseDeadFaces() {
    MaxPlusPINVOKE.MNMesh_CollapseDeadFaces(swigCPtr);
  }

  /// <summary>
  /// Single native call, distinct from calling the three Collapse methods above in sequence.
  /// </summary>
  public void CollapseDeadStructs() {
    MaxPlusPINVOKE.MNMesh_CollapseDeadStructs(swigCPtr);
  }

  /// <summary>
  /// Forwarded; the managed wrapper keeps its handle afterward.
  /// </summary>
  public void Clear() {
    MaxPlusPINVOKE.MNMesh_Clear(swigCPtr);
  }

  /// <summary>
  /// Distinct native call from Clear; the wrapper and its handle stay valid.
  /// </summary>
  public void ClearAndFree() {
    MaxPlusPINVOKE.MNMesh_ClearAndFree(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void freeVerts() {
    MaxPlusPINVOKE.MNMesh_freeVerts(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void freeEdges() {
    MaxPlusPINVOKE.MNMesh_freeEdges(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void freeFaces() {
    MaxPlusPINVOKE.MNMesh_freeFaces(swigCPtr);
  }

  /// <summary>
  /// Channel-specific counterpart of freeMaps.
  /// </summary>
  public void freeMap(int mapChannel) {
    MaxPlusPINVOKE.MNMesh_freeMap(swigCPtr, mapChannel);
  }

  /// <summary>
  /// Forwarded with no channel argument.
  /// </summary>
  public void freeMaps() {
    MaxPlusPINVOKE.MNMesh_freeMaps(swigCPtr);
  }

  /// <summary>
  /// Returns the native bool directly.
  /// </summary>
  public bool RemoveVertex(int vertex) {
    bool ret = MaxPlusPINVOKE.MNMesh_RemoveVertex(swigCPtr, vertex);
    return ret;
  }

  /// <summary>
  /// Returns the native bool directly.
  /// </summary>
  public bool RemoveSpur(int spur) {
    bool ret = MaxPlusPINVOKE.MNMesh_RemoveSpur(swigCPtr, spur);
    return ret;
  }

  /// <summary>
  /// Both masks are uint bit sets passed unchanged.
  /// </summary>
  public void DeleteFlaggedFaces(uint deathflags, uint nvCopyFlags) {
    MaxPlusPINVOKE.MNMesh_DeleteFlaggedFaces__SWIG_0(swigCPtr, deathflags, nvCopyFlags);
  }

  /// <summary>
  /// Omits nvCopyFlags and calls a separate native entry point.
  /// </summary>
  public void DeleteFlaggedFaces(uint deathflags) {
    MaxPlusPINVOKE.MNMesh_DeleteFlaggedFaces__SWIG_1(swigCPtr, deathflags);
  }

  /// <summary>
  /// No return value.
  /// </summary>
  public void RemoveEdge(int edge) {
    MaxPlusPINVOKE.MNMesh_RemoveEdge(swigCPtr, edge);
  }

  /// <summary>
  /// No parameters; native code decides which vertices qualify.
  /// </summary>
  public void EliminateCollinearVerts() {
    MaxPlusPINVOKE.MNMesh_EliminateCollinearVerts(swigCPtr);
  }

  /// <summary>
  /// thresh goes straight to native code, with no sign check here.
  /// </summary>
  public void EliminateCoincidentVerts(float thresh) {
    MaxPlusPINVOKE.MNMesh_EliminateCoincidentVerts__SWIG_0(swigCPtr, thresh);
  }

  /// <summary>
  /// Threshold-free overload with its own native entry point.
  /// </summary>
  public void EliminateCoincidentVerts() {
    MaxPlusPINVOKE.MNMesh_EliminateCoincidentVerts__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// fl is a uint bit mask passed unchanged.
  /// </summary>
  public void ClearVFlags(uint fl) {
    MaxPlusPINVOKE.MNMesh_ClearVFlags(swigCPtr, fl);
  }

  /// <summary>
  /// Edge counterpart, passing the mask unchanged.
  /// </summary>
  public void ClearEFlags(uint fl) {
    MaxPlusPINVOKE.MNMesh_ClearEFlags(swigCPtr, fl);
  }

  /// <summary>
  /// Face counterpart, passing the mask unchanged.
  /// </summary>
  public void ClearFFlags(uint fl) {
    MaxPlusPINVOKE.MNMesh_ClearFFlags(swigCPtr, fl);
  }

  /// <summary>
  /// Passes the face index, the flag to paint and the fence mask.
  /// </summary>
  public void PaintFaceFlag(int ff, uint fl, uint fenceflags) {
    MaxPlusPINVOKE.MNMesh_PaintFaceFlag__SWIG_0(swigCPtr, ff, fl, fenceflags);
  }

  /// <summary>
  /// Omits fenceflags and reaches a separate native function.
  /// </summary>
  public void PaintFaceFlag(int ff, uint fl) {
    MaxPlusPINVOKE.MNMesh_PaintFaceFlag__SWIG_1(swigCPtr, ff, fl);
  }

  /// <summary>
  /// The name is used as spelled. Selection levels and flag masks are passed as given, ampersand
  /// and set are plain bools, and the int result is returned as it is.
  /// </summary>
  public int PropegateComponentFlags(int slTo, uint flTo, int slFrom, uint flFrom, bool ampersand, bool set) {
    int ret = MaxPlusPINVOKE.MNMesh_PropegateComponentFlags__SWIG_0(swigCPtr, slTo, flTo, slFrom, flFrom, ampersand, set);
    return ret;
  }

  /// <summary>
  /// Omits set.
  /// </summary>
  public int PropegateComponentFlags(int slTo, uint flTo, int slFrom, uint flFrom, bool ampersand) {
    int ret = MaxPlusPINVOKE.MNMesh_PropegateComponentFlags__SWIG_1(swigCPtr, slTo, flTo, slFrom, flFrom, ampersand);
    return ret;
  }

  /// <summary>
  /// Omits ampersand and set.
  /// </summary>
  public int PropegateComponentFlags(int slTo, uint flTo, int slFrom, uint flFrom) {
    int ret = MaxPlusPINVOKE.MNMesh_PropegateComponentFlags__SWIG_2(swigCPtr, slTo, flTo, slFrom, flFrom);
    return ret;
  }

  /// <summary>
  /// vsel is passed by handle, followed by a pending-exception check.
  /// </summary>
  public void VertexSelect(BitArray vsel) {
    MaxPlusPINVOKE.MNMesh_VertexSelect(swigCPtr, BitArray.getCPtr(vsel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same handle-and-check pattern for edges.
  /// </summary>
  public void EdgeSelect(BitArray esel) {
    MaxPlusPINVOKE.MNMesh_EdgeSelect(swigCPtr, BitArray.getCPtr(esel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same handle-and-check pattern for faces.
  /// </summary>
  public void FaceSelect(BitArray fsel) {
    MaxPlusPINVOKE.MNMesh_FaceSelect(swigCPtr, BitArray.getCPtr(fsel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes vsel by handle. The pending-exception check runs before the bool is returned, so a
  /// failure surfaces as an exception rather than a value.
  /// </summary>
  public bool getVertexSel(BitArray vsel) {
    bool ret = MaxPlusPINVOKE.MNMesh_getVertexSel(swigCPtr, BitArray.getCPtr(vsel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge form of the same pattern.
  /// </summary>
  public bool getEdgeSel(BitArray esel) {
    bool ret = MaxPlusPINVOKE.MNMesh_getEdgeSel(swigCPtr, BitArray.getCPtr(esel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face form of the same pattern.
  /// </summary>
  public bool getFaceSel(BitArray fsel) {
    bool ret = MaxPlusPINVOKE.MNMesh_getFaceSel(swigCPtr, BitArray.getCPtr(fsel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// edgeSel is passed as a handle, so the caller's BitArray object is the one native code
  /// receives.
  /// </summary>
  public void SelectEdgeLoop(BitArray edgeSel) {
    MaxPlusPINVOKE.MNMesh_SelectEdgeLoop(swigCPtr, BitArray.getCPtr(edgeSel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same handle passing as SelectEdgeLoop.
  /// </summary>
  public void SelectEdgeRing(BitArray edgeSel) {
    MaxPlusPINVOKE.MNMesh_SelectEdgeRing(swigCPtr, BitArray.getCPtr(edgeSel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning BitArray; two calls never share a wrapper.
  /// </summary>
  public BitArray VertexTempSel(uint fmask, uint fset) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.MNMesh_VertexTempSel__SWIG_0(swigCPtr, fmask, fset), true);
    return ret;
  }

  /// <summary>
  /// Omits fset.
  /// </summary>
  public BitArray VertexTempSel(uint fmask) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.MNMesh_VertexTempSel__SWIG_1(swigCPtr, fmask), true);
    return ret;
  }

  /// <summary>
  /// No-mask form.
  /// </summary>
  public BitArray VertexTempSel() {
    BitArray ret = new BitArray(MaxPlusPINVOKE.MNMesh_VertexTempSel__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Passes vset by handle with the flags and mask, checks for pending exceptions, then returns the
  /// bool.
  /// </summary>
  public bool getVerticesByFlag(BitArray vset, uint flags, uint fmask) {
    bool ret = MaxPlusPINVOKE.MNMesh_getVerticesByFlag__SWIG_0(swigCPtr, BitArray.getCPtr(vset), flags, fmask);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits fmask.
  /// </summary>
  public bool getVerticesByFlag(BitArray vset, uint flags) {
    bool ret = MaxPlusPINVOKE.MNMesh_getVerticesByFlag__SWIG_1(swigCPtr, BitArray.getCPtr(vset), flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge form with the same flag and mask order.
  /// </summary>
  public bool getEdgesByFlag(BitArray eset, uint flags, uint fmask) {
    bool ret = MaxPlusPINVOKE.MNMesh_getEdgesByFlag__SWIG_0(swigCPtr, BitArray.getCPtr(eset), flags, fmask);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge form without fmask.
  /// </summary>
  public bool getEdgesByFlag(BitArray eset, uint flags) {
    bool ret = MaxPlusPINVOKE.MNMesh_getEdgesByFlag__SWIG_1(swigCPtr, BitArray.getCPtr(eset), flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face form with the same flag and mask order.
  /// </summary>
  public bool getFacesByFlag(BitArray fset, uint flags, uint fmask) {
    bool ret = MaxPlusPINVOKE.MNMesh_getFacesByFlag__SWIG_0(swigCPtr, BitArray.getCPtr(fset), flags, fmask);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face form without fmask.
  /// </summary>
  public bool getFacesByFlag(BitArray fset, uint flags) {
    bool ret = MaxPlusPINVOKE.MNMesh_getFacesByFlag__SWIG_1(swigCPtr, BitArray.getCPtr(fset), flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face index first, then the BitArray handle; the exception check follows.
  /// </summary>
  public void ElementFromFace(int ff, BitArray fset) {
    MaxPlusPINVOKE.MNMesh_ElementFromFace(swigCPtr, ff, BitArray.getCPtr(fset));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Edge index first, then the BitArray handle; the exception check follows.
  /// </summary>
  public void BorderFromEdge(int ee, BitArray eset) {
    MaxPlusPINVOKE.MNMesh_BorderFromEdge(swigCPtr, ee, BitArray.getCPtr(eset));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// vis is an int, not a bool.
  /// </summary>
  public void SetEdgeVis(int ee, int vis) {
    MaxPlusPINVOKE.MNMesh_SetEdgeVis__SWIG_0(swigCPtr, ee, vis);
  }

  /// <summary>
  /// Single-argument form that reaches a separate native entry point.
  /// </summary>
  public void SetEdgeVis(int ee) {
    MaxPlusPINVOKE.MNMesh_SetEdgeVis__SWIG_1(swigCPtr, ee);
  }

  /// <summary>
  /// sel is an int, not a bool.
  /// </summary>
  public void SetEdgeSel(int ee, int sel) {
    MaxPlusPINVOKE.MNMesh_SetEdgeSel__SWIG_0(swigCPtr, ee, sel);
  }

  /// <summary>
  /// Single-argument form with its own native entry point.
  /// </summary>
  public void SetEdgeSel(int ee) {
    MaxPlusPINVOKE.MNMesh_SetEdgeSel__SWIG_1(swigCPtr, ee);
  }

  /// <summary>
  /// f is a Mesh passed by handle, then the pending-exception check runs.
  /// </summary>
  public void SetFromTri(Mesh f) {
    MaxPlusPINVOKE.MNMesh_SetFromTri(swigCPtr, Mesh.getCPtr(f));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same Mesh handle pattern as SetFromTri, calling a different native function.
  /// </summary>
  public void AddTri(Mesh f) {
    MaxPlusPINVOKE.MNMesh_AddTri(swigCPtr, Mesh.getCPtr(f));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// tmesh is passed by handle, so the caller's Mesh object is the target handed to native code.
  /// </summary>
  public void OutToTri(Mesh tmesh) {
    MaxPlusPINVOKE.MNMesh_OutToTri(swigCPtr, Mesh.getCPtr(tmesh));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwarded with no arguments or result.
  /// </summary>
  public void FillInMesh() {
    MaxPlusPINVOKE.MNMesh_FillInMesh(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no arguments or result.
  /// </summary>
  public void FillInFaceEdges() {
    MaxPlusPINVOKE.MNMesh_FillInFaceEdges(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no arguments or result.
  /// </summary>
  public void FillInVertEdgesFaces() {
    MaxPlusPINVOKE.MNMesh_FillInVertEdgesFaces(swigCPtr);
  }

  /// <summary>
  /// flag is a uint mask, and the native bool is returned.
  /// </summary>
  public bool EliminateBadVerts(uint flag) {
    bool ret = MaxPlusPINVOKE.MNMesh_EliminateBadVerts__SWIG_0(swigCPtr, flag);
    return ret;
  }

  /// <summary>
  /// Mask-free overload.
  /// </summary>
  public bool EliminateBadVerts() {
    bool ret = MaxPlusPINVOKE.MNMesh_EliminateBadVerts__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Whole-mesh form; OrderVert below takes a single vertex index.
  /// </summary>
  public void OrderVerts() {
    MaxPlusPINVOKE.MNMesh_OrderVerts(swigCPtr);
  }

  /// <summary>
  /// Single vertex index forwarded.
  /// </summary>
  public void OrderVert(int vid) {
    MaxPlusPINVOKE.MNMesh_OrderVert(swigCPtr, vid);
  }

  /// <summary>
  /// Whole-mesh form; TriangulateFace takes one face.
  /// </summary>
  public void Triangulate() {
    MaxPlusPINVOKE.MNMesh_Triangulate(swigCPtr);
  }

  /// <summary>
  /// Face index forwarded with no range check.
  /// </summary>
  public void TriangulateFace(int ff) {
    MaxPlusPINVOKE.MNMesh_TriangulateFace(swigCPtr, ff);
  }

  /// <summary>
  /// bary is a FloatList passed by handle, followed by the exception check before the int is
  /// returned.
  /// </summary>
  public int DivideFace(int ff, FloatList bary) {
    int ret = MaxPlusPINVOKE.MNMesh_DivideFace(swigCPtr, ff, FloatList.getCPtr(bary));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same parameters as DivideFace but a separate native function.
  /// </summary>
  public int DivideFace_2015(int ff, FloatList bary) {
    int ret = MaxPlusPINVOKE.MNMesh_DivideFace_2015(swigCPtr, ff, FloatList.getCPtr(bary));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bbox is a Box3 handle passed in; nothing is returned.
  /// </summary>
  public void FaceBBox(int ff, Box3 bbox) {
    MaxPlusPINVOKE.MNMesh_FaceBBox(swigCPtr, ff, Box3.getCPtr(bbox));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes targonly as a bool alongside the Box3 handle.
  /// </summary>
  public void BBox(Box3 bbox, bool targonly) {
    MaxPlusPINVOKE.MNMesh_BBox__SWIG_0(swigCPtr, Box3.getCPtr(bbox), targonly);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits targonly.
  /// </summary>
  public void BBox(Box3 bbox) {
    MaxPlusPINVOKE.MNMesh_BBox__SWIG_1(swigCPtr, Box3.getCPtr(bbox));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning Box3. No pending-exception check follows, even though tm is a wrapper
  /// argument.
  /// </summary>
  public Box3 getBoundingBox(Matrix3 tm, bool targonly) {
    Box3 ret = new Box3(MaxPlusPINVOKE.MNMesh_getBoundingBox__SWIG_0(swigCPtr, Matrix3.getCPtr(tm), targonly), true);
    return ret;
  }

  /// <summary>
  /// Omits targonly.
  /// </summary>
  public Box3 getBoundingBox(Matrix3 tm) {
    Box3 ret = new Box3(MaxPlusPINVOKE.MNMesh_getBoundingBox__SWIG_1(swigCPtr, Matrix3.getCPtr(tm)), true);
    return ret;
  }

  /// <summary>
  /// No transform or flag.
  /// </summary>
  public Box3 getBoundingBox() {
    Box3 ret = new Box3(MaxPlusPINVOKE.MNMesh_getBoundingBox__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The parameter selLevel hides the selLevel property inside this method, so the argument value,
  /// not GetSelLevel(), is what native code receives.
  /// </summary>
  public int TargetVertsBySelection(int selLevel) {
    int ret = MaxPlusPINVOKE.MNMesh_TargetVertsBySelection(swigCPtr, selLevel);
    return ret;
  }

  /// <summary>
  /// The parameter hides the property of the same name here as well.
  /// </summary>
  public int TargetEdgesBySelection(int selLevel) {
    int ret = MaxPlusPINVOKE.MNMesh_TargetEdgesBySelection(swigCPtr, selLevel);
    return ret;
  }

  /// <summary>
  /// The parameter hides the property of the same name here as well.
  /// </summary>
  public int TargetFacesBySelection(int selLevel) {
    int ret = MaxPlusPINVOKE.MNMesh_TargetFacesBySelection(swigCPtr, selLevel);
    return ret;
  }

  /// <summary>
  /// sharpval is passed unchanged.
  /// </summary>
  public void DetargetVertsBySharpness(float sharpval) {
    MaxPlusPINVOKE.MNMesh_DetargetVertsBySharpness(swigCPtr, sharpval);
  }

  /// <summary>
  /// ctr is a Point3 handle; the exception check follows.
  /// </summary>
  public void ComputeCenters(Point3 ctr, bool targonly) {
    MaxPlusPINVOKE.MNMesh_ComputeCenters__SWIG_0(swigCPtr, Point3.getCPtr(ctr), targonly);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits targonly.
  /// </summary>
  public void ComputeCenters(Point3 ctr) {
    MaxPlusPINVOKE.MNMesh_ComputeCenters__SWIG_1(swigCPtr, Point3.getCPtr(ctr));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Face index plus a Point3 handle, then the exception check.
  /// </summary>
  public void ComputeCenter(int ff, Point3 ctr) {
    MaxPlusPINVOKE.MNMesh_ComputeCenter(swigCPtr, ff, Point3.getCPtr(ctr));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// triangulationType is a wrapper handle, so an exception check follows.
  /// </summary>
  public void RetriangulateFace(int ff, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    MaxPlusPINVOKE.MNMesh_RetriangulateFace__SWIG_0(swigCPtr, ff, SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload skips the exception check because it passes no wrapper argument.
  /// </summary>
  public void RetriangulateFace(int ff) {
    MaxPlusPINVOKE.MNMesh_RetriangulateFace__SWIG_1(swigCPtr, ff);
  }

  /// <summary>
  /// diag is an opaque int pointer with no length attached.
  /// </summary>
  public void FindDiagonals(int ff, SWIGTYPE_p_int diag) {
    MaxPlusPINVOKE.MNMesh_FindDiagonals__SWIG_0(swigCPtr, ff, SWIGTYPE_p_int.getCPtr(diag));
  }

  /// <summary>
  /// Takes a degree and a vertex pointer instead of a face index.
  /// </summary>
  public void FindDiagonals(int deg, SWIGTYPE_p_int vv, SWIGTYPE_p_int diag) {
    MaxPlusPINVOKE.MNMesh_FindDiagonals__SWIG_1(swigCPtr, deg, SWIGTYPE_p_int.getCPtr(vv), SWIGTYPE_p_int.getCPtr(diag));
  }

  /// <summary>
  /// Face index plus an int pointer handle.
  /// </summary>
  public void BestConvexDiagonals(int ff, SWIGTYPE_p_int diag) {
    MaxPlusPINVOKE.MNMesh_BestConvexDiagonals__SWIG_0(swigCPtr, ff, SWIGTYPE_p_int.getCPtr(diag));
  }

  /// <summary>
  /// Face-index-only form.
  /// </summary>
  public void BestConvexDiagonals(int ff) {
    MaxPlusPINVOKE.MNMesh_BestConvexDiagonals__SWIG_1(swigCPtr, ff);
  }

  /// <summary>
  /// Degree and vertex-pointer form.
  /// </summary>
  public void BestConvexDiagonals(int deg, SWIGTYPE_p_int vv, SWIGTYPE_p_int diag) {
    MaxPlusPINVOKE.MNMesh_BestConvexDiagonals__SWIG_2(swigCPtr, deg, SWIGTYPE_p_int.getCPtr(vv), SWIGTYPE_p_int.getCPtr(diag));
  }

  /// <summary>
  /// Passes the face and two diagonal endpoints, and returns the native bool.
  /// </summary>
  public bool SetDiagonal(int ff, int d1, int d2) {
    bool ret = MaxPlusPINVOKE.MNMesh_SetDiagonal(swigCPtr, ff, d1, d2);
    return ret;
  }

  /// <summary>
  /// elimCollin is an int, not a bool.
  /// </summary>
  public void MakePolyMesh(int maxdeg, int elimCollin) {
    MaxPlusPINVOKE.MNMesh_MakePolyMesh__SWIG_0(swigCPtr, maxdeg, elimCollin);
  }

  /// <summary>
  /// Omits elimCollin.
  /// </summary>
  public void MakePolyMesh(int maxdeg) {
    MaxPlusPINVOKE.MNMesh_MakePolyMesh__SWIG_1(swigCPtr, maxdeg);
  }

  /// <summary>
  /// No-argument form with its own native entry point.
  /// </summary>
  public void MakePolyMesh() {
    MaxPlusPINVOKE.MNMesh_MakePolyMesh__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// maxdeg passed unchanged.
  /// </summary>
  public void MakeConvexPolyMesh(int maxdeg) {
    MaxPlusPINVOKE.MNMesh_MakeConvexPolyMesh__SWIG_0(swigCPtr, maxdeg);
  }

  /// <summary>
  /// No-argument form.
  /// </summary>
  public void MakeConvexPolyMesh() {
    MaxPlusPINVOKE.MNMesh_MakeConvexPolyMesh__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Returns the native int directly.
  /// </summary>
  public int FindEdgeFromVertToVert(int vrt1, int vrt2) {
    int ret = MaxPlusPINVOKE.MNMesh_FindEdgeFromVertToVert(swigCPtr, vrt1, vrt2);
    return ret;
  }

  /// <summary>
  /// tm is a Matrix3 handle, and the exception check follows.
  /// </summary>
  public void GetVertexSpace(int vrt, Matrix3 tm) {
    MaxPlusPINVOKE.MNMesh_GetVertexSpace(swigCPtr, vrt, Matrix3.getCPtr(tm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning Point3.
  /// </summary>
  public Point3 GetVertexNormal(int vrt) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MNMesh_GetVertexNormal(swigCPtr, vrt), true);
    return ret;
  }

  /// <summary>
  /// The one-int overload takes an edge index. The two-int overload further down takes vrt1 and
  /// vrt2, and C# picks between them by argument count.
  /// </summary>
  public Point3 GetEdgeNormal(int ed) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MNMesh_GetEdgeNormal__SWIG_0(swigCPtr, ed), true);
    return ret;
  }

  /// <summary>
  /// nrmlz is passed as a bool; the result is a new owning Point3.
  /// </summary>
  public Point3 GetFaceNormal(int fc, bool nrmlz) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MNMesh_GetFaceNormal__SWIG_0(swigCPtr, fc, nrmlz), true);
    return ret;
  }

  /// <summary>
  /// Omits nrmlz.
  /// </summary>
  public Point3 GetFaceNormal(int fc) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MNMesh_GetFaceNormal__SWIG_1(swigCPtr, fc), true);
    return ret;
  }

  /// <summary>
  /// Two-index GetEdgeNormal, which reaches a different native function from GetEdgeNormal(ed).
  /// </summary>
  public Point3 GetEdgeNormal(int vrt1, int vrt2) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MNMesh_GetEdgeNormal__SWIG_1(swigCPtr, vrt1, vrt2), true);
    return ret;
  }

  /// <summary>
  /// Returns a float from native code.
  /// </summary>
  public float EdgeAngle(int ed) {
    float ret = MaxPlusPINVOKE.MNMesh_EdgeAngle(swigCPtr, ed);
    return ret;
  }

  /// <summary>
  /// Face index forwarded.
  /// </summary>
  public void FlipNormal(int faceIndex) {
    MaxPlusPINVOKE.MNMesh_FlipNormal(swigCPtr, faceIndex);
  }

  /// <summary>
  /// illum is an int passed unchanged.
  /// </summary>
  public void checkNormals(int illum) {
    MaxPlusPINVOKE.MNMesh_checkNormals(swigCPtr, illum);
  }

  /// <summary>
  /// Forwarded with no result.
  /// </summary>
  public void buildNormals() {
    MaxPlusPINVOKE.MNMesh_buildNormals(swigCPtr);
  }

  /// <summary>
  /// Separate native call from buildNormals.
  /// </summary>
  public void buildRenderNormals() {
    MaxPlusPINVOKE.MNMesh_buildRenderNormals(swigCPtr);
  }

  /// <summary>
  /// flag is a uint mask, and the native bool is returned.
  /// </summary>
  public bool FlipElementNormals(uint flag) {
    bool ret = MaxPlusPINVOKE.MNMesh_FlipElementNormals__SWIG_0(swigCPtr, flag);
    return ret;
  }

  /// <summary>
  /// Mask-free form.
  /// </summary>
  public bool FlipElementNormals() {
    bool ret = MaxPlusPINVOKE.MNMesh_FlipElementNormals__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Single-mask form; no overload without the mask exists here.
  /// </summary>
  public bool FlipFaceNormals(uint faceFlag) {
    bool ret = MaxPlusPINVOKE.MNMesh_FlipFaceNormals(swigCPtr, faceFlag);
    return ret;
  }

  /// <summary>
  /// Fullest of four Resmooth overloads, each with its own native entry point.
  /// </summary>
  public void Resmooth(bool smooth, bool targonly, uint targmask) {
    MaxPlusPINVOKE.MNMesh_Resmooth__SWIG_0(swigCPtr, smooth, targonly, targmask);
  }

  /// <summary>
  /// Omits targmask.
  /// </summary>
  public void Resmooth(bool smooth, bool targonly) {
    MaxPlusPINVOKE.MNMesh_Resmooth__SWIG_1(swigCPtr, smooth, targonly);
  }

  /// <summary>
  /// Only the smooth flag.
  /// </summary>
  public void Resmooth(bool smooth) {
    MaxPlusPINVOKE.MNMesh_Resmooth__SWIG_2(swigCPtr, smooth);
  }

  /// <summary>
  /// No arguments.
  /// </summary>
  public void Resmooth() {
    MaxPlusPINVOKE.MNMesh_Resmooth__SWIG_3(swigCPtr);
  }

  /// <summary>
  /// Returns a uint bit set from native code.
  /// </summary>
  public uint CommonSmoothing(bool targonly) {
    uint ret = MaxPlusPINVOKE.MNMesh_CommonSmoothing__SWIG_0(swigCPtr, targonly);
    return ret;
  }

  /// <summary>
  /// Form without targonly.
  /// </summary>
  public uint CommonSmoothing() {
    uint ret = MaxPlusPINVOKE.MNMesh_CommonSmoothing__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a uint from native code.
  /// </summary>
  public uint GetNewSmGroup(bool targonly) {
    uint ret = MaxPlusPINVOKE.MNMesh_GetNewSmGroup__SWIG_0(swigCPtr, targonly);
    return ret;
  }

  /// <summary>
  /// Form without targonly.
  /// </summary>
  public uint GetNewSmGroup() {
    uint ret = MaxPlusPINVOKE.MNMesh_GetNewSmGroup__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a ushort, the same type NewTri and NewQuad take as mt.
  /// </summary>
  public ushort GetNewMtlID(bool targonly) {
    ushort ret = MaxPlusPINVOKE.MNMesh_GetNewMtlID__SWIG_0(swigCPtr, targonly);
    return ret;
  }

  /// <summary>
  /// Form without targonly.
  /// </summary>
  public ushort GetNewMtlID() {
    ushort ret = MaxPlusPINVOKE.MNMesh_GetNewMtlID__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// uint result, with targonly passed as a bool.
  /// </summary>
  public uint GetOldSmGroup(bool targonly) {
    uint ret = MaxPlusPINVOKE.MNMesh_GetOldSmGroup__SWIG_0(swigCPtr, targonly);
    return ret;
  }

  /// <summary>
  /// Form without targonly.
  /// </summary>
  public uint GetOldSmGroup() {
    uint ret = MaxPlusPINVOKE.MNMesh_GetOldSmGroup__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// uint result.
  /// </summary>
  public uint GetAllSmGroups(bool targonly) {
    uint ret = MaxPlusPINVOKE.MNMesh_GetAllSmGroups__SWIG_0(swigCPtr, targonly);
    return ret;
  }

  /// <summary>
  /// Form without targonly.
  /// </summary>
  public uint GetAllSmGroups() {
    uint ret = MaxPlusPINVOKE.MNMesh_GetAllSmGroups__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Face index and a uint mask in, uint out.
  /// </summary>
  public uint FindReplacementSmGroup(int ff, uint os) {
    uint ret = MaxPlusPINVOKE.MNMesh_FindReplacementSmGroup(swigCPtr, ff, os);
    return ret;
  }

  /// <summary>
  /// Face index, then the os and ns masks, in that order.
  /// </summary>
  public void PaintNewSmGroup(int ff, uint os, uint ns) {
    MaxPlusPINVOKE.MNMesh_PaintNewSmGroup(swigCPtr, ff, os, ns);
  }

  /// <summary>
  /// Two vertex indices in, native bool out.
  /// </summary>
  public bool SeparateSmGroups(int v1, int v2) {
    bool ret = MaxPlusPINVOKE.MNMesh_SeparateSmGroups(swigCPtr, v1, v2);
    return ret;
  }

  /// <summary>
  /// useSel and preventIndirectSmoothing are ints, not bools; angle is passed as a float unchanged.
  /// </summary>
  public void AutoSmooth(float angle, int useSel, int preventIndirectSmoothing) {
    MaxPlusPINVOKE.MNMesh_AutoSmooth(swigCPtr, angle, useSel, preventIndirectSmoothing);
  }

  /// <summary>
  /// Face index and exclusion mask in, uint out.
  /// </summary>
  public uint FindAvailableSmoothingGroups(int faceIndex, uint excludeSmoothing) {
    uint ret = MaxPlusPINVOKE.MNMesh_FindAvailableSmoothingGroups__SWIG_0(swigCPtr, faceIndex, excludeSmoothing);
    return ret;
  }

  /// <summary>
  /// Omits excludeSmoothing.
  /// </summary>
  public uint FindAvailableSmoothingGroups(int faceIndex) {
    uint ret = MaxPlusPINVOKE.MNMesh_FindAvailableSmoothingGroups__SWIG_1(swigCPtr, faceIndex);
    return ret;
  }

  /// <summary>
  /// faceList is an opaque table handle, and the exception check follows.
  /// </summary>
  public uint FindAvailableSmoothingGroupFromFaceList(SWIGTYPE_p_IntTab faceList, uint excludeSmoothing) {
    uint ret = MaxPlusPINVOKE.MNMesh_FindAvailableSmoothingGroupFromFaceList__SWIG_0(swigCPtr, SWIGTYPE_p_IntTab.getCPtr(faceList), excludeSmoothing);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits excludeSmoothing; the exception check is kept.
  /// </summary>
  public uint FindAvailableSmoothingGroupFromFaceList(SWIGTYPE_p_IntTab faceList) {
    uint ret = MaxPlusPINVOKE.MNMesh_FindAvailableSmoothingGroupFromFaceList__SWIG_1(swigCPtr, SWIGTYPE_p_IntTab.getCPtr(faceList));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// optimizeFaces is passed by handle, then the exception check runs before the bool is returned.
  /// </summary>
  public bool OptimizeSmoothingGroups(BitArray optimizeFaces) {
    bool ret = MaxPlusPINVOKE.MNMesh_OptimizeSmoothingGroups(swigCPtr, BitArray.getCPtr(optimizeFaces));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void FenceMaterials() {
    MaxPlusPINVOKE.MNMesh_FenceMaterials(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void FenceSmGroups() {
    MaxPlusPINVOKE.MNMesh_FenceSmGroups(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void FenceFaceSel() {
    MaxPlusPINVOKE.MNMesh_FenceFaceSel(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void FenceOneSidedEdges() {
    MaxPlusPINVOKE.MNMesh_FenceOneSidedEdges(swigCPtr);
  }

  /// <summary>
  /// thresh and makevis are passed unchanged.
  /// </summary>
  public void FenceNonPlanarEdges(float thresh, bool makevis) {
    MaxPlusPINVOKE.MNMesh_FenceNonPlanarEdges__SWIG_0(swigCPtr, thresh, makevis);
  }

  /// <summary>
  /// Omits makevis.
  /// </summary>
  public void FenceNonPlanarEdges(float thresh) {
    MaxPlusPINVOKE.MNMesh_FenceNonPlanarEdges__SWIG_1(swigCPtr, thresh);
  }

  /// <summary>
  /// No-argument form.
  /// </summary>
  public void FenceNonPlanarEdges() {
    MaxPlusPINVOKE.MNMesh_FenceNonPlanarEdges__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// The no-argument overload reaches __SWIG_0, while the channel form reaches __SWIG_1.
  /// </summary>
  public void SetMapSeamFlags() {
    MaxPlusPINVOKE.MNMesh_SetMapSeamFlags__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// Channel-specific form.
  /// </summary>
  public void SetMapSeamFlags(int mapChannel) {
    MaxPlusPINVOKE.MNMesh_SetMapSeamFlags__SWIG_1(swigCPtr, mapChannel);
  }

  /// <summary>
  /// bary and tri are opaque pointer handles, while pt is a Point3. The exception check runs before
  /// the int is returned.
  /// </summary>
  public int FindFacePointTri(int ff, Point3 pt, SWIGTYPE_p_double bary, SWIGTYPE_p_int tri) {
    int ret = MaxPlusPINVOKE.MNMesh_FindFacePointTri(swigCPtr, ff, Point3.getCPtr(pt), SWIGTYPE_p_double.getCPtr(bary), SWIGTYPE_p_int.getCPtr(tri));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning Point3 after the exception check.
  /// </summary>
  public Point3 FindFacePointMapValue(int ff, Point3 pt, int mapChannel) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MNMesh_FindFacePointMapValue(swigCPtr, ff, Point3.getCPtr(pt), mapChannel), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// brd is an opaque border handle, passed with the selection level and target flag.
  /// </summary>
  public void GetBorder(SWIGTYPE_p_MNMeshBorder brd, int selLevel, uint targetFlag) {
    MaxPlusPINVOKE.MNMesh_GetBorder__SWIG_0(swigCPtr, SWIGTYPE_p_MNMeshBorder.getCPtr(brd), selLevel, targetFlag);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits targetFlag.
  /// </summary>
  public void GetBorder(SWIGTYPE_p_MNMeshBorder brd, int selLevel) {
    MaxPlusPINVOKE.MNMesh_GetBorder__SWIG_1(swigCPtr, SWIGTYPE_p_MNMeshBorder.getCPtr(brd), selLevel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the border handle only.
  /// </summary>
  public void GetBorder(SWIGTYPE_p_MNMeshBorder brd) {
    MaxPlusPINVOKE.MNMesh_GetBorder__SWIG_2(swigCPtr, SWIGTYPE_p_MNMeshBorder.getCPtr(brd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwarded with no result.
  /// </summary>
  public void FindOpenRegions() {
    MaxPlusPINVOKE.MNMesh_FindOpenRegions(swigCPtr);
  }

  /// <summary>
  /// Returns the native int unchanged.
  /// </summary>
  public int CheckForDoubledMappingVerts() {
    int ret = MaxPlusPINVOKE.MNMesh_CheckForDoubledMappingVerts(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Forwarded with no result.
  /// </summary>
  public void EliminateDoubledMappingVerts() {
    MaxPlusPINVOKE.MNMesh_EliminateDoubledMappingVerts(swigCPtr);
  }

  /// <summary>
  /// All-channel form.
  /// </summary>
  public void EliminateIsoMapVerts() {
    MaxPlusPINVOKE.MNMesh_EliminateIsoMapVerts__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// Channel-specific form.
  /// </summary>
  public void EliminateIsoMapVerts(int mapChannel) {
    MaxPlusPINVOKE.MNMesh_EliminateIsoMapVerts__SWIG_1(swigCPtr, mapChannel);
  }

  /// <summary>
  /// triprint passed as a bool.
  /// </summary>
  public void MNDebugPrint(bool triprint) {
    MaxPlusPINVOKE.MNMesh_MNDebugPrint__SWIG_0(swigCPtr, triprint);
  }

  public void MNDebugPrint() {
    MaxPlusPINVOKE.MNMesh_MNDebugPrint__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Vertex index and triprint forwarded.
  /// </summary>
  public void MNDebugPrintVertexNeighborhood(int vv, bool triprint) {
    MaxPlusPINVOKE.MNMesh_MNDebugPrintVertexNeighborhood__SWIG_0(swigCPtr, vv, triprint);
  }

  /// <summary>
  /// Omits triprint.
  /// </summary>
  public void MNDebugPrintVertexNeighborhood(int vv) {
    MaxPlusPINVOKE.MNMesh_MNDebugPrintVertexNeighborhood__SWIG_1(swigCPtr, vv);
  }

  /// <summary>
  /// Returns the native bool directly.
  /// </summary>
  public bool CheckAllData() {
    bool ret = MaxPlusPINVOKE.MNMesh_CheckAllData(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Fullest of five SplitTriEdge overloads, which drop neSel, neVis, thresh and prop in turn. The
  /// int result is returned unchanged.
  /// </summary>
  public int SplitTriEdge(int ee, float prop, float thresh, bool neVis, bool neSel) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitTriEdge__SWIG_0(swigCPtr, ee, prop, thresh, neVis, neSel);
    return ret;
  }

  /// <summary>
  /// Omits neSel.
  /// </summary>
  public int SplitTriEdge(int ee, float prop, float thresh, bool neVis) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitTriEdge__SWIG_1(swigCPtr, ee, prop, thresh, neVis);
    return ret;
  }

  /// <summary>
  /// Omits neVis and neSel.
  /// </summary>
  public int SplitTriEdge(int ee, float prop, float thresh) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitTriEdge__SWIG_2(swigCPtr, ee, prop, thresh);
    return ret;
  }

  /// <summary>
  /// Only the edge and proportion.
  /// </summary>
  public int SplitTriEdge(int ee, float prop) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitTriEdge__SWIG_3(swigCPtr, ee, prop);
    return ret;
  }

  /// <summary>
  /// Edge index only.
  /// </summary>
  public int SplitTriEdge(int ee) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitTriEdge__SWIG_4(swigCPtr, ee);
    return ret;
  }

  /// <summary>
  /// bary is an opaque double pointer, and no exception check follows in any SplitTriFace form.
  /// </summary>
  public int SplitTriFace(int ff, SWIGTYPE_p_double bary, float thresh, bool neVis, bool neSel) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitTriFace__SWIG_0(swigCPtr, ff, SWIGTYPE_p_double.getCPtr(bary), thresh, neVis, neSel);
    return ret;
  }

  /// <summary>
  /// Omits neSel.
  /// </summary>
  public int SplitTriFace(int ff, SWIGTYPE_p_double bary, float thresh, bool neVis) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitTriFace__SWIG_1(swigCPtr, ff, SWIGTYPE_p_double.getCPtr(bary), thresh, neVis);
    return ret;
  }

  /// <summary>
  /// Omits neVis and neSel.
  /// </summary>
  public int SplitTriFace(int ff, SWIGTYPE_p_double bary, float thresh) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitTriFace__SWIG_2(swigCPtr, ff, SWIGTYPE_p_double.getCPtr(bary), thresh);
    return ret;
  }

  /// <summary>
  /// Face index and bary only.
  /// </summary>
  public int SplitTriFace(int ff, SWIGTYPE_p_double bary) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitTriFace__SWIG_3(swigCPtr, ff, SWIGTYPE_p_double.getCPtr(bary));
    return ret;
  }

  /// <summary>
  /// Face index only.
  /// </summary>
  public int SplitTriFace(int ff) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitTriFace__SWIG_4(swigCPtr, ff);
    return ret;
  }

  /// <summary>
  /// bary and nv are opaque pointer handles; nothing is returned.
  /// </summary>
  public void SplitTri6(int ff, SWIGTYPE_p_double bary, SWIGTYPE_p_int nv) {
    MaxPlusPINVOKE.MNMesh_SplitTri6__SWIG_0(swigCPtr, ff, SWIGTYPE_p_double.getCPtr(bary), SWIGTYPE_p_int.getCPtr(nv));
  }

  /// <summary>
  /// Omits nv.
  /// </summary>
  public void SplitTri6(int ff, SWIGTYPE_p_double bary) {
    MaxPlusPINVOKE.MNMesh_SplitTri6__SWIG_1(swigCPtr, ff, SWIGTYPE_p_double.getCPtr(bary));
  }

  /// <summary>
  /// Face index only.
  /// </summary>
  public void SplitTri6(int ff) {
    MaxPlusPINVOKE.MNMesh_SplitTri6__SWIG_2(swigCPtr, ff);
  }

  /// <summary>
  /// SplitEdge has two families chosen by argument types: edge-based (ee, prop, optional newTVerts)
  /// and face-based (ff, ed, prop, right, ...). For example, SplitEdge(3, 0.5f) binds here, while
  /// SplitEdge(3, 1, 0.5f, true) binds to the face form.
  /// </summary>
  public int SplitEdge(int ee, float prop) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitEdge__SWIG_0(swigCPtr, ee, prop);
    return ret;
  }

  /// <summary>
  /// Edge index only.
  /// </summary>
  public int SplitEdge(int ee) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitEdge__SWIG_1(swigCPtr, ee);
    return ret;
  }

  /// <summary>
  /// newTVerts is an opaque table handle with no exception check.
  /// </summary>
  public int SplitEdge(int ee, float prop, SWIGTYPE_p_TabT_int_t newTVerts) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitEdge__SWIG_2(swigCPtr, ee, prop, SWIGTYPE_p_TabT_int_t.getCPtr(newTVerts));
    return ret;
  }

  /// <summary>
  /// Fullest face-based form. nf and ne are int pointer handles, the bools are passed unchanged,
  /// and the int is returned.
  /// </summary>
  public int SplitEdge(int ff, int ed, float prop, bool right, SWIGTYPE_p_int nf, SWIGTYPE_p_int ne, bool neVis, bool neSel, bool allconvex) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitEdge__SWIG_3(swigCPtr, ff, ed, prop, right, SWIGTYPE_p_int.getCPtr(nf), SWIGTYPE_p_int.getCPtr(ne), neVis, neSel, allconvex);
    return ret;
  }

  /// <summary>
  /// Omits allconvex.
  /// </summary>
  public int SplitEdge(int ff, int ed, float prop, bool right, SWIGTYPE_p_int nf, SWIGTYPE_p_int ne, bool neVis, bool neSel) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitEdge__SWIG_4(swigCPtr, ff, ed, prop, right, SWIGTYPE_p_int.getCPtr(nf), SWIGTYPE_p_int.getCPtr(ne), neVis, neSel);
    return ret;
  }

  /// <summary>
  /// Omits neSel and allconvex.
  /// </summary>
  public int SplitEdge(int ff, int ed, float prop, bool right, SWIGTYPE_p_int nf, SWIGTYPE_p_int ne, bool neVis) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitEdge__SWIG_5(swigCPtr, ff, ed, prop, right, SWIGTYPE_p_int.getCPtr(nf), SWIGTYPE_p_int.getCPtr(ne), neVis);
    return ret;
  }

  /// <summary>
  /// Omits the visibility and selection flags.
  /// </summary>
  public int SplitEdge(int ff, int ed, float prop, bool right, SWIGTYPE_p_int nf, SWIGTYPE_p_int ne) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitEdge__SWIG_6(swigCPtr, ff, ed, prop, right, SWIGTYPE_p_int.getCPtr(nf), SWIGTYPE_p_int.getCPtr(ne));
    return ret;
  }

  /// <summary>
  /// Omits ne.
  /// </summary>
  public int SplitEdge(int ff, int ed, float prop, bool right, SWIGTYPE_p_int nf) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitEdge__SWIG_7(swigCPtr, ff, ed, prop, right, SWIGTYPE_p_int.getCPtr(nf));
    return ret;
  }

  /// <summary>
  /// Face, edge, proportion and side only.
  /// </summary>
  public int SplitEdge(int ff, int ed, float prop, bool right) {
    int ret = MaxPlusPINVOKE.MNMesh_SplitEdge__SWIG_8(swigCPtr, ff, ed, prop, right);
    return ret;
  }

  /// <summary>
  /// Only this IndentFace overload checks for pending exceptions, since it alone takes the
  /// triangulationType wrapper.
  /// </summary>
  public int IndentFace(int ff, int ei, int nv, SWIGTYPE_p_int ne, bool nevis, bool nesel, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    int ret = MaxPlusPINVOKE.MNMesh_IndentFace__SWIG_0(swigCPtr, ff, ei, nv, SWIGTYPE_p_int.getCPtr(ne), nevis, nesel, SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits triangulationType, and no exception check follows.
  /// </summary>
  public int IndentFace(int ff, int ei, int nv, SWIGTYPE_p_int ne, bool nevis, bool nesel) {
    int ret = MaxPlusPINVOKE.MNMesh_IndentFace__SWIG_1(swigCPtr, ff, ei, nv, SWIGTYPE_p_int.getCPtr(ne), nevis, nesel);
    return ret;
  }

  /// <summary>
  /// Omits nesel.
  /// </summary>
  public int IndentFace(int ff, int ei, int nv, SWIGTYPE_p_int ne, bool nevis) {
    int ret = MaxPlusPINVOKE.MNMesh_IndentFace__SWIG_2(swigCPtr, ff, ei, nv, SWIGTYPE_p_int.getCPtr(ne), nevis);
    return ret;
  }

  /// <summary>
  /// Omits nevis.
  /// </summary>
  public int IndentFace(int ff, int ei, int nv, SWIGTYPE_p_int ne) {
    int ret = MaxPlusPINVOKE.MNMesh_IndentFace__SWIG_3(swigCPtr, ff, ei, nv, SWIGTYPE_p_int.getCPtr(ne));
    return ret;
  }

  /// <summary>
  /// Face, edge position and vertex only.
  /// </summary>
  public int IndentFace(int ff, int ei, int nv) {
    int ret = MaxPlusPINVOKE.MNMesh_IndentFace__SWIG_4(swigCPtr, ff, ei, nv);
    return ret;
  }

  /// <summary>
  /// All five SeparateFace overloads check for pending exceptions, even the ones whose only pointer
  /// arguments are int handles.
  /// </summary>
  public void SeparateFace(int ff, int a, int b, SWIGTYPE_p_int nf, SWIGTYPE_p_int ne, bool neVis, bool neSel, bool track, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    MaxPlusPINVOKE.MNMesh_SeparateFace__SWIG_0(swigCPtr, ff, a, b, SWIGTYPE_p_int.getCPtr(nf), SWIGTYPE_p_int.getCPtr(ne), neVis, neSel, track, SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits triangulationType.
  /// </summary>
  public void SeparateFace(int ff, int a, int b, SWIGTYPE_p_int nf, SWIGTYPE_p_int ne, bool neVis, bool neSel, bool track) {
    MaxPlusPINVOKE.MNMesh_SeparateFace__SWIG_1(swigCPtr, ff, a, b, SWIGTYPE_p_int.getCPtr(nf), SWIGTYPE_p_int.getCPtr(ne), neVis, neSel, track);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits track.
  /// </summary>
  public void SeparateFace(int ff, int a, int b, SWIGTYPE_p_int nf, SWIGTYPE_p_int ne, bool neVis, bool neSel) {
    MaxPlusPINVOKE.MNMesh_SeparateFace__SWIG_2(swigCPtr, ff, a, b, SWIGTYPE_p_int.getCPtr(nf), SWIGTYPE_p_int.getCPtr(ne), neVis, neSel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits neSel.
  /// </summary>
  public void SeparateFace(int ff, int a, int b, SWIGTYPE_p_int nf, SWIGTYPE_p_int ne, bool neVis) {
    MaxPlusPINVOKE.MNMesh_SeparateFace__SWIG_3(swigCPtr, ff, a, b, SWIGTYPE_p_int.getCPtr(nf), SWIGTYPE_p_int.getCPtr(ne), neVis);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Face, endpoints and the two output handles only.
  /// </summary>
  public void SeparateFace(int ff, int a, int b, SWIGTYPE_p_int nf, SWIGTYPE_p_int ne) {
    MaxPlusPINVOKE.MNMesh_SeparateFace__SWIG_4(swigCPtr, ff, a, b, SWIGTYPE_p_int.getCPtr(nf), SWIGTYPE_p_int.getCPtr(ne));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// N is the Point3 handle and off, thresh and the flags pass unchanged. The exception check runs
  /// before the bool is returned.
  /// </summary>
  public bool Slice(Point3 N, float off, float thresh, bool split, bool remove, bool flaggedFacesOnly, uint faceFlags, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    bool ret = MaxPlusPINVOKE.MNMesh_Slice__SWIG_0(swigCPtr, Point3.getCPtr(N), off, thresh, split, remove, flaggedFacesOnly, faceFlags, SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits triangulationType.
  /// </summary>
  public bool Slice(Point3 N, float off, float thresh, bool split, bool remove, bool flaggedFacesOnly, uint faceFlags) {
    bool ret = MaxPlusPINVOKE.MNMesh_Slice__SWIG_1(swigCPtr, Point3.getCPtr(N), off, thresh, split, remove, flaggedFacesOnly, faceFlags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits faceFlags.
  /// </summary>
  public bool Slice(Point3 N, float off, float thresh, bool split, bool remove, bool flaggedFacesOnly) {
    bool ret = MaxPlusPINVOKE.MNMesh_Slice__SWIG_2(swigCPtr, Point3.getCPtr(N), off, thresh, split, remove, flaggedFacesOnly);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits flaggedFacesOnly.
  /// </summary>
  public bool Slice(Point3 N, float off, float thresh, bool split, bool remove) {
    bool ret = MaxPlusPINVOKE.MNMesh_Slice__SWIG_3(swigCPtr, Point3.getCPtr(N), off, thresh, split, remove);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// flag is a uint mask, and the bool is returned directly.
  /// </summary>
  public bool SplitFlaggedVertices(uint flag) {
    bool ret = MaxPlusPINVOKE.MNMesh_SplitFlaggedVertices__SWIG_0(swigCPtr, flag);
    return ret;
  }

  /// <summary>
  /// Mask-free form.
  /// </summary>
  public bool SplitFlaggedVertices() {
    bool ret = MaxPlusPINVOKE.MNMesh_SplitFlaggedVertices__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// flag is a uint mask.
  /// </summary>
  public bool SplitFlaggedEdges(uint flag) {
    bool ret = MaxPlusPINVOKE.MNMesh_SplitFlaggedEdges__SWIG_0(swigCPtr, flag);
    return ret;
  }

  /// <summary>
  /// Mask-free form.
  /// </summary>
  public bool SplitFlaggedEdges() {
    bool ret = MaxPlusPINVOKE.MNMesh_SplitFlaggedEdges__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Takes a triangulationType handle, so an exception check follows.
  /// </summary>
  public bool SplitFacesUsingBothSidesOfEdge(uint edgeFlag, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    bool ret = MaxPlusPINVOKE.MNMesh_SplitFacesUsingBothSidesOfEdge__SWIG_0(swigCPtr, edgeFlag, SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flag-only form with no exception check.
  /// </summary>
  public bool SplitFacesUsingBothSidesOfEdge(uint edgeFlag) {
    bool ret = MaxPlusPINVOKE.MNMesh_SplitFacesUsingBothSidesOfEdge__SWIG_1(swigCPtr, edgeFlag);
    return ret;
  }

  /// <summary>
  /// No-argument form.
  /// </summary>
  public bool SplitFacesUsingBothSidesOfEdge() {
    bool ret = MaxPlusPINVOKE.MNMesh_SplitFacesUsingBothSidesOfEdge__SWIG_2(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Edge index and segment count passed with no check on the managed side.
  /// </summary>
  public void MultiDivideEdge(int edge, int segments) {
    MaxPlusPINVOKE.MNMesh_MultiDivideEdge(swigCPtr, edge, segments);
  }

  /// <summary>
  /// Whole-mesh form.
  /// </summary>
  public void MakeConvex() {
    MaxPlusPINVOKE.MNMesh_MakeConvex(swigCPtr);
  }

  /// <summary>
  /// Single-face form.
  /// </summary>
  public void MakeFaceConvex(int ff) {
    MaxPlusPINVOKE.MNMesh_MakeFaceConvex(swigCPtr, ff);
  }

  /// <summary>
  /// maxdeg passed unchanged.
  /// </summary>
  public void RestrictPolySize(int maxdeg) {
    MaxPlusPINVOKE.MNMesh_RestrictPolySize(swigCPtr, maxdeg);
  }

  /// <summary>
  /// planarThresh passed unchanged.
  /// </summary>
  public void MakePlanar(float planarThresh) {
    MaxPlusPINVOKE.MNMesh_MakePlanar(swigCPtr, planarThresh);
  }

  /// <summary>
  /// Face index plus threshold.
  /// </summary>
  public void MakeFacePlanar(int ff, float planarThresh) {
    MaxPlusPINVOKE.MNMesh_MakeFacePlanar(swigCPtr, ff, planarThresh);
  }

  /// <summary>
  /// Two vertex indices in, native bool out.
  /// </summary>
  public bool WeldVerts(int a, int b) {
    bool ret = MaxPlusPINVOKE.MNMesh_WeldVerts(swigCPtr, a, b);
    return ret;
  }

  /// <summary>
  /// Edge index in, native bool out.
  /// </summary>
  public bool WeldEdge(int ee) {
    bool ret = MaxPlusPINVOKE.MNMesh_WeldEdge(swigCPtr, ee);
    return ret;
  }

  /// <summary>
  /// The index-and-point overload. destination is a Point3 handle, and the exception check follows.
  /// </summary>
  public bool WeldBorderVerts(int v1, int v2, Point3 destination) {
    bool ret = MaxPlusPINVOKE.MNMesh_WeldBorderVerts__SWIG_0(swigCPtr, v1, v2, Point3.getCPtr(destination));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two edge indices in, native bool out.
  /// </summary>
  public bool WeldBorderEdges(int e1, int e2) {
    bool ret = MaxPlusPINVOKE.MNMesh_WeldBorderEdges(swigCPtr, e1, e2);
    return ret;
  }

  /// <summary>
  /// The threshold-and-flag overload, with no exception check. C# chooses it over the index form
  /// when the first argument is a float.
  /// </summary>
  public bool WeldBorderVerts(float thresh, uint flag) {
    bool ret = MaxPlusPINVOKE.MNMesh_WeldBorderVerts__SWIG_1(swigCPtr, thresh, flag);
    return ret;
  }

  /// <summary>
  /// Threshold-only form.
  /// </summary>
  public bool WeldBorderVerts(float thresh) {
    bool ret = MaxPlusPINVOKE.MNMesh_WeldBorderVerts__SWIG_2(swigCPtr, thresh);
    return ret;
  }

  /// <summary>
  /// edgeFlag passed unchanged.
  /// </summary>
  public bool WeldOpposingEdges(uint edgeFlag) {
    bool ret = MaxPlusPINVOKE.MNMesh_WeldOpposingEdges(swigCPtr, edgeFlag);
    return ret;
  }

  /// <summary>
  /// clr is a Point3 handle, passed with the channel and flag; the exception check follows.
  /// </summary>
  public bool SetVertColor(Point3 clr, int mapChannel, uint flag) {
    bool ret = MaxPlusPINVOKE.MNMesh_SetVertColor__SWIG_0(swigCPtr, Point3.getCPtr(clr), mapChannel, flag);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits flag.
  /// </summary>
  public bool SetVertColor(Point3 clr, int mapChannel) {
    bool ret = MaxPlusPINVOKE.MNMesh_SetVertColor__SWIG_1(swigCPtr, Point3.getCPtr(clr), mapChannel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face counterpart of SetVertColor.
  /// </summary>
  public bool SetFaceColor(Point3 clr, int mapChannel, uint flag) {
    bool ret = MaxPlusPINVOKE.MNMesh_SetFaceColor__SWIG_0(swigCPtr, Point3.getCPtr(clr), mapChannel, flag);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits flag.
  /// </summary>
  public bool SetFaceColor(Point3 clr, int mapChannel) {
    bool ret = MaxPlusPINVOKE.MNMesh_SetFaceColor__SWIG_1(swigCPtr, Point3.getCPtr(clr), mapChannel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three Point3 arguments travel as handles, and the exception check runs before the int is
  /// returned.
  /// </summary>
  public int CutFace(int f1, Point3 p1, Point3 p2, Point3 Z, bool split, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    int ret = MaxPlusPINVOKE.MNMesh_CutFace__SWIG_0(swigCPtr, f1, Point3.getCPtr(p1), Point3.getCPtr(p2), Point3.getCPtr(Z), split, SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits triangulationType.
  /// </summary>
  public int CutFace(int f1, Point3 p1, Point3 p2, Point3 Z, bool split) {
    int ret = MaxPlusPINVOKE.MNMesh_CutFace__SWIG_1(swigCPtr, f1, Point3.getCPtr(p1), Point3.getCPtr(p2), Point3.getCPtr(Z), split);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes two edge-proportion pairs plus Z and split.
  /// </summary>
  public int CutEdge(int e1, float prop1, int e2, float prop2, Point3 Z, bool split, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    int ret = MaxPlusPINVOKE.MNMesh_CutEdge__SWIG_0(swigCPtr, e1, prop1, e2, prop2, Point3.getCPtr(Z), split, SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits triangulationType.
  /// </summary>
  public int CutEdge(int e1, float prop1, int e2, float prop2, Point3 Z, bool split) {
    int ret = MaxPlusPINVOKE.MNMesh_CutEdge__SWIG_1(swigCPtr, e1, prop1, e2, prop2, Point3.getCPtr(Z), split);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds ver as a uint and reaches its own native function.
  /// </summary>
  public int CutEdge_Versioned(int e1, float prop1, int e2, float prop2, Point3 Z, bool split, uint ver, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    int ret = MaxPlusPINVOKE.MNMesh_CutEdge_Versioned__SWIG_0(swigCPtr, e1, prop1, e2, prop2, Point3.getCPtr(Z), split, ver, SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits triangulationType.
  /// </summary>
  public int CutEdge_Versioned(int e1, float prop1, int e2, float prop2, Point3 Z, bool split, uint ver) {
    int ret = MaxPlusPINVOKE.MNMesh_CutEdge_Versioned__SWIG_1(swigCPtr, e1, prop1, e2, prop2, Point3.getCPtr(Z), split, ver);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Start vertex index, end point and Z, with the exception check.
  /// </summary>
  public int Cut(int startv, Point3 end, Point3 Z, bool split, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    int ret = MaxPlusPINVOKE.MNMesh_Cut__SWIG_0(swigCPtr, startv, Point3.getCPtr(end), Point3.getCPtr(Z), split, SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits triangulationType.
  /// </summary>
  public int Cut(int startv, Point3 end, Point3 Z, bool split) {
    int ret = MaxPlusPINVOKE.MNMesh_Cut__SWIG_1(swigCPtr, startv, Point3.getCPtr(end), Point3.getCPtr(Z), split);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds ver, with a separate native function from Cut.
  /// </summary>
  public int Cut_Versioned(int startv, Point3 end, Point3 Z, bool split, uint ver, SWIGTYPE_p_MNMeshTriangulationType triangulationType) {
    int ret = MaxPlusPINVOKE.MNMesh_Cut_Versioned__SWIG_0(swigCPtr, startv, Point3.getCPtr(end), Point3.getCPtr(Z), split, ver, SWIGTYPE_p_MNMeshTriangulationType.getCPtr(triangulationType));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits triangulationType.
  /// </summary>
  public int Cut_Versioned(int startv, Point3 end, Point3 Z, bool split, uint ver) {
    int ret = MaxPlusPINVOKE.MNMesh_Cut_Versioned__SWIG_1(swigCPtr, startv, Point3.getCPtr(end), Point3.getCPtr(Z), split, ver);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void InvalidateGeomCache() {
    MaxPlusPINVOKE.MNMesh_InvalidateGeomCache(swigCPtr);
  }

  /// <summary>
  /// in_clearCacheFlags passed as a bool.
  /// </summary>
  public void InvalidateTopoCache(bool in_clearCacheFlags) {
    MaxPlusPINVOKE.MNMesh_InvalidateTopoCache__SWIG_0(swigCPtr, in_clearCacheFlags);
  }

  /// <summary>
  /// Form without the bool.
  /// </summary>
  public void InvalidateTopoCache() {
    MaxPlusPINVOKE.MNMesh_InvalidateTopoCache__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void UpdateDisplayVertexColors() {
    MaxPlusPINVOKE.MNMesh_UpdateDisplayVertexColors(swigCPtr);
  }

  /// <summary>
  /// chan passed unchanged.
  /// </summary>
  public void SetDisplayVertexColors(int chan) {
    MaxPlusPINVOKE.MNMesh_SetDisplayVertexColors(swigCPtr, chan);
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void PrepForPipeline() {
    MaxPlusPINVOKE.MNMesh_PrepForPipeline(swigCPtr);
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void allocRVerts() {
    MaxPlusPINVOKE.MNMesh_allocRVerts(swigCPtr);
  }

  /// <summary>
  /// gw is a GraphicsWindow handle, and the exception check follows.
  /// </summary>
  public void updateRVerts(GraphicsWindow gw) {
    MaxPlusPINVOKE.MNMesh_updateRVerts(swigCPtr, GraphicsWindow.getCPtr(gw));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwarded with no arguments.
  /// </summary>
  public void freeRVerts() {
    MaxPlusPINVOKE.MNMesh_freeRVerts(swigCPtr);
  }

  /// <summary>
  /// f is a uint mask.
  /// </summary>
  public void SetDispFlag(uint f) {
    MaxPlusPINVOKE.MNMesh_SetDispFlag(swigCPtr, f);
  }

  /// <summary>
  /// Takes the mask f and returns a uint from native code.
  /// </summary>
  public uint GetDispFlag(uint f) {
    uint ret = MaxPlusPINVOKE.MNMesh_GetDispFlag(swigCPtr, f);
    return ret;
  }

  /// <summary>
  /// f is a uint mask.
  /// </summary>
  public void ClearDispFlag(uint f) {
    MaxPlusPINVOKE.MNMesh_ClearDispFlag(swigCPtr, f);
  }

  /// <summary>
  /// amesh goes through MNMesh.getCPtr, so a null amesh reaches native code as a zero handle; the
  /// exception check follows.
  /// </summary>
  public void ShallowCopy(MNMesh amesh, uint channels) {
    MaxPlusPINVOKE.MNMesh_ShallowCopy(swigCPtr, MNMesh.getCPtr(amesh), channels);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// channels is a uint mask.
  /// </summary>
  public void NewAndCopyChannels(uint channels) {
    MaxPlusPINVOKE.MNMesh_NewAndCopyChannels(swigCPtr, channels);
  }

  /// <summary>
  /// zeroOthers is an int, not a bool.
  /// </summary>
  public void FreeChannels(uint channels, int zeroOthers) {
    MaxPlusPINVOKE.MNMesh_FreeChannels__SWIG_0(swigCPtr, channels, zeroOthers);
  }

  /// <summary>
  /// Omits zeroOthers.
  /// </summary>
  public void FreeChannels(uint channels) {
    MaxPlusPINVOKE.MNMesh_FreeChannels__SWIG_1(swigCPtr, channels);
  }

  /// <summary>
  /// fl is a uint mask.
  /// </summary>
  public void ClearFlag(uint fl) {
    MaxPlusPINVOKE.MNMesh_ClearFlag(swigCPtr, fl);
  }

  /// <summary>
  /// Wraps the result as an owning BaseInterface before the pending-exception check, as _CastFrom
  /// does.
  /// </summary>
  public BaseInterface GetInterface(Interface_ID id) {
    BaseInterface ret = new BaseInterface(MaxPlusPINVOKE.MNMesh_GetInterface(swigCPtr, Interface_ID.getCPtr(id)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// xfm is a Matrix3 handle, and the exception check follows.
  /// </summary>
  public void Transform(Matrix3 xfm) {
    MaxPlusPINVOKE.MNMesh_Transform(swigCPtr, Matrix3.getCPtr(xfm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool directly.
  /// </summary>
  public bool IsClosed() {
    bool ret = MaxPlusPINVOKE.MNMesh_IsClosed(swigCPtr);
    return ret;
  }

  /// <summary>
  /// relaxval and targonly passed unchanged.
  /// </summary>
  public void Relax(float relaxval, bool targonly) {
    MaxPlusPINVOKE.MNMesh_Relax__SWIG_0(swigCPtr, relaxval, targonly);
  }

  public void Relax(float relaxval) {
    // Omits targonly.
    MaxPlusPINVOKE.MNMesh_Relax__SWIG_1(swigCPtr, relaxval);
  }

  /// <summary>
  /// fclust is an opaque cluster handle, and the exception check runs before the bool is returned.
  /// </summary>
  public bool LiftFaceClusterFromEdge(int liftEdge, float liftAngle, int segments, SWIGTYPE_p_MNFaceClusters fclust, int clusterID) {
    bool ret = MaxPlusPINVOKE.MNMesh_LiftFaceClusterFromEdge(swigCPtr, liftEdge, liftAngle, segments, SWIGTYPE_p_MNFaceClusters.getCPtr(fclust), clusterID);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// creaseFlag passed unchanged.
  /// </summary>
  public void SmoothByCreases(uint creaseFlag) {
    MaxPlusPINVOKE.MNMesh_SmoothByCreases(swigCPtr, creaseFlag);
  }

  /// <summary>
  /// Both output containers are passed by handle; includeFaceIndex is a bool.
  /// </summary>
  public void FaceFindEdgeAdjacentFaces(int faceIndex, BitArray adjacentFaces, IntList adjacentFaceIndexes, bool includeFaceIndex) {
    MaxPlusPINVOKE.MNMesh_FaceFindEdgeAdjacentFaces__SWIG_0(swigCPtr, faceIndex, BitArray.getCPtr(adjacentFaces), IntList.getCPtr(adjacentFaceIndexes), includeFaceIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits includeFaceIndex.
  /// </summary>
  public void FaceFindEdgeAdjacentFaces(int faceIndex, BitArray adjacentFaces, IntList adjacentFaceIndexes) {
    MaxPlusPINVOKE.MNMesh_FaceFindEdgeAdjacentFaces__SWIG_1(swigCPtr, faceIndex, BitArray.getCPtr(adjacentFaces), IntList.getCPtr(adjacentFaceIndexes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same handles as FaceFindEdgeAdjacentFaces, calling a different native function.
  /// </summary>
  public void FaceFindAdjacentFaces(int faceIndex, BitArray adjacentFaces, IntList adjacentFaceIndexes, bool includeFaceIndex) {
    MaxPlusPINVOKE.MNMesh_FaceFindAdjacentFaces__SWIG_0(swigCPtr, faceIndex, BitArray.getCPtr(adjacentFaces), IntList.getCPtr(adjacentFaceIndexes), includeFaceIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits includeFaceIndex.
  /// </summary>
  public void FaceFindAdjacentFaces(int faceIndex, BitArray adjacentFaces, IntList adjacentFaceIndexes) {
    MaxPlusPINVOKE.MNMesh_FaceFindAdjacentFaces__SWIG_1(swigCPtr, faceIndex, BitArray.getCPtr(adjacentFaces), IntList.getCPtr(adjacentFaceIndexes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Vertex-based form with no include flag; the exception check follows.
  /// </summary>
  public void VertexFindAdjacentFaces(int vertexIndex, BitArray adjacentFaces, IntList adjacentFaceIndexes) {
    MaxPlusPINVOKE.MNMesh_VertexFindAdjacentFaces(swigCPtr, vertexIndex, BitArray.getCPtr(adjacentFaces), IntList.getCPtr(adjacentFaceIndexes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
