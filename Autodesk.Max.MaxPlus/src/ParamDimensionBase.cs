/*
 * Wraps a native ParamDimensionBase, reporting its dimension type and mapping floats through
 * Convert and UnConvert. In the dispose chain it sits between Wrapper and ParamDimension.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ParamDimensionBase : Wrapper {
  private HandleRef swigCPtr;

  internal ParamDimensionBase(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ParamDimensionBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParamDimensionBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParamDimensionBase() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ParamDimensionBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static ParamDimensionBase _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    ParamDimensionBase ret = new ParamDimensionBase(MaxPlusPINVOKE.ParamDimensionBase__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DimType.Type GetDimensionType() {
    // The native int is cast straight to DimType.Type. A C# enum cast does not validate, so a
    // value with no matching member is kept as it is.
    DimType.Type ret = (DimType.Type)MaxPlusPINVOKE.ParamDimensionBase_GetDimensionType(swigCPtr);
    return ret;
  }

  public float Convert(float value) {
    // The float passes through the native conversion with no managed rounding or range check.
    // UnConvert below works the same way.
    float ret = MaxPlusPINVOKE.ParamDimensionBase_Convert(swigCPtr, value);
    return ret;
  }

  public float UnConvert(float value) {
    float ret = MaxPlusPINVOKE.ParamDimensionBase_UnConvert(swigCPtr, value);
    return ret;
  }

}

}
