namespace Autodesk.Max.MaxPlus {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper for one mapping channel: vertices indexed 0 to VNum()-1 and map faces indexed 0 to
/// FNum()-1.
/// </summary>
public class MNMap : FlagUser {
  new internal HandleRef swigCPtr;

  /// <summary>
  /// As in MNEdge, the base gets the FlagUser-upcast pointer while swigCPtr keeps the MNMap pointer
  /// used by every call here.
  /// </summary>
  internal MNMap(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.MNMap_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MNMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MNMap() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before delete_MNMap, so base.Dispose and a later finalizer pass do not
  /// free the map again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MNMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Lazy: VNum is read once, when enumeration starts, not when the property is read. Vertices
  /// added during the loop are not visited. Each item is a new Point3 wrapper that owns its native
  /// object.
  /// </summary>
  public IEnumerable<Point3> v {
    get {
      int n = VNum();
      for (int i = 0; i < n; ++i) {
        yield return V(i);
      }
    }
  }

  /// <summary>
  /// Same pattern as v: FNum is fixed when enumeration starts, and each face yields a new owning
  /// MNMapFace wrapper.
  /// </summary>
  public IEnumerable<MNMapFace> f {
    get {
      int n = FNum();
      for (int i = 0; i < n; ++i) {
        yield return F(i);
      }
    }
  }

  /// <remarks>@brief Casts an InterfaceServer to * MNMap. If the reference to
  /// InterfaceServer is not an MNMap, this method throws a runtime_error exception.
  /// </remarks>
  public static MNMap _CastFrom(InterfaceServer b) {
    MNMap ret = new MNMap(MaxPlusPINVOKE.MNMap__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <remarks>
/// @brief The number of vertices
/// </remarks>
  public int VNum() {
    int ret = MaxPlusPINVOKE.MNMap_VNum(swigCPtr);
    return ret;
  }

/// <remarks>
/// @brief Access to a vertex
/// </remarks>
  public Point3 V(int i) {
    // The returned Point3 wrapper owns its native object and deletes it on dispose. SetV is the
    // call that writes a vertex back to the map.
    Point3 ret = new Point3(MaxPlusPINVOKE.MNMap_V(swigCPtr, i), true);
    return ret;
  }

  public void SetV(int i, Point3 v) {
    MaxPlusPINVOKE.MNMap_SetV(swigCPtr, i, Point3.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <remarks>
/// @brief The number of polygons;
/// </remarks>
  public int FNum() {
    int ret = MaxPlusPINVOKE.MNMap_FNum(swigCPtr);
    return ret;
  }

/// <remarks>
/// @brief Access to a face
/// </remarks>
  public MNMapFace F(int i) {
    MNMapFace ret = new MNMapFace(MaxPlusPINVOKE.MNMap_F(swigCPtr, i), true);
    return ret;
  }

/// <remarks>
/// @brief Creates a new triangle, returns the face index.
/// </remarks>
  public int NewTri(int a, int b, int c) {
    // a, b and c are map vertex indices. The returned face index can be passed to F().
    int ret = MaxPlusPINVOKE.MNMap_NewTri__SWIG_0(swigCPtr, a, b, c);
    return ret;
  }

  public int NewTri(SWIGTYPE_p_int vv) {
    int ret = MaxPlusPINVOKE.MNMap_NewTri__SWIG_1(swigCPtr, SWIGTYPE_p_int.getCPtr(vv));
    return ret;
  }

/// <remarks>
/// @brief Creates a new quad, returns the face index.
/// </remarks>
  public int NewQuad(int a, int b, int c, int d) {
    int ret = MaxPlusPINVOKE.MNMap_NewQuad__SWIG_0(swigCPtr, a, b, c, d);
    return ret;
  }

  public int NewQuad(SWIGTYPE_p_int vv) {
    int ret = MaxPlusPINVOKE.MNMap_NewQuad__SWIG_1(swigCPtr, SWIGTYPE_p_int.getCPtr(vv));
    return ret;
  }

/// <remarks>
/// @brief Creates a new polygon, returns the face index.
/// </remarks>
  public int NewFace(int degg, SWIGTYPE_p_int vv) {
    int ret = MaxPlusPINVOKE.MNMap_NewFace__SWIG_0(swigCPtr, degg, SWIGTYPE_p_int.getCPtr(vv));
    return ret;
  }

  public int NewFace(int degg) {
    int ret = MaxPlusPINVOKE.MNMap_NewFace__SWIG_1(swigCPtr, degg);
    return ret;
  }

  public int NewFace() {
    int ret = MaxPlusPINVOKE.MNMap_NewFace__SWIG_2(swigCPtr);
    return ret;
  }

/// <remarks>
/// @brief Directly set the number of faces.
/// </remarks>
  public void SetNumFaces(int nfnum) {
    // Faces made available by raising the count fall under MNMapFace's own note: call Init before
    // filling their data.
    MaxPlusPINVOKE.MNMap_SetNumFaces(swigCPtr, nfnum);
  }

/// <remarks>
/// @brief Creates a new vertex, returns the vertex index.
/// </remarks>
  public int NewVert(SWIGTYPE_p_UVVert p, int uoff, int voff) {
    // uoff and voff are passed unchanged. The shorter overloads omit voff, then uoff as well.
    int ret = MaxPlusPINVOKE.MNMap_NewVert__SWIG_0(swigCPtr, SWIGTYPE_p_UVVert.getCPtr(p), uoff, voff);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int NewVert(SWIGTYPE_p_UVVert p, int uoff) {
    int ret = MaxPlusPINVOKE.MNMap_NewVert__SWIG_1(swigCPtr, SWIGTYPE_p_UVVert.getCPtr(p), uoff);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int NewVert(SWIGTYPE_p_UVVert p) {
    int ret = MaxPlusPINVOKE.MNMap_NewVert__SWIG_2(swigCPtr, SWIGTYPE_p_UVVert.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <remarks>
/// @brief Directly set the number of vertices.
/// </remarks>
  public void SetNumVerts(int nvnum) {
    MaxPlusPINVOKE.MNMap_SetNumVerts(swigCPtr, nvnum);
  }

/// <remarks>
/// @brief Collapses any vertices that aren't used by the faces
/// \param faces That face array, needed to update its data
/// </remarks>
  public void CollapseDeadVerts(MNFace faces) {
    // faces is passed as a single MNFace handle, and null becomes a zero handle.
    MaxPlusPINVOKE.MNMap_CollapseDeadVerts(swigCPtr, MNFace.getCPtr(faces));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <remarks>
/// @brief Collapses any faces that are dead
/// \param faces That face array, needed to update its data
/// </remarks>
  public void CollapseDeadFaces(MNFace faces) {
    MaxPlusPINVOKE.MNMap_CollapseDeadFaces(swigCPtr, MNFace.getCPtr(faces));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <remarks>
/// @brief Clears all the faces and vertices.
/// </remarks>
  public void Clear() {
    // Unlike ClearAndFree below, this is not documented as freeing memory.
    MaxPlusPINVOKE.MNMap_Clear(swigCPtr);
  }

/// <remarks>
/// @brief Clears all the faces and vertices and frees memory.
/// </remarks>
  public void ClearAndFree() {
    MaxPlusPINVOKE.MNMap_ClearAndFree(swigCPtr);
  }

/// <remarks>
/// @brief Transforms the map vertices.
/// </remarks>
  public void Transform(Matrix3 xfm) {
    MaxPlusPINVOKE.MNMap_Transform(swigCPtr, Matrix3.getCPtr(xfm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <remarks>
/// @brief Shallow copy of another map.
/// </remarks>
  public void ShallowCopy(MNMap f) {
    // getCPtr(null) gives a zero handle, so a null f reaches the native call as a null pointer.
    MaxPlusPINVOKE.MNMap_ShallowCopy(swigCPtr, getCPtr(f));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <remarks>
/// @brief Replaces shared data with new copies owned by this map.
/// </remarks>
  public void NewAndCopy() {
    // After ShallowCopy the data is shared with the source map. Call this before editing so that
    // changes stay in this map.
    MaxPlusPINVOKE.MNMap_NewAndCopy(swigCPtr);
  }

/// <remarks>
/// @brief Debug Print
/// </remarks>
  public void MNDebugPrint(MNFace faces) {
    MaxPlusPINVOKE.MNMap_MNDebugPrint(swigCPtr, MNFace.getCPtr(faces));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <remarks>
/// @brief Internal Data Checking Method only
/// </remarks>
  public bool CheckAllData(int mapChannel, int nf, MNFace faces) {
    bool ret = MaxPlusPINVOKE.MNMap_CheckAllData(swigCPtr, mapChannel, nf, MNFace.getCPtr(faces));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
