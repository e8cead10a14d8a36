namespace Autodesk.Max.MaxPlus {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <remarks>
/// When you want a new MNMapFace, call Init before beginning to fill its data.
/// </remarks>
public class MNMapFace : Wrapper {
  /// <summary>
  /// Hides the base handle. Wrapper receives the upcast pointer, while this handle keeps the
  /// MNMapFace pointer used by the calls below.
  /// </summary>
  new internal HandleRef swigCPtr;

  internal MNMapFace(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.MNMapFace_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MNMapFace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MNMapFace() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before delete_MNMapFace, so base.Dispose and any later finalizer call
  /// free nothing further.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MNMapFace(swigCPtr);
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
  /// tv reads GetDeg when enumeration begins and yields GetTV(0) through GetTV(deg-1). For a quad
  /// that is four map vertex indices. Changing deg during the loop does not change the count.
  /// </summary>
  public IEnumerable<int> tv {
    get {
      int n = GetDeg();
      for (int i = 0; i < n; ++i) {
        yield return GetTV(i);
      }
    }
  }

  /// <remarks>@brief Casts an InterfaceServer to * MNMapFace. If the reference to
  /// InterfaceServer is not an MNMapFace, this method throws a runtime_error exception.
  /// </remarks>
  public static MNMapFace _CastFrom(InterfaceServer b) {
    MNMapFace ret = new MNMapFace(MaxPlusPINVOKE.MNMapFace__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <remarks>
/// @brief The Degree or Valency or number of sides of the face. ie the number of vertices sticking out.
/// </remarks>
  public int GetDeg() {
    int ret = MaxPlusPINVOKE.MNMapFace_GetDeg(swigCPtr);
    return ret;
  }

  public void SetDeg(int d) {
    MaxPlusPINVOKE.MNMapFace_SetDeg(swigCPtr, d);
  }

/// <remarks>
/// @brief Returns the ith element in the face array.
/// </remarks>
  public int GetTV(int i) {
    int ret = MaxPlusPINVOKE.MNMapFace_GetTV(swigCPtr, i);
    return ret;
  }

  /// <summary>
  /// The whole list is set in one call. A null list becomes a zero handle, and a native error is
  /// rethrown here.
  /// </summary>
  public void SetTV(IntList list) {
    MaxPlusPINVOKE.MNMapFace_SetTV(swigCPtr, IntList.getCPtr(list));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <remarks>
/// @brief Initializes this face
/// </remarks>
  public void Init() {
    MaxPlusPINVOKE.MNMapFace_Init(swigCPtr);
  }

/// <remarks>
/// @brief Clears this face
/// </remarks>
  public void Clear() {
    MaxPlusPINVOKE.MNMapFace_Clear(swigCPtr);
  }

/// <remarks>
/// @brief Directly set the number of allocated slots in the face
/// </remarks>
  public void SetAlloc(int d) {
    // Allocated slots and the used size are set separately. SetSize below changes only the vertex
    // count.
    MaxPlusPINVOKE.MNMapFace_SetAlloc(swigCPtr, d);
  }

/// <remarks>
/// @brief Directly set the Number of Vertices in this map face.
/// </remarks>
  public void SetSize(int d) {
    MaxPlusPINVOKE.MNMapFace_SetSize(swigCPtr, d);
  }

/// <remarks>
/// @brief Inserts num elements after pos.
/// \param pos after which to insert
/// \param num number of elements to insert.
/// </remarks>
  public void Insert(int pos, int num) {
    // Integer-only calls like Insert, Delete and RotateStart do not check for a pending native
    // exception.
    MaxPlusPINVOKE.MNMapFace_Insert__SWIG_0(swigCPtr, pos, num);
  }

  public void Insert(int pos) {
    MaxPlusPINVOKE.MNMapFace_Insert__SWIG_1(swigCPtr, pos);
  }

/// <remarks>
/// @brief Deletes num elements starting at pos.
/// </remarks>
  public void Delete(int pos, int num) {
    MaxPlusPINVOKE.MNMapFace_Delete__SWIG_0(swigCPtr, pos, num);
  }

  public void Delete(int pos) {
    MaxPlusPINVOKE.MNMapFace_Delete__SWIG_1(swigCPtr, pos);
  }

/// <remarks>
/// @brief Rotates the face so that it starts at newstart.
/// </remarks>
  public void RotateStart(int newstart) {
    MaxPlusPINVOKE.MNMapFace_RotateStart(swigCPtr, newstart);
  }

/// <remarks>
/// @brief Flips this face normal around.
/// </remarks>
  public void Flip() {
    MaxPlusPINVOKE.MNMapFace_Flip(swigCPtr);
  }

/// <remarks>
/// @brief Returns the position of vertex vv
/// </remarks>
  public int VertIndex(int vv) {
    int ret = MaxPlusPINVOKE.MNMapFace_VertIndex(swigCPtr, vv);
    return ret;
  }

/// <remarks>
/// @brief Replace all the elements referencing ov with nv in this face.
/// </remarks>
  public void ReplaceVert(int ov, int nv) {
    MaxPlusPINVOKE.MNMapFace_ReplaceVert(swigCPtr, ov, nv);
  }

/// <remarks>
/// @brief Debug Print
/// </remarks>
  public void MNDebugPrint() {
    MaxPlusPINVOKE.MNMapFace_MNDebugPrint(swigCPtr);
  }


}

}
