/*
 * Extends the reference-maker wrapper with target-side calls. It keeps its own unconverted native
 * pointer beside the one passed up through ReferenceTarget_SWIGUpcast. Disposal deletes the native
 * object at this level when it is owned, then hands off to ReferenceMaker.Dispose.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class ReferenceTarget : ReferenceMaker {
  private HandleRef swigCPtr;

  internal ReferenceTarget(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ReferenceTarget_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ReferenceTarget obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReferenceTarget() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the inherited flag. Clearing it here before base.Dispose stops the
  /// ReferenceMaker level from issuing its own delete for the same object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ReferenceTarget(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static ReferenceTarget _CastFrom(InterfaceServer b) {
    ReferenceTarget ret = new ReferenceTarget(MaxPlusPINVOKE.ReferenceTarget__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ReferenceTarget _CreateWrapper(IntPtr referencetarget_pointer) {
    return new ReferenceTarget(MaxPlusPINVOKE.ReferenceTarget__CreateWrapper(referencetarget_pointer), true);
  }

  public static ReferenceTarget _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new ReferenceTarget(MaxPlusPINVOKE.ReferenceTarget__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  public void _SetValue(IntPtr referencetarget_pointer) {
    MaxPlusPINVOKE.ReferenceTarget__SetValue(swigCPtr, referencetarget_pointer);
  }

  public void MaybeAutoDelete() {
    MaxPlusPINVOKE.ReferenceTarget_MaybeAutoDelete(swigCPtr);
  }

  public void NotifyTarget(int message, ReferenceMaker hMaker) {
    // A null maker is sent as a null pointer, and any exception the native call left pending is
    // rethrown here.
    MaxPlusPINVOKE.ReferenceTarget_NotifyTarget(swigCPtr, message, ReferenceMaker.getCPtr(hMaker));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public INode FindDependentNode() {
    // The returned INode wrapper is created with ownership set, so disposing it deletes what it
    // points to.
    return new INode(MaxPlusPINVOKE.ReferenceTarget_FindDependentNode(swigCPtr), true);
  }

}

}
