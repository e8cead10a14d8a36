/*
 * Exposes static naming helpers backed by native code. The class also holds a handle with the same
 * ownership and Dispose logic as the other wrappers, but it has only an internal constructor.
 * AssignNew has overloads for Mtl and Texmap, and the suffix length is read and set as a ushort.
 * MakeNodeNameUnique returns a new owning WStr.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Names : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Names(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Names obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1821:RemoveEmptyFinalizers")]
  ~Names() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Names(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static void AssignNew(Mtl m) {
    // m is passed by handle, so a null material reaches native code as a zero handle.
    MaxPlusPINVOKE.Names_AssignNew__SWIG_0(Mtl.getCPtr(m));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void AssignNew(Texmap m) {
    MaxPlusPINVOKE.Names_AssignNew__SWIG_1(Texmap.getCPtr(m));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SetSuffixLength(ushort suffixLength) {
    // Static call: no handle is passed, so the value is not tied to any Names instance.
    MaxPlusPINVOKE.Names_SetSuffixLength(suffixLength);
  }

  public static ushort GetSuffixLength() {
    ushort ret = MaxPlusPINVOKE.Names_GetSuffixLength();
    return ret;
  }

  public static WStr MakeNodeNameUnique(WStr name) {
    // The result wrapper is created before the pending-exception check runs.
    global::System.IntPtr cPtr = MaxPlusPINVOKE.Names_MakeNodeNameUnique(WStr.getCPtr(name));
    WStr ret = new WStr(cPtr, true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
