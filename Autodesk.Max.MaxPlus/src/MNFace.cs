namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper for one polygon. Like MNEdge, it keeps its own handle and hands the FlagUser-upcast
/// pointer to the base.
/// </summary>
public class MNFace : FlagUser {
  new internal HandleRef swigCPtr;

  internal MNFace(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.MNFace_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MNFace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MNFace() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before delete_MNFace. base.Dispose and any later finalizer call then see
  /// the face as not owned, so nothing is freed twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MNFace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public int deg {
    set {
      SetDeg(value);
    }
    get {
      return GetDeg();
    }
  }

  /// <summary>
  /// A 32-bit mask with one bit per smoothing group. For example, 5 (binary 101) puts the face in
  /// the groups of bits 0 and 2, and 0 means no group.
  /// </summary>
  public uint smGroup {
    set {
      SetSmGroup(value);
    }
    get {
      return GetSmGroup();
    }
  }

  /// <summary>
  /// Material IDs are ushort, so they range from 0 to 65535.
  /// </summary>
  public ushort material {
    set {
      SetMaterial(value);
    }
    get {
      return GetMaterial();
    }
  }

  /// <summary>
  /// Each get of visedg, edgsel or bndedg builds a new BitArray wrapper that owns its native
  /// object, so reading these in a loop allocates on every pass. Set passes the given array's
  /// handle, with null sent as a zero handle.
  /// </summary>
  public BitArray visedg {
    set {
      Setvisedg(value);
    }
    get {
      return Getvisedg();
    }
  }

  public BitArray edgsel {
    set {
      Setedgsel(value);
    }
    get {
      return Getedgsel();
    }
  }

  public BitArray bndedg {
    set {
      Setbndedg(value);
    }
    get {
      return Getbndedg();
    }
  }

