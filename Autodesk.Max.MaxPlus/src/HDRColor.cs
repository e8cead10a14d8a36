/*
 * Wraps a native floating-point RGBA color with per-channel getters and setters, a clip helper and
 * a string form. Each public constructor calls its own native constructor and hands the result to
 * the internal one with ownership set, so the wrapper deletes that color on Dispose. Channel reads
 * and writes act directly on the native color, and nothing is cached on the managed side.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class HDRColor : Wrapper {
  private HandleRef swigCPtr;

  internal HDRColor(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.HDRColor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HDRColor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HDRColor() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_HDRColor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The shorter overloads call separate native constructors; the values that omitted channels
  /// receive are set there, not here.
  /// </summary>
  public HDRColor(float vr, float vg, float vb, float va) : this(MaxPlusPINVOKE.new_HDRColor__SWIG_0(vr, vg, vb, va), true) {
  }

  public HDRColor(float vr, float vg, float vb) : this(MaxPlusPINVOKE.new_HDRColor__SWIG_1(vr, vg, vb), true) {
  }

  public HDRColor(float vr, float vg) : this(MaxPlusPINVOKE.new_HDRColor__SWIG_2(vr, vg), true) {
  }

  public HDRColor(float vr) : this(MaxPlusPINVOKE.new_HDRColor__SWIG_3(vr), true) {
  }

  public HDRColor() : this(MaxPlusPINVOKE.new_HDRColor__SWIG_4(), true) {
  }

  /// <summary>
  /// Static, so it takes no color handle; native code maps a single float channel value to a
  /// UInt16.
  /// </summary>
  public static UInt16 ClipColor(float c) {
    return MaxPlusPINVOKE.HDRColor_ClipColor(c);
  }

  public float GetR() {
    return MaxPlusPINVOKE.HDRColor_GetR(swigCPtr);
  }

  public float GetG() {
    return MaxPlusPINVOKE.HDRColor_GetG(swigCPtr);
  }

  public float GetB() {
    return MaxPlusPINVOKE.HDRColor_GetB(swigCPtr);
  }

  public float GetA() {
    return MaxPlusPINVOKE.HDRColor_GetA(swigCPtr);
  }

  public void SetR(float value) {
    MaxPlusPINVOKE.HDRColor_SetR(swigCPtr, value);
  }

  public void SetG(float value) {
    MaxPlusPINVOKE.HDRColor_SetG(swigCPtr, value);
  }

  public void SetB(float value) {
    MaxPlusPINVOKE.HDRColor_SetB(swigCPtr, value);
  }

  public void SetA(float value) {
    MaxPlusPINVOKE.HDRColor_SetA(swigCPtr, value);
  }

  /// <summary>
  /// Overrides the Wrapper string hook, and the returned WStr wrapper owns its native string.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.HDRColor__ToString(swigCPtr), true);
  }

}

}
