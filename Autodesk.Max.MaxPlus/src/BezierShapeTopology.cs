/*
 * Wraps a native shape-topology record that BezierShape.GetTopology fills in. It offers a
 * readiness check, an equality test against another record, and its count list and closure bits as
 * IntList and BitArray wrappers with ownership. Disposal follows the same ownership rule as
 * BezierShape.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class BezierShapeTopology : Wrapper {
  private HandleRef swigCPtr;

  internal BezierShapeTopology(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.BezierShapeTopology_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BezierShapeTopology obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BezierShapeTopology() {
    	Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BezierShapeTopology(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// This overloads object.Equals rather than overriding it, so it runs only when the argument's
  /// static type is BezierShapeTopology. A null t becomes a zero handle, and any queued native
  /// exception is thrown.
  /// </summary>
  public bool Equals(BezierShapeTopology t) {
    bool ret = MaxPlusPINVOKE.BezierShapeTopology_Equals(swigCPtr, BezierShapeTopology.getCPtr(t));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetReady() {
    bool ret = MaxPlusPINVOKE.BezierShapeTopology_GetReady(swigCPtr);
    return ret;
  }

  public IntList GetKCount() {
    IntList ret = new IntList(MaxPlusPINVOKE.BezierShapeTopology_GetKCount(swigCPtr), true);
    return ret;
  }

  public BitArray GetClosed() {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BezierShapeTopology_GetClosed(swigCPtr), true);
    return ret;
  }
}
}