  /// <remarks>@brief Casts an InterfaceServer to * MNFace. If the reference to
  /// InterfaceServer is not an MNFace, this method throws a runtime_error exception.
  /// </remarks>
  public static MNFace _CastFrom(InterfaceServer b) {
    MNFace ret = new MNFace(MaxPlusPINVOKE.MNFace__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <remarks>
  /// @brief The Degree or Valency or number of sides of the face. ie the number of vertices sticking out.
  /// </remarks>
  public int GetDeg() {
    int ret = MaxPlusPINVOKE.MNFace_GetDeg(swigCPtr);
    return ret;
  }

  public void SetDeg(int d) {
    MaxPlusPINVOKE.MNFace_SetDeg(swigCPtr, d);
  }

/// <remarks>
/// @brief The Smoothing Group of this face. A bit array.
/// </remarks>
  public uint GetSmGroup() {
    uint ret = MaxPlusPINVOKE.MNFace_GetSmGroup(swigCPtr);
    return ret;
  }

  public void SetSmGroup(uint smGroup) {
    MaxPlusPINVOKE.MNFace_SetSmGroup(swigCPtr, smGroup);
  }

/// <remarks>
/// \brief The Material ID of this face.
/// </remarks>
  public ushort GetMaterial() {
    ushort ret = MaxPlusPINVOKE.MNFace_GetMaterial(swigCPtr);
    return ret;
  }

  public void SetMaterial(ushort mat) {
    MaxPlusPINVOKE.MNFace_SetMaterial(swigCPtr, mat);
  }

/// <remarks>
/// @brief Which of this face's edges are visible.
/// </remarks>
  public BitArray Getvisedg() {
    BitArray ret = new BitArray(MaxPlusPINVOKE.MNFace_Getvisedg(swigCPtr), true);
    return ret;
  }

/// <remarks>
/// @brief Which of this face's edges are selected.
/// </remarks>
  public BitArray Getedgsel() {
    BitArray ret = new BitArray(MaxPlusPINVOKE.MNFace_Getedgsel(swigCPtr), true);
    return ret;
  }

/// <remarks>
/// \brief Which of this face's edges are on a boundary.
/// </remarks>
  public BitArray Getbndedg() {
    BitArray ret = new BitArray(MaxPlusPINVOKE.MNFace_Getbndedg(swigCPtr), true);
    return ret;
  }

  public void Setvisedg(BitArray visedg) {
    MaxPlusPINVOKE.MNFace_Setvisedg(swigCPtr, BitArray.getCPtr(visedg));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Setedgsel(BitArray edgsel) {
    MaxPlusPINVOKE.MNFace_Setedgsel(swigCPtr, BitArray.getCPtr(edgsel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Setbndedg(BitArray bndedg) {
    MaxPlusPINVOKE.MNFace_Setbndedg(swigCPtr, BitArray.getCPtr(bndedg));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <remarks>
/// @brief Initializes this face.
/// </remarks>
  public void Init() {
    MaxPlusPINVOKE.MNFace_Init(swigCPtr);
  }

/// <remarks>
/// @brief Clears this face.
/// </remarks>
  public void Clear() {
    MaxPlusPINVOKE.MNFace_Clear(swigCPtr);
  }

/// <remarks>
/// @brief Returns the number of triangles inside this face. Always deg(f) - 2.
/// </remarks>
  public int TriNum() {
    // For example, a triangle gives 1, a quad 2 and a pentagon 3.
    int ret = MaxPlusPINVOKE.MNFace_TriNum(swigCPtr);
    return ret;
  }

/// <remarks>
/// @brief Finds the third vertex of the triangle touching edge.
/// </remarks>
  public int FindTriPoint(int edge) {
    int ret = MaxPlusPINVOKE.MNFace_FindTriPoint__SWIG_0(swigCPtr, edge);
    return ret;
  }

/// <remarks>
/// @brief Finds the third vertex of the triangle with an edge from a to b.
/// </remarks>
  public int FindTriPoint(int a, int b) {
    int ret = MaxPlusPINVOKE.MNFace_FindTriPoint__SWIG_1(swigCPtr, a, b);
    return ret;
  }

/// <remarks>
/// @brief Converts this polygon into triangles.
/// \param tri The return triangles, "triples"
/// </remarks>
  public void GetTriangles(IntList tri) {
    // tri receives one triple per triangle, so a quad fills it with 6 values. A null list is sent
    // as a zero handle.
    MaxPlusPINVOKE.MNFace_GetTriangles(swigCPtr, IntList.getCPtr(tri));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAlloc(int d) {
    MaxPlusPINVOKE.MNFace_SetAlloc(swigCPtr, d);
  }

/// <remarks>
/// @brief Makes this face a polygon of the given vertices
/// </remarks>
  public void MakePoly(int fdeg, IntList vv, BoolList vis, BoolList sel) {
    // The MakePoly overloads differ only in whether vis and sel are passed. fdeg is the number of
    // vertices taken from vv.
    MaxPlusPINVOKE.MNFace_MakePoly__SWIG_0(swigCPtr, fdeg, IntList.getCPtr(vv), BoolList.getCPtr(vis), BoolList.getCPtr(sel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MakePoly(int fdeg, IntList vv, BoolList vis) {
    MaxPlusPINVOKE.MNFace_MakePoly__SWIG_1(swigCPtr, fdeg, IntList.getCPtr(vv), BoolList.getCPtr(vis));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MakePoly(int fdeg, IntList vv) {
    MaxPlusPINVOKE.MNFace_MakePoly__SWIG_2(swigCPtr, fdeg, IntList.getCPtr(vv));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <remarks>
/// @brief Inserts num elements after pos.
/// \param pos after which to insert
/// \param num number of elements to insert.
/// </remarks>
  public void Insert(int pos, int num) {
    // Only methods that pass a wrapped object check for a pending native exception. Integer-only
    // calls such as Insert, Delete and RotateStart rethrow nothing.
    MaxPlusPINVOKE.MNFace_Insert__SWIG_0(swigCPtr, pos, num);
  }

  public void Insert(int pos) {
    MaxPlusPINVOKE.MNFace_Insert__SWIG_1(swigCPtr, pos);
  }

/// <remarks>
/// @brief Deletes num elements starting at pos.
/// \param fixtri Should I try to repair a broken triangulation after the cut?
/// </remarks>
  public bool Delete(int pos, int num, int edir, bool fixtri) {
    // The shorter overloads below drop fixtri, then edir, then num. This wrapper supplies no value
    // in their place.
    bool ret = MaxPlusPINVOKE.MNFace_Delete__SWIG_0(swigCPtr, pos, num, edir, fixtri);
    return ret;
  }

  public bool Delete(int pos, int num, int edir) {
    bool ret = MaxPlusPINVOKE.MNFace_Delete__SWIG_1(swigCPtr, pos, num, edir);
    return ret;
  }

  public bool Delete(int pos, int num) {
    bool ret = MaxPlusPINVOKE.MNFace_Delete__SWIG_2(swigCPtr, pos, num);
    return ret;
  }

  public bool Delete(int pos) {
    bool ret = MaxPlusPINVOKE.MNFace_Delete__SWIG_3(swigCPtr, pos);
    return ret;
  }

/// <remarks>
/// @brief Rotates the face so that it starts at newstart.
/// </remarks>
  public void RotateStart(int newstart) {
    MaxPlusPINVOKE.MNFace_RotateStart(swigCPtr, newstart);
  }

/// <remarks>
/// @brief Flips this polygon normal around.
/// </remarks>
  public void Flip() {
    MaxPlusPINVOKE.MNFace_Flip(swigCPtr);
  }

/// <remarks>
/// @brief Returns the position of vertex vv
/// </remarks>
  public int VertIndex(int vv, int ee) {
    int ret = MaxPlusPINVOKE.MNFace_VertIndex__SWIG_0(swigCPtr, vv, ee);
    return ret;
  }

  public int VertIndex(int vv) {
    int ret = MaxPlusPINVOKE.MNFace_VertIndex__SWIG_1(swigCPtr, vv);
    return ret;
  }

/// <remarks>
/// @brief Returns the position of edge ee
/// </remarks>
  public int EdgeIndex(int ee, int vv) {
    int ret = MaxPlusPINVOKE.MNFace_EdgeIndex__SWIG_0(swigCPtr, ee, vv);
    return ret;
  }

  public int EdgeIndex(int ee) {
    int ret = MaxPlusPINVOKE.MNFace_EdgeIndex__SWIG_1(swigCPtr, ee);
    return ret;
  }

/// <remarks>
/// @brief Replace references to ov with nv in this face.
/// </remarks>
  public void ReplaceVert(int ov, int nv, int ee) {
    MaxPlusPINVOKE.MNFace_ReplaceVert__SWIG_0(swigCPtr, ov, nv, ee);
  }

  public void ReplaceVert(int ov, int nv) {
    MaxPlusPINVOKE.MNFace_ReplaceVert__SWIG_1(swigCPtr, ov, nv);
  }

/// <remarks>
/// @brief Replace references to oe with ne in this face.
/// </remarks>
  public void ReplaceEdge(int oe, int ne, int vv) {
    MaxPlusPINVOKE.MNFace_ReplaceEdge__SWIG_0(swigCPtr, oe, ne, vv);
  }

  public void ReplaceEdge(int oe, int ne) {
    MaxPlusPINVOKE.MNFace_ReplaceEdge__SWIG_1(swigCPtr, oe, ne);
  }

/// <remarks>
/// @brief Debug Print
/// </remarks>
  public void MNDebugPrint(bool triprint) {
    MaxPlusPINVOKE.MNFace_MNDebugPrint__SWIG_0(swigCPtr, triprint);
  }

  public void MNDebugPrint() {
    MaxPlusPINVOKE.MNFace_MNDebugPrint__SWIG_1(swigCPtr);
  }


}

}
