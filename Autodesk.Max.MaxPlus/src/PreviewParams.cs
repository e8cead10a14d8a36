/*
 * Holds a native set of preview options and exposes each one as a Get/Set pair that calls
 * MaxPlusPINVOKE with swigCPtr. No value is cached or checked in managed code. A caller either
 * builds a fresh native object with the public constructor or fetches one with GetViewportPreview,
 * then adjusts fields such as start, end, skip, fps and the display toggles. Both creation paths
 * mark the wrapper as owner, so Dispose or the finalizer deletes the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class PreviewParams : Wrapper {
  /// <summary>
  /// Pointer to the native PreviewParams. The Wrapper base gets the upcast form from
  /// PreviewParams_SWIGUpcast instead.
  /// </summary>
  private HandleRef swigCPtr;

  internal PreviewParams(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.PreviewParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PreviewParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PreviewParams() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. Every wrapper zeroes its handle, so
        // calls made after Dispose send a zero handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PreviewParams(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Allocates a new native object and chains to the internal constructor with ownership set to
  /// true.
  /// </summary>
  public PreviewParams() : this(MaxPlusPINVOKE.new_PreviewParams(), true) {
  }

  public bool GetOutputType() {
    bool ret = MaxPlusPINVOKE.PreviewParams_GetOutputType(swigCPtr);
    return ret;
  }

  public int GetPctSize() {
    int ret = MaxPlusPINVOKE.PreviewParams_GetPctSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Start, end and skip are independent ints here, and this wrapper enforces no rule between them,
  /// such as start coming before end.
  /// </summary>
  public int GetStart() {
    int ret = MaxPlusPINVOKE.PreviewParams_GetStart(swigCPtr);
    return ret;
  }

  public int GetEnd() {
    int ret = MaxPlusPINVOKE.PreviewParams_GetEnd(swigCPtr);
    return ret;
  }

  public int GetSkip() {
    int ret = MaxPlusPINVOKE.PreviewParams_GetSkip(swigCPtr);
    return ret;
  }

  public int GetFps() {
    int ret = MaxPlusPINVOKE.PreviewParams_GetFps(swigCPtr);
    return ret;
  }

  public bool GetDspGeometry() {
    bool ret = MaxPlusPINVOKE.PreviewParams_GetDspGeometry(swigCPtr);
    return ret;
  }

  public bool GetDspShapes() {
    bool ret = MaxPlusPINVOKE.PreviewParams_GetDspShapes(swigCPtr);
    return ret;
  }

  public bool GetDspLights() {
    bool ret = MaxPlusPINVOKE.PreviewParams_GetDspLights(swigCPtr);
    return ret;
  }

  public bool GetDspCameras() {
    bool ret = MaxPlusPINVOKE.PreviewParams_GetDspCameras(swigCPtr);
    return ret;
  }

  public bool GetDspHelpers() {
    bool ret = MaxPlusPINVOKE.PreviewParams_GetDspHelpers(swigCPtr);
    return ret;
  }

  public bool GetDspSpaceWarps() {
    bool ret = MaxPlusPINVOKE.PreviewParams_GetDspSpaceWarps(swigCPtr);
    return ret;
  }

  public bool GetDspGrid() {
    bool ret = MaxPlusPINVOKE.PreviewParams_GetDspGrid(swigCPtr);
    return ret;
  }

  public bool GetDspSafeFrame() {
    bool ret = MaxPlusPINVOKE.PreviewParams_GetDspSafeFrame(swigCPtr);
    return ret;
  }

  public bool GetDspFrameNums() {
    bool ret = MaxPlusPINVOKE.PreviewParams_GetDspFrameNums(swigCPtr);
    return ret;
  }

  public int GetRndLevel() {
    int ret = MaxPlusPINVOKE.PreviewParams_GetRndLevel(swigCPtr);
    return ret;
  }

  public int GetDspBkg() {
    int ret = MaxPlusPINVOKE.PreviewParams_GetDspBkg(swigCPtr);
    return ret;
  }

  public void SetOutputType(bool value)
{
    MaxPlusPINVOKE.PreviewParams_SetOutputType(swigCPtr, value);
  }

  /// <summary>
  /// Like the other setters, this writes directly into the native object and returns nothing, so an
  /// out-of-range value is not reported here.
  /// </summary>
  public void SetPctSize(int value)
{
    MaxPlusPINVOKE.PreviewParams_SetPctSize(swigCPtr, value);
  }

  public void SetStart(int value)
{
    MaxPlusPINVOKE.PreviewParams_SetStart(swigCPtr, value);
  }

  public void SetEnd(int value)
{
    MaxPlusPINVOKE.PreviewParams_SetEnd(swigCPtr, value);
  }

  public void SetSkip(int value)
{
    MaxPlusPINVOKE.PreviewParams_SetSkip(swigCPtr, value);
  }

  public void SetFps(int value)
{
    MaxPlusPINVOKE.PreviewParams_SetFps(swigCPtr, value);
  }

  public void SetDspGeometry(bool value)
{
    MaxPlusPINVOKE.PreviewParams_SetDspGeometry(swigCPtr, value);
  }

  public void SetDspShapes(bool value)
{
    MaxPlusPINVOKE.PreviewParams_SetDspShapes(swigCPtr, value);
  }

  public void SetDspLights(bool value)
{
    MaxPlusPINVOKE.PreviewParams_SetDspLights(swigCPtr, value);
  }

  public void SetDspCameras(bool value)
{
    MaxPlusPINVOKE.PreviewParams_SetDspCameras(swigCPtr, value);
  }

  public void SetDspHelpers(bool value)
{
    MaxPlusPINVOKE.PreviewParams_SetDspHelpers(swigCPtr, value);
  }

  public void SetDspSpaceWarps(bool value)
{
    MaxPlusPINVOKE.PreviewParams_SetDspSpaceWarps(swigCPtr, value);
  }

  public void SetDspGrid(bool value)
{
    MaxPlusPINVOKE.PreviewParams_SetDspGrid(swigCPtr, value);
  }

  public void SetDspSafeFrame(bool value)
{
    MaxPlusPINVOKE.PreviewParams_SetDspSafeFrame(swigCPtr, value);
  }

  public void SetDspFrameNums(bool value)
{
    MaxPlusPINVOKE.PreviewParams_SetDspFrameNums(swigCPtr, value);
  }

  public void SetRndLevel(int value)
{
    MaxPlusPINVOKE.PreviewParams_SetRndLevel(swigCPtr, value);
  }

  public void SetDspBkg(int value)
{
    MaxPlusPINVOKE.PreviewParams_SetDspBkg(swigCPtr, value);
  }

  public static PreviewParams GetViewportPreview() {
    // Each call builds a new wrapper with ownership true, so every returned object should be
    // disposed by its caller.
    return new PreviewParams(MaxPlusPINVOKE.PreviewParams_GetViewportPreview(), true);
  }

}

}
