/*
 * Exposes a native three-index face record to managed code through a handle. The A, B and C
 * properties forward to the GetX/SetX methods, and each of those makes one native call. GetItem
 * and SetAt reach the same values by index. Disposal releases the native record only when this
 * wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class TVFace : Wrapper {
  /// <summary>
  /// Holds the pointer as typed for this class. The base class is given the upcast pointer, so the
  /// two can differ.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast before it reaches the base class, but the raw pointer is kept here so
  /// that the calls below pass the type they expect.
  /// </summary>
  internal TVFace(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.TVFace_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle rather than throwing, so callers can pass null through to
  /// native code.
  /// </summary>
  internal static HandleRef getCPtr(TVFace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TVFace() {
    Dispose();
  }

  /// <summary>
  /// The lock and the zeroed handle make a second call, or the finalizer after an explicit call,
  /// skip the native delete. A non-owning wrapper only drops its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_TVFace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Keeps no managed copy: each get and set goes to the native record, so a change made through
  /// SetA or SetAt shows up here.
  /// </summary>
  public uint A {
    set {
      SetA(value);
    } 
    get {
      return GetA();
    } 
  }

  public uint B {
    set {
      SetB(value);
    } 
    get {
      return GetB();
    } 
  }

  public uint C {
    set {
      SetC(value);
    } 
    get {
      return GetC();
    } 
  }

  /// <summary>
  /// Creates a new native face from the three values and passes true for ownership, so Dispose or
  /// finalization deletes it.
  /// </summary>
  public TVFace(uint a, uint b, uint c) : this(MaxPlusPINVOKE.new_TVFace(a, b, c), true) {
  }

  public uint GetA() {
    return MaxPlusPINVOKE.TVFace_GetA(swigCPtr);
  }

  public uint GetB() {
    return MaxPlusPINVOKE.TVFace_GetB(swigCPtr);
  }

  public uint GetC() {
    return MaxPlusPINVOKE.TVFace_GetC(swigCPtr);
  }

  public void SetA(uint a) {
    MaxPlusPINVOKE.TVFace_SetA(swigCPtr, a);
  }

  public void SetB(uint b) {
    MaxPlusPINVOKE.TVFace_SetB(swigCPtr, b);
  }

  public void SetC(uint c) {
    MaxPlusPINVOKE.TVFace_SetC(swigCPtr, c);
  }

  /// <summary>
  /// The index n goes to native code unchecked on the managed side.
  /// </summary>
  public uint GetItem(int n) {
    return MaxPlusPINVOKE.TVFace_GetItem(swigCPtr, n);
  }

  public void SetAt(int n, uint v) {
    MaxPlusPINVOKE.TVFace_SetAt(swigCPtr, n, v);
  }

}

}
