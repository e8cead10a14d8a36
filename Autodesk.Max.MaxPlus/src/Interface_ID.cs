/*
 * Wraps a native Interface_ID pointer; an owning wrapper deletes it once, on Dispose or
 * finalization.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Interface_ID : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer passed through the upcast entry point, while this field
  /// keeps the unconverted one for the delete call.
  /// </summary>
  internal Interface_ID(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Interface_ID_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Interface_ID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Interface_ID() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Interface_ID(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
