/*
 * Wraps a native parameter map as a Wrapper subclass and forwards each call through MaxPlusPINVOKE
 * with its own typed pointer.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

public class IParamMap : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the upcast call, while this class keeps the
  /// original pointer for its own calls.
  /// </summary>
  internal IParamMap(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.IParamMap_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IParamMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IParamMap() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is inherited, so clearing it here means base.Dispose later reads false.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IParamMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static IParamMap _CastFrom(InterfaceServer b) {
    // A null source becomes a zero pointer, and any native error is rethrown before the wrapper is
    // returned.
    IParamMap ret = new IParamMap(MaxPlusPINVOKE.IParamMap__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Invalidate() {
    MaxPlusPINVOKE.IParamMap_Invalidate(swigCPtr);
  }

  public IParamArray GetParamArray() {
    return new IParamArray(MaxPlusPINVOKE.IParamMap_GetParamArray(swigCPtr), true);
  }

}

}
