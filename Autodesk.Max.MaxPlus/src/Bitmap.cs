/*
 * Exposes a native bitmap to managed code, all through the stored native pointer and
 * MaxPlusPINVOKE. The calls cover flag and size queries, colour clamping and scaling, cropping and
 * copying, channels, storage, output, display windows and a modify counter. Objects arrive either
 * through the internal constructor or through _CastFrom, which converts a general interface
 * server, and both record whether this wrapper owns the native bitmap. Methods taking wrapper
 * arguments rethrow an exception the native side left pending, while those with only value
 * arguments return the native result without that check. Dispose deletes the native object only
 * when it is owned, clears the pointer and then lets the base class release its part.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Bitmap : BaseInterfaceServer {
  /// <summary>
  /// Native pointer typed as a bitmap, kept apart from the converted pointer given to the base
  /// class. It is zero after Dispose, so any later call passes a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Bitmap_SWIGUpcast hands the base the pointer converted to its type. swigCMemOwn, which Dispose
  /// reads, is inherited rather than declared here.
  /// </summary>
  internal Bitmap(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Bitmap_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Bitmap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Bitmap() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means this wrapper was already disposed or never held an object, so only the
      // finalizer suppression and base disposal run.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so re-entering this method cannot delete the
          // same native bitmap twice.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Bitmap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs inside the lock after this level's pointer is cleared, so the derived part is
      // released before the base part.
      base.Dispose();
    }
  }

  /// <summary>
  /// 'new' hides a base member of the same name. The result is wrapped as an owner, and a null
  /// argument reaches native code as a zero handle.
  /// </summary>
  new public static Bitmap _CastFrom(InterfaceServer b) {
    Bitmap ret = new Bitmap(MaxPlusPINVOKE.Bitmap__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native flag word unchanged. SetFlag, ToggleFlag and ClearFlag below pass their
  /// uint argument through without checks.
  /// </summary>
  public uint GetFlags() {
    uint ret = MaxPlusPINVOKE.Bitmap_GetFlags(swigCPtr);
    return ret;
  }

  public void SetFlag(uint flag) {
    MaxPlusPINVOKE.Bitmap_SetFlag(swigCPtr, flag);
  }

  public void ToggleFlag(uint flag) {
    MaxPlusPINVOKE.Bitmap_ToggleFlag(swigCPtr, flag);
  }

  public void ClearFlag(uint flag) {
    MaxPlusPINVOKE.Bitmap_ClearFlag(swigCPtr, flag);
  }

  public int GetWidth() {
    int ret = MaxPlusPINVOKE.Bitmap_GetWidth(swigCPtr);
    return ret;
  }

  public int GetHeight() {
    int ret = MaxPlusPINVOKE.Bitmap_GetHeight(swigCPtr);
    return ret;
  }

  public float GetAspect() {
    float ret = MaxPlusPINVOKE.Bitmap_GetAspect(swigCPtr);
    return ret;
  }

  public float GetGamma() {
    float ret = MaxPlusPINVOKE.Bitmap_GetGamma(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This and the capability queries after it return the native int as it is rather than converting
  /// it to bool, so callers compare it against zero.
  /// </summary>
  public int IsPaletted() {
    int ret = MaxPlusPINVOKE.Bitmap_IsPaletted(swigCPtr);
    return ret;
  }

  public int IsDithered() {
    int ret = MaxPlusPINVOKE.Bitmap_IsDithered(swigCPtr);
    return ret;
  }

  public int HasPreMultipliedAlpha() {
    int ret = MaxPlusPINVOKE.Bitmap_HasPreMultipliedAlpha(swigCPtr);
    return ret;
  }

  public int HasAlpha() {
    int ret = MaxPlusPINVOKE.Bitmap_HasAlpha(swigCPtr);
    return ret;
  }

  public int IsHighDynamicRange() {
    int ret = MaxPlusPINVOKE.Bitmap_IsHighDynamicRange(swigCPtr);
    return ret;
  }

  public int GetMaxRGBLevel() {
    int ret = MaxPlusPINVOKE.Bitmap_GetMaxRGBLevel(swigCPtr);
    return ret;
  }

  public int GetMaxAlphaLevel() {
    int ret = MaxPlusPINVOKE.Bitmap_GetMaxAlphaLevel(swigCPtr);
    return ret;
  }

  public void SetScaleColors(bool on) {
    MaxPlusPINVOKE.Bitmap_SetScaleColors(swigCPtr, on);
  }

  public bool GetScaleColors() {
    bool ret = MaxPlusPINVOKE.Bitmap_GetScaleColors(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Takes outValue and inValue as native pointers and returns nothing, so any result reaches the
  /// caller only through the outValue object it passed in.
  /// </summary>
  public void ClampScaleColor(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.Bitmap_ClampScaleColor(swigCPtr, Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClampScaleColorA(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.Bitmap_ClampScaleColorA(swigCPtr, Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three overloads differ only in the fill argument: a Color64, an HDRColor or an int index.
  /// The index overload passes no wrapper, so it skips the pending-exception check.
  /// </summary>
  public bool CropImage(int width, int height, Color64 fillcolor) {
    bool ret = MaxPlusPINVOKE.Bitmap_CropImage__SWIG_0(swigCPtr, width, height, Color64.getCPtr(fillcolor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CropImage(int width, int height, HDRColor fillcolor) {
    bool ret = MaxPlusPINVOKE.Bitmap_CropImage__SWIG_1(swigCPtr, width, height, HDRColor.getCPtr(fillcolor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CropImage(int width, int height, int fillindex) {
    bool ret = MaxPlusPINVOKE.Bitmap_CropImage__SWIG_2(swigCPtr, width, height, fillindex);
    return ret;
  }

  /// <summary>
  /// other is passed by native pointer and the int operation is forwarded unchanged. Every overload
  /// rethrows a pending native exception, including the int fill one, because other is itself a
  /// wrapper.
  /// </summary>
  public bool CopyImage(Bitmap other, int operation, Color64 fillcolor) {
    bool ret = MaxPlusPINVOKE.Bitmap_CopyImage__SWIG_0(swigCPtr, Bitmap.getCPtr(other), operation, Color64.getCPtr(fillcolor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CopyImage(Bitmap other, int operation, HDRColor fillcolor) {
    bool ret = MaxPlusPINVOKE.Bitmap_CopyImage__SWIG_1(swigCPtr, Bitmap.getCPtr(other), operation, HDRColor.getCPtr(fillcolor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CopyImage(Bitmap other, int operation, int fillindex) {
    bool ret = MaxPlusPINVOKE.Bitmap_CopyImage__SWIG_2(swigCPtr, Bitmap.getCPtr(other), operation, fillindex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Channel IDs are passed and returned as a uint, and the returned value is whatever the native
  /// call reports, unchecked here.
  /// </summary>
  public uint CreateChannels(uint channelIDs) {
    uint ret = MaxPlusPINVOKE.Bitmap_CreateChannels(swigCPtr, channelIDs);
    return ret;
  }

  public void DeleteChannels(uint channelIDs) {
    MaxPlusPINVOKE.Bitmap_DeleteChannels(swigCPtr, channelIDs);
  }

  public uint ChannelsPresent() {
    uint ret = MaxPlusPINVOKE.Bitmap_ChannelsPresent(swigCPtr);
    return ret;
  }

  public bool SetDither(uint ditherType) {
    bool ret = MaxPlusPINVOKE.Bitmap_SetDither(swigCPtr, ditherType);
    return ret;
  }

  public bool SetFilter(uint filterType) {
    bool ret = MaxPlusPINVOKE.Bitmap_SetFilter(swigCPtr, filterType);
    return ret;
  }

  public bool GetHasFilter() {
    bool ret = MaxPlusPINVOKE.Bitmap_GetHasFilter(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes the storage by pointer only; this method keeps no managed reference to the storage
  /// wrapper it is given.
  /// </summary>
  public bool SetStorage(BitmapStorage storage) {
    bool ret = MaxPlusPINVOKE.Bitmap_SetStorage(swigCPtr, BitmapStorage.getCPtr(storage));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BitmapStorage GetStorage() {
    // Each call builds a new wrapper, marked as owner, around the pointer the native call returns.
    BitmapStorage ret = new BitmapStorage(MaxPlusPINVOKE.Bitmap_GetStorage(swigCPtr), true);
    return ret;
  }

  public void DeleteStorage() {
    MaxPlusPINVOKE.Bitmap_DeleteStorage(swigCPtr);
  }

  public void DeleteThis() {
    MaxPlusPINVOKE.Bitmap_DeleteThis(swigCPtr);
  }

  /// <summary>
  /// Each of the five ToDib overloads calls its own native entry point, so the C# side supplies no
  /// values for the arguments it leaves out. Each returns a new owning wrapper around the native
  /// result pointer.
  /// </summary>
  public SWIGTYPE_p_PBITMAPINFO ToDib(int depth, SWIGTYPE_p_unsigned_short gam, bool dither, bool displayGamma) {
    SWIGTYPE_p_PBITMAPINFO ret = new SWIGTYPE_p_PBITMAPINFO(MaxPlusPINVOKE.Bitmap_ToDib__SWIG_0(swigCPtr, depth, SWIGTYPE_p_unsigned_short.getCPtr(gam), dither, displayGamma), true);
    return ret;
  }

  public SWIGTYPE_p_PBITMAPINFO ToDib(int depth, SWIGTYPE_p_unsigned_short gam, bool dither) {
    SWIGTYPE_p_PBITMAPINFO ret = new SWIGTYPE_p_PBITMAPINFO(MaxPlusPINVOKE.Bitmap_ToDib__SWIG_1(swigCPtr, depth, SWIGTYPE_p_unsigned_short.getCPtr(gam), dither), true);
    return ret;
  }

  public SWIGTYPE_p_PBITMAPINFO ToDib(int depth, SWIGTYPE_p_unsigned_short gam) {
    SWIGTYPE_p_PBITMAPINFO ret = new SWIGTYPE_p_PBITMAPINFO(MaxPlusPINVOKE.Bitmap_ToDib__SWIG_2(swigCPtr, depth, SWIGTYPE_p_unsigned_short.getCPtr(gam)), true);
    return ret;
  }

  public SWIGTYPE_p_PBITMAPINFO ToDib(int depth) {
    SWIGTYPE_p_PBITMAPINFO ret = new SWIGTYPE_p_PBITMAPINFO(MaxPlusPINVOKE.Bitmap_ToDib__SWIG_3(swigCPtr, depth), true);
    return ret;
  }

  public SWIGTYPE_p_PBITMAPINFO ToDib() {
    SWIGTYPE_p_PBITMAPINFO ret = new SWIGTYPE_p_PBITMAPINFO(MaxPlusPINVOKE.Bitmap_ToDib__SWIG_4(swigCPtr), true);
    return ret;
  }

  public bool FromDib(SWIGTYPE_p_PBITMAPINFO pbmi) {
    bool ret = MaxPlusPINVOKE.Bitmap_FromDib(swigCPtr, SWIGTYPE_p_PBITMAPINFO.getCPtr(pbmi));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// OpenOutput, Write and GoTo return a ushort status from native code unchanged. The Write and
  /// Close overloads with a frame or flag reach different entry points from those without.
  /// </summary>
  public ushort OpenOutput(BitmapInfo bi) {
    ushort ret = MaxPlusPINVOKE.Bitmap_OpenOutput(swigCPtr, BitmapInfo.getCPtr(bi));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort Write(BitmapInfo bi, int frame) {
    ushort ret = MaxPlusPINVOKE.Bitmap_Write__SWIG_0(swigCPtr, BitmapInfo.getCPtr(bi), frame);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort Write(BitmapInfo bi) {
    ushort ret = MaxPlusPINVOKE.Bitmap_Write__SWIG_1(swigCPtr, BitmapInfo.getCPtr(bi));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no BitmapInfo, so unlike Write there is no wrapper argument and no pending-exception
  /// check.
  /// </summary>
  public ushort WriteAll(int frame) {
    ushort ret = MaxPlusPINVOKE.Bitmap_WriteAll__SWIG_0(swigCPtr, frame);
    return ret;
  }

  public ushort WriteAll() {
    ushort ret = MaxPlusPINVOKE.Bitmap_WriteAll__SWIG_1(swigCPtr);
    return ret;
  }

  public bool Close(BitmapInfo bi, int flag) {
    bool ret = MaxPlusPINVOKE.Bitmap_Close__SWIG_0(swigCPtr, BitmapInfo.getCPtr(bi), flag);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Close(BitmapInfo bi) {
    bool ret = MaxPlusPINVOKE.Bitmap_Close__SWIG_1(swigCPtr, BitmapInfo.getCPtr(bi));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CloseAll(int flag) {
    bool ret = MaxPlusPINVOKE.Bitmap_CloseAll__SWIG_0(swigCPtr, flag);
    return ret;
  }

  public bool CloseAll() {
    bool ret = MaxPlusPINVOKE.Bitmap_CloseAll__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The title string is marshalled by the interop layer. The shorter overloads drop arguments from
  /// the right and call separate native functions.
  /// </summary>
  public bool Display(string title, int position, bool autonomous, bool savebutton) {
    bool ret = MaxPlusPINVOKE.Bitmap_Display__SWIG_0(swigCPtr, title, position, autonomous, savebutton);
    return ret;
  }

  public bool Display(string title, int position, bool autonomous) {
    bool ret = MaxPlusPINVOKE.Bitmap_Display__SWIG_1(swigCPtr, title, position, autonomous);
    return ret;
  }

  public bool Display(string title, int position) {
    bool ret = MaxPlusPINVOKE.Bitmap_Display__SWIG_2(swigCPtr, title, position);
    return ret;
  }

  public bool Display(string title) {
    bool ret = MaxPlusPINVOKE.Bitmap_Display__SWIG_3(swigCPtr, title);
    return ret;
  }

  public bool Display() {
    bool ret = MaxPlusPINVOKE.Bitmap_Display__SWIG_4(swigCPtr);
    return ret;
  }

  public bool UnDisplay() {
    bool ret = MaxPlusPINVOKE.Bitmap_UnDisplay(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_HWND GetWindow() {
    // The window handle comes back wrapped as an owning SWIGTYPE_p_HWND, with a new wrapper on
    // each call.
    SWIGTYPE_p_HWND ret = new SWIGTYPE_p_HWND(MaxPlusPINVOKE.Bitmap_GetWindow(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// u, v, w and h go through as floats with no range check here, and placeImage is passed as a
  /// separate native flag.
  /// </summary>
  public void SetCroppingValues(float u, float v, float w, float h, bool placeImage) {
    MaxPlusPINVOKE.Bitmap_SetCroppingValues(swigCPtr, u, v, w, h, placeImage);
  }

  public ushort GoTo(BitmapInfo bi) {
    ushort ret = MaxPlusPINVOKE.Bitmap_GoTo(swigCPtr, BitmapInfo.getCPtr(bi));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fill has three forms: separate int channels, an HDRColor or a Color64. Only the two wrapper
  /// forms check for a pending native exception.
  /// </summary>
  public bool Fill(int r, int g, int b, int alpha) {
    bool ret = MaxPlusPINVOKE.Bitmap_Fill__SWIG_0(swigCPtr, r, g, b, alpha);
    return ret;
  }

  public bool Fill(HDRColor fillColor) {
    bool ret = MaxPlusPINVOKE.Bitmap_Fill__SWIG_1(swigCPtr, HDRColor.getCPtr(fillColor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Fill(Color64 fillColor) {
    bool ret = MaxPlusPINVOKE.Bitmap_Fill__SWIG_2(swigCPtr, Color64.getCPtr(fillColor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a uint held natively. SetModifyID and IncrModifyID below act on the same native object,
  /// and nothing is cached in this wrapper.
  /// </summary>
  public uint GetModifyID() {
    uint ret = MaxPlusPINVOKE.Bitmap_GetModifyID(swigCPtr);
    return ret;
  }

  public void SetModifyID(uint m) {
    MaxPlusPINVOKE.Bitmap_SetModifyID(swigCPtr, m);
  }

  public void IncrModifyID() {
    MaxPlusPINVOKE.Bitmap_IncrModifyID(swigCPtr);
  }

  public void Print(bool silent) {
    MaxPlusPINVOKE.Bitmap_Print__SWIG_0(swigCPtr, silent);
  }

  public void Print() {
    MaxPlusPINVOKE.Bitmap_Print__SWIG_1(swigCPtr);
  }

  public void ShowProgressLine(int y) {
    MaxPlusPINVOKE.Bitmap_ShowProgressLine(swigCPtr, y);
  }

  /// <summary>
  /// Static and hiding a base member, so no instance pointer is passed, only the two colour
  /// wrappers. Since nothing is returned, a result can only come back through outValue.
  /// </summary>
  new public static void ClampColor(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.Bitmap_ClampColor(Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  new public static void ClampColorA(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.Bitmap_ClampColorA(Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  new public static void ScaleColor(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.Bitmap_ScaleColor(Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  new public static void ScaleColorA(Color64 outValue, HDRColor inValue) {
    MaxPlusPINVOKE.Bitmap_ScaleColorA(Color64.getCPtr(outValue), HDRColor.getCPtr(inValue));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
