namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <remarks>
/// A plug-in developer should never need to create a MNEdge; but if you do,
/// you should in any case not use the constructors since they will not
/// properly allocate the MNEdge on behalf of the mesh. Use MNMesh::NewEdge instead.
/// </remarks>
public class MNEdge : FlagUser {
  /// <summary>
  /// Hides the base handle. This one points at the MNEdge itself, while the base receives the
  /// pointer upcast to FlagUser, which need not be the same address.
  /// </summary>
  new internal HandleRef swigCPtr;

  internal MNEdge(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.MNEdge_SWIGUpcast(cPtr), cMemoryOwn) {
    // Putting this in the HandleRef keeps the wrapper from being collected while a native call is
    // still using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MNEdge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MNEdge() {
    Dispose();
  }

  /// <summary>
  /// The edge is freed through its own delete. swigCMemOwn is the inherited flag, so base.Dispose
  /// is reached with ownership already false and the native object is not deleted a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MNEdge(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <remarks>@brief Casts an InterfaceServer to * MNEdge. If the reference to
  /// InterfaceServer is not an MNEdge, this method throws a runtime_error exception.
  /// </remarks>
  public static MNEdge _CastFrom(InterfaceServer b) {
    // The result owns the native object. A failed cast surfaces as the exception thrown below, and
    // the wrapper already built is left to the finalizer.
    MNEdge ret = new MNEdge(MaxPlusPINVOKE.MNEdge__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <remarks>
  /// @brief Sets v1 = v2 = f1 = f2 = -1
  /// Resets all the flags to off.
  /// </remarks>
  public void Init() {
    MaxPlusPINVOKE.MNEdge_Init(swigCPtr);
  }

  /// <remarks>
  /// @brief Returns the other face
  /// \param ff The face to *not* return
  /// 
  /// This is a fast way to get the other face that borders this edge.
  /// Good for traversals.
  /// 
  /// ex ff = f1: returns f2
  /// 
  /// </remarks>
  public int OtherFace(int ff) {
    int ret = MaxPlusPINVOKE.MNEdge_OtherFace(swigCPtr, ff);
    return ret;
  }

  /// <remarks>
  /// \brief Returns the other vertex
  /// \param vv The vertex to *not* return
  /// 
  /// This is a fast way to get the other vertex that defines this edge.
  /// Good for traversals.
  /// 
  /// ex vv = v1: returns v2
  /// </remarks>
  public int OtherVert(int vv) {
    int ret = MaxPlusPINVOKE.MNEdge_OtherVert(swigCPtr, vv);
    return ret;
  }

  /// <remarks>
  /// @brief Invert the edge direction
  /// This just switches v1 and v2.
  /// </remarks>
  public void Invert() {
    MaxPlusPINVOKE.MNEdge_Invert(swigCPtr);
  }

  /// <remarks>
  /// @brief Replace a face of this edge
  /// </remarks>
  public void ReplaceFace(int of, int nf, int vv1) {
    MaxPlusPINVOKE.MNEdge_ReplaceFace__SWIG_0(swigCPtr, of, nf, vv1);
  }

  public void ReplaceFace(int of, int nf) {
    MaxPlusPINVOKE.MNEdge_ReplaceFace__SWIG_1(swigCPtr, of, nf);
  }

/// <remarks>
/// @brief Replace the vertex (keeping the direction)
/// </remarks>
  public void ReplaceVert(int ov, int nv) {
    MaxPlusPINVOKE.MNEdge_ReplaceVert(swigCPtr, ov, nv);
  }

/// <remarks>
/// @brief Indicates if this edge is uncrossable.
/// </remarks>
  public bool Uncrossable() {
    bool ret = MaxPlusPINVOKE.MNEdge_Uncrossable(swigCPtr);
    return ret;
  }

/// <remarks>
/// @brief Debug method
/// </remarks>
  public void MNDebugPrint() {
    MaxPlusPINVOKE.MNEdge_MNDebugPrint(swigCPtr);
  }


  /// <summary>
  /// @brief The first end point
  /// </summary>
  public int v1 {
    // Every get or set of v1, v2, f1 and f2 goes straight to the native edge. After Init all four
    // read -1.
    set {
      SetV1(value);
    }
    get {
      return GetV1();
    }
  }

  /// <summary>
  /// @brief The second end point.
  /// </summary>
  public int v2 {
    set {
      SetV2(value);
    }
    get {
      return GetV2();
    }
  }

  /// <summary>
  /// @brief The first face that uses this edge.
  /// </summary>
  public int f1 {
    set {
      SetF1(value);
    }
    get {
      return GetF1();
    }
  }

  /// <summary>
  /// @brief The second face that uses this edge.
  /// </summary>
  public int f2 {
    set {
      SetF2(value);
    }
    get {
      return GetF2();
    }
  }

  public int GetV1() {
    int ret = MaxPlusPINVOKE.MNEdge_GetV1(swigCPtr);
    return ret;
  }

  public void SetV1(int v) {
    MaxPlusPINVOKE.MNEdge_SetV1(swigCPtr, v);
  }

  public int GetV2() {
    int ret = MaxPlusPINVOKE.MNEdge_GetV2(swigCPtr);
    return ret;
  }

  public void SetV2(int v) {
    MaxPlusPINVOKE.MNEdge_SetV2(swigCPtr, v);
  }

  public int GetF1() {
    int ret = MaxPlusPINVOKE.MNEdge_GetF1(swigCPtr);
    return ret;
  }

  public void SetF1(int f) {
    MaxPlusPINVOKE.MNEdge_SetF1(swigCPtr, f);
  }

  public int GetF2() {
    int ret = MaxPlusPINVOKE.MNEdge_GetF2(swigCPtr);
    return ret;
  }

  public void SetF2(int f) {
    MaxPlusPINVOKE.MNEdge_SetF2(swigCPtr, f);
  }

}

}
