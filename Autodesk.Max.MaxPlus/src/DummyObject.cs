/*
 * Holds a native DummyObject pointer; Dispose deletes it only when owned, zeroes the handle and
 * then runs the base Dispose.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class DummyObject : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer returned by DummyObject_SWIGUpcast, while swigCPtr keeps
  /// the original one.
  /// </summary>
  internal DummyObject(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.DummyObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DummyObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DummyObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_DummyObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
