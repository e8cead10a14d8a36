/*
 * Wraps a native bitmap-storage object in a managed class and forwards every call through
 * MaxPlusPINVOKE with the stored native handle. Pixel reads return newly wrapped Color64 or
 * HDRColor objects that hold ownership of their native result. Writes, fills and crops pass the
 * native pointers of colors the caller supplies. Calls that take wrapped objects check
 * SWIGPendingException afterwards and rethrow any error the native side recorded. Dispose zeroes
 * the handle that every method passes on, so the wrapper must not be disposed while it is still in
 * use.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class BitmapStorage : BaseInterfaceServer {
  /// <summary>
  /// Native pointer typed as BitmapStorage. The base class receives the upcast pointer instead, so
  /// the two can differ. HandleRef keeps this wrapper reachable until each native call returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. _CastFrom always passes true.
  /// </summary>
  internal BitmapStorage(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.BitmapStorage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BitmapStorage obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer and no
    // NullReferenceException is thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This finalizer path runs Dispose for wrappers that were never disposed explicitly.
  /// </summary>
  ~BitmapStorage() {
    Dispose();
  }

  public override void Dispose() {
    // The lock stops the finalizer and an explicit Dispose call from interleaving on the same
    // wrapper.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so later Dispose calls treat the object as not
          // owned.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BitmapStorage(swigCPtr);
        }
        // Zeroing the handle makes repeat Dispose calls skip this block. Any method called
        // afterwards passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns the same value as GetBitmapType, exposed as a property.
  /// </summary>
  public int Type {
    get {
      return GetBitmapType();
    }
  }


  public static BitmapStorage _CastFrom(InterfaceServer b) {
    // The new wrapper takes ownership of whatever pointer the native cast returns. Any recorded
    // native error is then rethrown.
    BitmapStorage ret = new BitmapStorage(MaxPlusPINVOKE.BitmapStorage__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new modifier hides the base member of the same name. A call made through a base-class
  /// reference reaches the base version, not this one. The same holds for every member marked new
  /// in this class.
  /// </summary>
  public new float SetGamma(float gam) {
    return MaxPlusPINVOKE.BitmapStorage_SetGamma(swigCPtr, gam);
  }

  public bool HasGamma() {
    return MaxPlusPINVOKE.BitmapStorage_HasGamma(swigCPtr);
  }

  public void SetHasGamma(bool onOff) {
    MaxPlusPINVOKE.BitmapStorage_SetHasGamma(swigCPtr, onOff);
  }

  public int GetOpenMode() {
    return MaxPlusPINVOKE.BitmapStorage_GetOpenMode(swigCPtr);
  }

  public new int GetWidth() {
    return MaxPlusPINVOKE.BitmapStorage_GetWidth(swigCPtr);
  }

  public new int GetHeight() {
    return MaxPlusPINVOKE.BitmapStorage_GetHeight(swigCPtr);
  }

  public float GetAspect() {
    return MaxPlusPINVOKE.BitmapStorage_GetAspect(swigCPtr);
  }

  public new float GetGamma() {
    return MaxPlusPINVOKE.BitmapStorage_GetGamma(swigCPtr);
  }

  public bool IsPaletted() {
    return MaxPlusPINVOKE.BitmapStorage_IsPaletted(swigCPtr);
  }

  public bool IsDithered() {
    return MaxPlusPINVOKE.BitmapStorage_IsDithered(swigCPtr);
  }

  public bool HasPreMultipliedAlpha() {
    return MaxPlusPINVOKE.BitmapStorage_HasPreMultipliedAlpha(swigCPtr);
  }

  public bool HasAlpha() {
    return MaxPlusPINVOKE.BitmapStorage_HasAlpha(swigCPtr);
  }

  public new void SetUseScaleColors(bool on) {
    MaxPlusPINVOKE.BitmapStorage_SetUseScaleColors(swigCPtr, on);
  }

  public new bool GetUseScaleColors() {
    return MaxPlusPINVOKE.BitmapStorage_GetUseScaleColors(swigCPtr);
  }

  /// <summary>
  /// Both native pointers are passed and nothing is returned, so any result can only come back
  /// through the objects passed in. ClampScaleColorA and the static Clamp and Scale methods follow
  /// the same shape.
  /// </summary>
  public void ClampScaleColor(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.BitmapStorage_ClampScaleColor(swigCPtr, Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClampScaleColorA(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.BitmapStorage_ClampScaleColorA(swigCPtr, Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetBitmapType() {
    return MaxPlusPINVOKE.BitmapStorage_GetBitmapType(swigCPtr);
  }

  /// <summary>
  /// GetFlags returns int while SetFlags and ClearFlags take uint, so mask comparisons need a cast
  /// on one side.
  /// </summary>
  public int GetFlags() {
    return MaxPlusPINVOKE.BitmapStorage_GetFlags(swigCPtr);
  }

  public void SetFlags(uint f) {
    MaxPlusPINVOKE.BitmapStorage_SetFlags(swigCPtr, f);
  }

  public void ClearFlags(uint f) {
    MaxPlusPINVOKE.BitmapStorage_ClearFlags(swigCPtr, f);
  }

  public int GetMaxRGBLevel() {
    return MaxPlusPINVOKE.BitmapStorage_GetMaxRGBLevel(swigCPtr);
  }

  public int GetMaxAlphaLevel() {
    return MaxPlusPINVOKE.BitmapStorage_GetMaxAlphaLevel(swigCPtr);
  }

  public int IsHighDynamicRange() {
    return MaxPlusPINVOKE.BitmapStorage_IsHighDynamicRange(swigCPtr);
  }

  /// <summary>
  /// x and y go to native code unchanged, with no range check here. The gray accessors and pixel
  /// accessors below behave the same way.
  /// </summary>
  public ushort Get16Gray(int x, int y) {
    return MaxPlusPINVOKE.BitmapStorage_Get16Gray(swigCPtr, x, y);
  }

  public void Put16Gray(int x, int y, ushort val) {
    MaxPlusPINVOKE.BitmapStorage_Put16Gray(swigCPtr, x, y, val);
  }

  public float Get16GrayFloat(int x, int y) {
    return MaxPlusPINVOKE.BitmapStorage_Get16GrayFloat(swigCPtr, x, y);
  }

  public void Put16GrayFloat(int x, int y, float val) {
    MaxPlusPINVOKE.BitmapStorage_Put16GrayFloat(swigCPtr, x, y, val);
  }

  public Color64 GetLinearPixel(int x, int y) {
    // Each call wraps the native result with ownership set, so every read yields a separate
    // managed object responsible for that result.
    return new Color64(MaxPlusPINVOKE.BitmapStorage_GetLinearPixel(swigCPtr, x, y), true);
  }

  public new Color64 GetPixel(int x, int y) {
    return new Color64(MaxPlusPINVOKE.BitmapStorage_GetPixel(swigCPtr, x, y), true);
  }

  public new void PutPixel(int x, int y, Color64 color) {
    // A native error raised while writing is stored as pending and rethrown here. The pixel
    // getters make no such check.
    MaxPlusPINVOKE.BitmapStorage_PutPixel(swigCPtr, x, y, Color64.getCPtr(color));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public HDRColor GetLinearHDRPixel(int x, int y) {
    return new HDRColor(MaxPlusPINVOKE.BitmapStorage_GetLinearHDRPixel(swigCPtr, x, y), true);
  }

  public HDRColor GetHDRPixel(int x, int y) {
    return new HDRColor(MaxPlusPINVOKE.BitmapStorage_GetHDRPixel(swigCPtr, x, y), true);
  }

  public void PutHDRPixel(int x, int y, HDRColor color) {
    MaxPlusPINVOKE.BitmapStorage_PutHDRPixel(swigCPtr, x, y, HDRColor.getCPtr(color));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Fill overloads differ only in color type. Only the Color64 overload hides a base Fill.
  /// </summary>
  public bool Fill(HDRColor fillColor) {
    bool ret = MaxPlusPINVOKE.BitmapStorage_Fill__SWIG_0(swigCPtr, HDRColor.getCPtr(fillColor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new bool Fill(Color64 fillColor) {
    bool ret = MaxPlusPINVOKE.BitmapStorage_Fill__SWIG_1(swigCPtr, Color64.getCPtr(fillColor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CropImage(int width, int height, HDRColor fillcolor) {
    bool ret = MaxPlusPINVOKE.BitmapStorage_CropImage__SWIG_0(swigCPtr, width, height, HDRColor.getCPtr(fillcolor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new bool CropImage(int width, int height, Color64 fillcolor) {
    bool ret = MaxPlusPINVOKE.BitmapStorage_CropImage__SWIG_1(swigCPtr, width, height, Color64.getCPtr(fillcolor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The fill-index overload passes a plain int and takes no wrapped object, so it makes no
  /// pending-exception check.
  /// </summary>
  public bool CropImage(int width, int height, int fillindex) {
    return MaxPlusPINVOKE.BitmapStorage_CropImage__SWIG_2(swigCPtr, width, height, fillindex);
  }

  /// <summary>
  /// A null Bitmap becomes a null native pointer through getCPtr before it reaches native code.
  /// </summary>
  public bool CopyCrop(Bitmap other, Color64 fillcolor) {
    bool ret = MaxPlusPINVOKE.BitmapStorage_CopyCrop__SWIG_0(swigCPtr, Bitmap.getCPtr(other), Color64.getCPtr(fillcolor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CopyCrop(Bitmap other, HDRColor fillcolor) {
    bool ret = MaxPlusPINVOKE.BitmapStorage_CopyCrop__SWIG_1(swigCPtr, Bitmap.getCPtr(other), HDRColor.getCPtr(fillcolor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CopyImage(Bitmap other, int operation, int fillindex) {
    bool ret = MaxPlusPINVOKE.BitmapStorage_CopyImage(swigCPtr, Bitmap.getCPtr(other), operation, fillindex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// u, v, du and dv are forwarded unchanged, and the filtered color comes back as a new wrapper
  /// with ownership set.
  /// </summary>
  public Color64 GetFiltered(float u, float v, float du, float dv) {
    return new Color64(MaxPlusPINVOKE.BitmapStorage_GetFiltered(swigCPtr, u, v, du, dv), true);
  }

  public HDRColor GetFilteredHDR(float u, float v, float du, float dv) {
    return new HDRColor(MaxPlusPINVOKE.BitmapStorage_GetFilteredHDR(swigCPtr, u, v, du, dv), true);
  }

  /// <summary>
  /// Both bi's native pointer and openMode are forwarded unchanged. The bool result is returned
  /// only after any pending native error has been rethrown.
  /// </summary>
  public new bool Allocate(BitmapInfo bi, int openMode) {
    bool ret = MaxPlusPINVOKE.BitmapStorage_Allocate(swigCPtr, BitmapInfo.getCPtr(bi), openMode);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Connect, Disconnect and MapReady return the native bool directly, without an exception check.
  /// </summary>
  public bool Connect() {
    return MaxPlusPINVOKE.BitmapStorage_Connect(swigCPtr);
  }

  public bool Disconnect() {
    return MaxPlusPINVOKE.BitmapStorage_Disconnect(swigCPtr);
  }

  public bool MapReady() {
    return MaxPlusPINVOKE.BitmapStorage_MapReady(swigCPtr);
  }

  /// <summary>
  /// Channel identifiers are passed and returned as uint values and are not interpreted here.
  /// </summary>
  public uint CreateChannels(uint channelIDs) {
    return MaxPlusPINVOKE.BitmapStorage_CreateChannels(swigCPtr, channelIDs);
  }

  public void DeleteChannels(uint channelIDs) {
    MaxPlusPINVOKE.BitmapStorage_DeleteChannels(swigCPtr, channelIDs);
  }

  public uint AreChannelsPresent() {
    return MaxPlusPINVOKE.BitmapStorage_AreChannelsPresent(swigCPtr);
  }

  /// <summary>
  /// These static methods pass no instance handle, so they need no BitmapStorage. Only the two
  /// color pointers reach native code.
  /// </summary>
  public static void ClampColor(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.BitmapStorage_ClampColor(Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void ClampColorA(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.BitmapStorage_ClampColorA(Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void ScaleColor(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.BitmapStorage_ScaleColor(Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void ScaleColorA(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.BitmapStorage_ScaleColorA(Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new BitmapInfo wrapper with ownership set.
  /// </summary>
  public BitmapInfo GetBitmapInfo() {
    return new BitmapInfo(MaxPlusPINVOKE.BitmapStorage_GetBitmapInfo(swigCPtr), true);
  }
}

}
