/*
 * Wraps a native GUID object. The constructor hands an upcast pointer to the Wrapper base and
 * keeps its own handle for the MaxGuid calls. The public constructors and both factories pass true
 * for ownership. Dispose deletes the native object at most once if it is owned, then calls
 * base.Dispose.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class MaxGuid : Wrapper {
  private HandleRef swigCPtr;
  internal MaxGuid(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.MaxGuid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MaxGuid obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MaxGuid() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MaxGuid(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public MaxGuid() : this(MaxPlusPINVOKE.new_MaxGuid__SWIG_0(), true) {
  }

  public MaxGuid(string maxGuid) : this(MaxPlusPINVOKE.new_MaxGuid__SWIG_1(maxGuid), true) {
  }

  /// <summary>
  /// Wraps a raw native GUID pointer; the result owns the object that MaxGuid__CreateWrapper
  /// returns.
  /// </summary>
  public static MaxGuid _CreateWrapper(IntPtr maxGuid_pointer) {
    return new MaxGuid(MaxPlusPINVOKE.MaxGuid__CreateWrapper(maxGuid_pointer), true);
  }

  public static MaxGuid _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new MaxGuid(MaxPlusPINVOKE.MaxGuid__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  public void _SetValue(IntPtr maxGuid_pointer) {
    MaxPlusPINVOKE.MaxGuid__SetValue(swigCPtr, maxGuid_pointer);
  }

  /// <summary>
  /// Returns an owning WStr handle rather than a .NET string.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.MaxGuid__ToString(swigCPtr), true);
  }

}

}
