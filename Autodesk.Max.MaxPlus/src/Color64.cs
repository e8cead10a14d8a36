/*
 * Color64 wraps a native 64-bit colour object whose red, green, blue and alpha channels are each a
 * ushort (0 to 65535). Every getter and setter passes the stored native pointer to a
 * MaxPlusPINVOKE call, so the channel values live only on the native side. The Wrapper base class
 * receives an upcast copy of the same pointer, and Dispose releases this class's handle before the
 * base releases its own. Whether Dispose deletes the native object depends on the ownership flag
 * given at construction.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class Color64 : Wrapper {
  /// <summary>
  /// Raw pointer to the native Color64, kept apart from the upcast pointer held by Wrapper; it is
  /// zeroed once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is given the upcast pointer and this class keeps the original one, so both layers
  /// address the same native object; cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  internal Color64(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Color64_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base getCPtr so callers get the Color64 pointer rather than the upcast one; a null
  /// wrapper yields a zero handle.
  /// </summary>
  new internal static HandleRef getCPtr(Color64 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Color64() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag (inherited from Wrapper) is cleared before delete, so a second Dispose or
  /// the finalizer never deletes the same native object twice; the handle is zeroed even when not
  /// owned, and base.Dispose runs afterwards under the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Color64(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each overload calls its own native constructor, so any channel left out gets whatever value
  /// that native constructor chooses; the wrapper always owns the result.
  /// </summary>
  public Color64(ushort vr, ushort vg, ushort vb, ushort va) : this(MaxPlusPINVOKE.new_Color64__SWIG_0(vr, vg, vb, va), true) {
  }

  public Color64(ushort vr, ushort vg, ushort vb) : this(MaxPlusPINVOKE.new_Color64__SWIG_1(vr, vg, vb), true) {
  }

  public Color64(ushort vr, ushort vg) : this(MaxPlusPINVOKE.new_Color64__SWIG_2(vr, vg), true) {
  }

  public Color64(ushort vr) : this(MaxPlusPINVOKE.new_Color64__SWIG_3(vr), true) {
  }

  public Color64() : this(MaxPlusPINVOKE.new_Color64__SWIG_4(), true) {
  }

  /// <summary>
  /// Reads the channel from the native object on every call; nothing is cached here.
  /// </summary>
  public ushort GetR() {
    ushort ret = MaxPlusPINVOKE.Color64_GetR(swigCPtr);
    return ret;
  }

  public ushort GetG() {
    ushort ret = MaxPlusPINVOKE.Color64_GetG(swigCPtr);
    return ret;
  }

  public ushort GetB() {
    ushort ret = MaxPlusPINVOKE.Color64_GetB(swigCPtr);
    return ret;
  }

  public ushort GetA() {
    ushort ret = MaxPlusPINVOKE.Color64_GetA(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Writes straight into the native object, so other wrappers over the same pointer see the
  /// change.
  /// </summary>
  public void SetR(ushort value) {
    MaxPlusPINVOKE.Color64_SetR(swigCPtr, value);
  }

  public void SetG(ushort value) {
    MaxPlusPINVOKE.Color64_SetG(swigCPtr, value);
  }

  public void SetB(ushort value) {
    MaxPlusPINVOKE.Color64_SetB(swigCPtr, value);
  }

  public void SetA(ushort value) {
    MaxPlusPINVOKE.Color64_SetA(swigCPtr, value);
  }

  /// <summary>
  /// The returned string wrapper owns its native memory and deletes it when disposed.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.Color64__ToString(swigCPtr);
    SWIGTYPE_p_WStr ret = new SWIGTYPE_p_WStr(cPtr, true);
    return ret;
  }
}

}
