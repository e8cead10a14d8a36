namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

/// <summary>
/// An instance of the CoordinateSystem class provides a namespace for coordinate system and center functions.
/// </summary>
public class CoordinateSystem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Only code in this assembly can wrap a pointer; every public member is static, so callers never
  /// need an instance.
  /// </summary>
  internal CoordinateSystem(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoordinateSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CoordinateSystem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_CoordinateSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Gets the current MCS.
  /// </summary>
  /// <param name="name">Buffer for untyped system names. Only for Untyped3ds Axes.</param>
  public static void GetCurrent(WStr name) {
    // The name is written into the caller's WStr; a null WStr is passed as a zero handle. A native
    // error is rethrown after the call.
    MaxPlusPINVOKE.CoordinateSystem_GetCurrent(WStr.getCPtr(name));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds a node to the list of nodes referenced by the coordinate system rollup.
  /// </summary>
  /// <param name="node">The node to add.</param>
  public static void AddReferencedNode(INode node) {
    // A null node is passed as a zero handle; any exception the native side records is rethrown
    // after the call.
    MaxPlusPINVOKE.CoordinateSystem_AddReferencedNode(INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the node that is used as an MCS when the Reference Coordinate System is set to "Pick".
  /// </summary>
  /// <returns>The reference node set with the "Pick" Reference Coordinate System.</returns>
  public static INode GetReferenceNode() {
    // The node wrapper is created with the ownership argument set to true.
    return new INode(MaxPlusPINVOKE.CoordinateSystem_GetReferenceNode(), true);
  }

  /// <summary>
  /// Returns the current transform center.
  /// </summary>
  /// <returns>The current transform center. One of the values listed under Transform Type-In Offset Center.</returns>
  public static int GetCenter() {
    // The raw int from the native side is returned unchanged; no enum is applied here.
    return MaxPlusPINVOKE.CoordinateSystem_GetCenter();
  }

  /// <summary>
  /// Sets the transform center.
  /// </summary>
  /// <param name="c">The center to use. One of the center values.</param>
  public static void SetCenter(int c) {
    // The value goes to the native side unchecked against the center values, and no pending
    // exception is checked.
    MaxPlusPINVOKE.CoordinateSystem_SetCenter(c);
  }

  /// <summary>
  /// Disables center mode.
  /// </summary>
  /// <param name="enabled">True to disable, false otherwise.</param>
  public static void EnableCenter(bool enabled) {
    MaxPlusPINVOKE.CoordinateSystem_EnableCenter(enabled);
  }

  /// <summary>
  /// Gets the current MCS Reference Coordinate System.
  /// </summary>
  /// <returns>The current Reference Coordinate System. One of the Coordinate System values.</returns>
  public static int GetReferenceSystem() {
    // The raw int is returned as is; compare it against the Coordinate System values yourself.
    return MaxPlusPINVOKE.CoordinateSystem_GetReferenceSystem();
  }

  /// <summary>
  /// Sets the MCS Reference Coordinate System.
  /// </summary>
  /// <param name="c">One of the Coordinate System values.</param>
  public static void SetReferenceSystem(int c) {
    // The value is passed unchecked and no pending exception is checked after the call.
    MaxPlusPINVOKE.CoordinateSystem_SetReferenceSystem(c);
  }

  /// <summary>
  /// Disables the Reference Coordinate System mode.
  /// </summary>
  /// <param name="enabled">True to disable, false otherwise.</param>
  public static void EnableReferenceSystem(bool enabled) {
    MaxPlusPINVOKE.CoordinateSystem_EnableReferenceSystem(enabled);
  }

}

}
