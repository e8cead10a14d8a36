/*
 * Wraps a native ParamDimension, adding scale and name queries to the Convert and UnConvert calls
 * inherited from ParamDimensionBase. Static getters return wrappers for fixed dimensions (world,
 * angle, two color forms, percent, normalized, segments, time) and a default one. Each static
 * getter wraps the returned pointer with ownership set.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ParamDimension : ParamDimensionBase {
  private HandleRef swigCPtr;

  internal ParamDimension(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ParamDimension_SWIGUpcast(cPtr), cMemoryOwn) {
    // swigCPtr keeps the raw pointer for ParamDimension calls, while ParamDimensionBase stores the
    // upcast one for its own calls.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParamDimension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParamDimension() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // This level releases its pointer first. base.Dispose then runs the ParamDimensionBase and
      // Wrapper levels in turn. A repeated call skips the delete because the handle is already
      // zero.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ParamDimension(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static ParamDimension _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    // A native error recorded during the cast is thrown after the owning wrapper is built.
    ParamDimension ret = new ParamDimension(MaxPlusPINVOKE.ParamDimension__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetDimScale() {
    float ret = MaxPlusPINVOKE.ParamDimension_GetDimScale(swigCPtr);
    return ret;
  }

  public void SetDimScale() {
    // SetDimScale passes only the handle; no scale value is supplied from managed code.
    MaxPlusPINVOKE.ParamDimension_SetDimScale(swigCPtr);
  }

  public string GetDimensionName() {
    // The name is copied into a new managed string, and a zero pointer gives null.
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ParamDimension_GetDimensionName(swigCPtr));
    return ret;
  }

  public static ParamDimension GetStdWorldDim() {
    // Each call builds a new wrapper, so repeated calls give distinct managed objects, not one
    // shared instance.
    ParamDimension ret = new ParamDimension(MaxPlusPINVOKE.ParamDimension_GetStdWorldDim(), true);
    return ret;
  }

  public static ParamDimension GetStdAngleDim() {
    ParamDimension ret = new ParamDimension(MaxPlusPINVOKE.ParamDimension_GetStdAngleDim(), true);
    return ret;
  }

  public static ParamDimension GetStdColorDim() {
    ParamDimension ret = new ParamDimension(MaxPlusPINVOKE.ParamDimension_GetStdColorDim(), true);
    return ret;
  }

  public static ParamDimension GetStdColor255Dim() {
    ParamDimension ret = new ParamDimension(MaxPlusPINVOKE.ParamDimension_GetStdColor255Dim(), true);
    return ret;
  }

  public static ParamDimension GetStdPercentDim() {
    ParamDimension ret = new ParamDimension(MaxPlusPINVOKE.ParamDimension_GetStdPercentDim(), true);
    return ret;
  }

  public static ParamDimension GetStdNormalizedDim() {
    ParamDimension ret = new ParamDimension(MaxPlusPINVOKE.ParamDimension_GetStdNormalizedDim(), true);
    return ret;
  }

  public static ParamDimension GetStdSegmentsDim() {
    ParamDimension ret = new ParamDimension(MaxPlusPINVOKE.ParamDimension_GetStdSegmentsDim(), true);
    return ret;
  }

  public static ParamDimension GetStdTimeDim() {
    ParamDimension ret = new ParamDimension(MaxPlusPINVOKE.ParamDimension_GetStdTimeDim(), true);
    return ret;
  }

  public static ParamDimension GetDefaultDim() {
    // GetDefaultDim follows the same pattern as the standard getters above.
    ParamDimension ret = new ParamDimension(MaxPlusPINVOKE.ParamDimension_GetDefaultDim(), true);
    return ret;
  }

}

}
