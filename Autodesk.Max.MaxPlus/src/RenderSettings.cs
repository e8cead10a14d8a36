/*
 * Exposes the host application's render settings to managed code as static calls, each forwarding
 * to one native entry point in MaxPlusPINVOKE. Enums go in as int and wrapper arguments as their
 * HandleRef, while returned pointers are wrapped in new managed objects. Calls that take wrapper
 * arguments check afterwards for a pending interop exception and throw it. An instance holds only
 * a native pointer and an ownership flag; Dispose or the finalizer deletes the native object when
 * it is owned. The static members keep no state here, and no order between them is enforced in
 * this class.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class RenderSettings : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable while a platform
  /// invoke call that receives it is running. It is reset to a zero handle once disposed, which is
  /// what marks the object as released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is cleared before the delete so the
  /// delete can run at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes it. A wrapper
  /// built around IntPtr.Zero is treated by Dispose as already released.
  /// </summary>
  internal RenderSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand this object to native calls. A null argument becomes a zero handle
  /// rather than a NullReferenceException, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(RenderSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it reuses
  /// the same release path.
  /// </summary>
  ~RenderSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    // Serialises Dispose calls on the same object so two callers cannot both see a non-zero handle
    // and delete the native object twice.
    lock(this) {
      // Example: the first Dispose on an owned wrapper deletes the native object and zeroes the
      // handle. A second call finds Handle equal to IntPtr.Zero and only suppresses finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call, so even if that call throws, no later Dispose or
          // finalizer attempts the delete again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_RenderSettings(swigCPtr);
        }
        // Zeroed even when the object was not owned, so the wrapper stops referring to memory it
        // does not control. Later getCPtr calls then pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every path, including repeat calls, so the finalizer never runs after any
      // Dispose.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The dialog calls take no arguments and return nothing, so none of them reports whether it took
  /// effect; DialogOpen is the only query for the dialog's state in this group.
  /// </summary>
  public static void OpenDialog() {
    MaxPlusPINVOKE.RenderSettings_OpenDialog();
  }

  public static void CancelDialog() {
    MaxPlusPINVOKE.RenderSettings_CancelDialog();
  }

  public static void CloseDialog() {
    MaxPlusPINVOKE.RenderSettings_CloseDialog();
  }

  public static void CommitDialogParameters() {
    MaxPlusPINVOKE.RenderSettings_CommitDialogParameters();
  }

  public static void UpdateDialogParameters() {
    MaxPlusPINVOKE.RenderSettings_UpdateDialogParameters();
  }

  public static bool DialogOpen() {
    bool ret = MaxPlusPINVOKE.RenderSettings_DialogOpen();
    return ret;
  }

  /// <summary>
  /// Each getter and setter pair here uses two separate entry points and caches nothing on the
  /// managed side. A Get straight after a Set therefore shows whatever the native side now holds.
  /// </summary>
  public static bool GetUseIterative() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetUseIterative();
    return ret;
  }

  public static void SetUseIterative(bool b) {
    MaxPlusPINVOKE.RenderSettings_SetUseIterative(b);
  }

  public static bool InProgressiveMode() {
    bool ret = MaxPlusPINVOKE.RenderSettings_InProgressiveMode();
    return ret;
  }

  /// <summary>
  /// Begin and End are independent calls with no pairing enforced here. InProgressiveMode can be
  /// checked before calling either.
  /// </summary>
  public static void BeginProgressiveMode() {
    MaxPlusPINVOKE.RenderSettings_BeginProgressiveMode();
  }

  public static void EndProgressiveMode() {
    MaxPlusPINVOKE.RenderSettings_EndProgressiveMode();
  }

  /// <summary>
  /// Returns nothing, so any output can only come back through the WStr passed by pointer. A null
  /// str reaches native code as a null pointer through WStr.getCPtr.
  /// </summary>
  public static void FormatRenderTime(uint msec, WStr str, bool hundredths) {
    MaxPlusPINVOKE.RenderSettings_FormatRenderTime__SWIG_0(msec, WStr.getCPtr(str), hundredths);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls its own entry point rather than forwarding to the three-argument overload with a chosen
  /// hundredths value.
  /// </summary>
  public static void FormatRenderTime(uint msec, WStr str) {
    MaxPlusPINVOKE.RenderSettings_FormatRenderTime__SWIG_1(msec, WStr.getCPtr(str));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing and passes frameNums by pointer, so any frame numbers can only come back
  /// through that IntList.
  /// </summary>
  public static void GetFrameList(IntList frameNums) {
    MaxPlusPINVOKE.RenderSettings_GetFrameList(IntList.getCPtr(frameNums));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static WStr GetPickFramesString() {
    // Passes true as the ownership argument, the role cMemoryOwn plays in this class's
    // constructor. Other wrappers returned with true below follow the same pattern.
    WStr ret = new WStr(MaxPlusPINVOKE.RenderSettings_GetPickFramesString(), true);
    return ret;
  }

  public static int GetFileNumberBase() {
    int ret = MaxPlusPINVOKE.RenderSettings_GetFileNumberBase();
    return ret;
  }

  public static void SetFileNumberBase(int n) {
    MaxPlusPINVOKE.RenderSettings_SetFileNumberBase(n);
  }

  public static bool GetSkipFrames() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetSkipFrames();
    return ret;
  }

  public static void SetSkipFrames(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetSkipFrames(onOff);
  }

  /// <summary>
  /// Returns the raw int without converting it to an enum, unlike GetCurrentSetting.
  /// </summary>
  public static int GetTimeType() {
    int ret = MaxPlusPINVOKE.RenderSettings_GetTimeType();
    return ret;
  }

  public static void SetTimeType(int type) {
    MaxPlusPINVOKE.RenderSettings_SetTimeType(type);
  }

  public static int GetStart() {
    int ret = MaxPlusPINVOKE.RenderSettings_GetStart();
    return ret;
  }

  /// <summary>
  /// Values pass through unchecked; for example, SetStart(10) followed by SetEnd(5) sends both as
  /// given, with no ordering check between start and end.
  /// </summary>
  public static void SetStart(int start) {
    MaxPlusPINVOKE.RenderSettings_SetStart(start);
  }

  public static int GetEnd() {
    int ret = MaxPlusPINVOKE.RenderSettings_GetEnd();
    return ret;
  }

  public static void SetEnd(int end) {
    MaxPlusPINVOKE.RenderSettings_SetEnd(end);
  }

  public static int GetNThFrame() {
    int ret = MaxPlusPINVOKE.RenderSettings_GetNThFrame();
    return ret;
  }

  /// <summary>
  /// No check for zero or negative values happens before the value reaches native code.
  /// </summary>
  public static void SetNThFrame(int n) {
    MaxPlusPINVOKE.RenderSettings_SetNThFrame(n);
  }

  public static SWIGTYPE_p_RenderUIType GetAreaType() {
    // Wrapped with the ownership flag set, like the other returned objects; the setter below
    // passes the handle back and then checks for a pending exception.
    SWIGTYPE_p_RenderUIType ret = new SWIGTYPE_p_RenderUIType(MaxPlusPINVOKE.RenderSettings_GetAreaType(), true);
    return ret;
  }

  public static void SetAreaType(SWIGTYPE_p_RenderUIType rtype) {
    MaxPlusPINVOKE.RenderSettings_SetAreaType(SWIGTYPE_p_RenderUIType.getCPtr(rtype));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static int GetWidth() {
    int ret = MaxPlusPINVOKE.RenderSettings_GetWidth();
    return ret;
  }

  /// <summary>
  /// Width and height are separate calls, so each is sent on its own and no pair is validated
  /// together here.
  /// </summary>
  public static void SetWidth(int w) {
    MaxPlusPINVOKE.RenderSettings_SetWidth(w);
  }

  public static int GetHeight() {
    int ret = MaxPlusPINVOKE.RenderSettings_GetHeight();
    return ret;
  }

  public static void SetHeight(int h) {
    MaxPlusPINVOKE.RenderSettings_SetHeight(h);
  }

  public static float GetApertureWidth() {
    float ret = MaxPlusPINVOKE.RenderSettings_GetApertureWidth();
    return ret;
  }

  public static void SetApertureWidth(float aw) {
    MaxPlusPINVOKE.RenderSettings_SetApertureWidth(aw);
  }

  public static float GetPixelAspectRatio() {
    float ret = MaxPlusPINVOKE.RenderSettings_GetPixelAspectRatio();
    return ret;
  }

  public static void SetPixelAspectRatio(float a) {
    MaxPlusPINVOKE.RenderSettings_SetPixelAspectRatio(a);
  }

  /// <summary>
  /// Read-only in this class; it has no matching setter.
  /// </summary>
  public static float GetImageAspectRatio() {
    float ret = MaxPlusPINVOKE.RenderSettings_GetImageAspectRatio();
    return ret;
  }

  public static bool GetAtmosphere() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetAtmosphere();
    return ret;
  }

  public static void SetAtmosphere(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetAtmosphere(onOff);
  }

  public static bool GetEffects() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetEffects();
    return ret;
  }

  public static void SetEffects(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetEffects(onOff);
  }

  public static bool GetDisplacement() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetDisplacement();
    return ret;
  }

  public static void SetDisplacement(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetDisplacement(onOff);
  }

  public static bool GetColorCheck() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetColorCheck();
    return ret;
  }

  public static void SetColorCheck(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetColorCheck(onOff);
  }

  public static bool GetToFields() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetToFields();
    return ret;
  }

  public static void SetToFields(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetToFields(onOff);
  }

  public static bool GetHidden() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetHidden();
    return ret;
  }

  public static void SetHidden(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetHidden(onOff);
  }

  public static bool GetSimplifyAreaLights() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetSimplifyAreaLights();
    return ret;
  }

  public static void SetSimplifyAreaLights(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetSimplifyAreaLights(onOff);
  }

  public static bool GetForce2Side() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetForce2Side();
    return ret;
  }

  public static void SetForce2Side(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetForce2Side(onOff);
  }

  public static bool GetSuperBlack() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetSuperBlack();
    return ret;
  }

  public static void SetSuperBlack(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetSuperBlack(onOff);
  }

  public static bool GetSaveFile() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetSaveFile();
    return ret;
  }

  public static void SetSaveFile(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetSaveFile(onOff);
  }

  public static void SetOutputFile(string fileName) {
    // Passes a managed string, and the interop declaration performs the conversion, whereas
    // GetOutputFile below receives a raw pointer.
    MaxPlusPINVOKE.RenderSettings_SetOutputFile(fileName);
  }

  public static string GetOutputFile() {
    // PtrToStringUni copies UTF-16 text into a new managed string and returns null when the
    // pointer is IntPtr.Zero. The native pointer itself is not freed here.
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.RenderSettings_GetOutputFile());
    return ret;
  }

  public static bool GetUseImageSequence() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetUseImageSequence();
    return ret;
  }

  public static void SetUseImageSequence(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetUseImageSequence(onOff);
  }

  public static int GetImageSequenceType() {
    int ret = MaxPlusPINVOKE.RenderSettings_GetImageSequenceType();
    return ret;
  }

  public static void SetImageSequenceType(int type) {
    MaxPlusPINVOKE.RenderSettings_SetImageSequenceType(type);
  }

  public static bool GetUseNet() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetUseNet();
    return ret;
  }

  public static void SetUseNet(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetUseNet(onOff);
  }

  public static bool GetUseDevice() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetUseDevice();
    return ret;
  }

  public static void SetUseDevice(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetUseDevice(onOff);
  }

  public static BitmapInfo GetFileBitmapInfo() {
    // The file and device queries each return a fresh BitmapInfo wrapper built from whatever
    // pointer the native call gives back.
    BitmapInfo ret = new BitmapInfo(MaxPlusPINVOKE.RenderSettings_GetFileBitmapInfo(), true);
    return ret;
  }

  public static BitmapInfo GetDeviceBitmapInfo() {
    BitmapInfo ret = new BitmapInfo(MaxPlusPINVOKE.RenderSettings_GetDeviceBitmapInfo(), true);
    return ret;
  }

  public static bool GetShowVFB() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetShowVFB();
    return ret;
  }

  public static void SetShowVFB(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetShowVFB(onOff);
  }

  public static WStr GetPreScriptFile() {
    // Returns a WStr wrapper, while SetPreScriptFile takes a plain string, so reading and writing
    // the path use different types.
    WStr ret = new WStr(MaxPlusPINVOKE.RenderSettings_GetPreScriptFile(), true);
    return ret;
  }

  public static void SetPreScriptFile(string filepath) {
    MaxPlusPINVOKE.RenderSettings_SetPreScriptFile(filepath);
  }

  public static bool GetUsePreScript() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetUsePreScript();
    return ret;
  }

  public static void SetUsePreScript(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetUsePreScript(onOff);
  }

  public static bool GetLocalPreScript() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetLocalPreScript();
    return ret;
  }

  public static void SetLocalPreScript(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetLocalPreScript(onOff);
  }

  public static WStr GetPostScriptFile() {
    // Same asymmetry as the pre-script pair: WStr comes out, and string goes in through
    // SetPostScriptFile.
    WStr ret = new WStr(MaxPlusPINVOKE.RenderSettings_GetPostScriptFile(), true);
    return ret;
  }

  public static void SetPostScriptFile(string filepath) {
    MaxPlusPINVOKE.RenderSettings_SetPostScriptFile(filepath);
  }

  public static bool GetUsePostScript() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetUsePostScript();
    return ret;
  }

  public static void SetUsePostScript(bool onOff) {
    MaxPlusPINVOKE.RenderSettings_SetUsePostScript(onOff);
  }

  public static IScanRenderer CreateDefaultScanline() {
    // The new renderer is wrapped with the ownership flag set, so the caller's wrapper is
    // responsible for releasing it.
    IScanRenderer ret = new IScanRenderer(MaxPlusPINVOKE.RenderSettings_CreateDefaultScanline(), true);
    return ret;
  }

  public static Renderer CreateDefault(RenderSettingID.Type id) {
    // The enum is cast to int before the call, so any value of RenderSettingID.Type, defined or
    // not, is passed through.
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_CreateDefault((int)id), true);
    return ret;
  }

  public static Class_ID GetDefaultRendererClassID(RenderSettingID.Type renderSettingID) {
    Class_ID ret = new Class_ID(MaxPlusPINVOKE.RenderSettings_GetDefaultRendererClassID((int)renderSettingID), true);
    return ret;
  }

  public static void SetDefaultRendererClassID(RenderSettingID.Type renderSettingID, Class_ID classID) {
    MaxPlusPINVOKE.RenderSettings_SetDefaultRendererClassID((int)renderSettingID, Class_ID.getCPtr(classID));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Renderer GetCurrent(bool createRendererIfItDoesntExist) {
    // The wrapper is built from whatever pointer comes back. Even a zero pointer still yields a
    // non-null Renderer, so a null check cannot detect an absent renderer.
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_GetCurrent__SWIG_0(createRendererIfItDoesntExist), true);
    return ret;
  }

  public static Renderer GetCurrent() {
    // Uses a separate entry point rather than forwarding to the overload above with a chosen flag.
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_GetCurrent__SWIG_1(), true);
    return ret;
  }

  public static void SetCurrent(Renderer rend) {
    // A null rend reaches native code as a null pointer through Renderer.getCPtr; any exception
    // marked pending during the call is thrown here.
    MaxPlusPINVOKE.RenderSettings_SetCurrent(Renderer.getCPtr(rend));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Renderer GetProduction(bool createRendererIfItDoesntExist) {
    // Same wrapping as GetCurrent, so a missing renderer still comes back as a non-null Renderer
    // object.
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_GetProduction__SWIG_0(createRendererIfItDoesntExist), true);
    return ret;
  }

  public static Renderer GetProduction() {
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_GetProduction__SWIG_1(), true);
    return ret;
  }

  public static void SetProduction(Renderer rend) {
    MaxPlusPINVOKE.RenderSettings_SetProduction(Renderer.getCPtr(rend));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Renderer GetDraft(bool createRendererIfItDoesntExist) {
    // Same wrapping as GetCurrent and GetProduction, with its own native entry point.
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_GetDraft__SWIG_0(createRendererIfItDoesntExist), true);
    return ret;
  }

  public static Renderer GetDraft() {
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_GetDraft__SWIG_1(), true);
    return ret;
  }

  public static void SetDraft(Renderer rend) {
    MaxPlusPINVOKE.RenderSettings_SetDraft(Renderer.getCPtr(rend));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Renderer Get(RenderSettingID.Type renderSettingID, bool createRendererIfItDoesntExist) {
    // Selects the slot by RenderSettingID.Type cast to int, whereas the named getters above use
    // dedicated entry points.
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_Get__SWIG_0((int)renderSettingID, createRendererIfItDoesntExist), true);
    return ret;
  }

  public static Renderer Get(RenderSettingID.Type renderSettingID) {
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_Get__SWIG_1((int)renderSettingID), true);
    return ret;
  }

  public static void Set(RenderSettingID.Type renderSettingID, Renderer rend) {
    // Like the named setters, it passes the renderer's handle and rethrows a pending interop
    // exception after the call.
    MaxPlusPINVOKE.RenderSettings_Set((int)renderSettingID, Renderer.getCPtr(rend));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool GetUseDraft() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetUseDraft();
    return ret;
  }

  public static void SetUseDraft(bool b) {
    MaxPlusPINVOKE.RenderSettings_SetUseDraft(b);
  }

  public static RenderSettingID.Type GetCurrentSetting() {
    // The int from native code is cast straight to the enum. C# performs no range check, so a
    // value with no named member still comes back without error.
    RenderSettingID.Type ret = (RenderSettingID.Type)MaxPlusPINVOKE.RenderSettings_GetCurrentSetting();
    return ret;
  }

  public static void SetCurrentSetting(RenderSettingID.Type renderSettingID) {
    MaxPlusPINVOKE.RenderSettings_SetCurrentSetting((int)renderSettingID);
  }

  public static Renderer GetMEditRenderer(bool createRendererIfItDoesntExist) {
    // Uses the odd name as the native side exposes it; the result is wrapped with ownership like
    // the other renderer getters.
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_GetMEditRenderer__SWIG_0(createRendererIfItDoesntExist), true);
    return ret;
  }

  public static Renderer GetMEditRenderer() {
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_GetMEditRenderer__SWIG_1(), true);
    return ret;
  }

  public static void SetMEditRenderer(Renderer renderer) {
    MaxPlusPINVOKE.RenderSettings_SetMEditRenderer(Renderer.getCPtr(renderer));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Renderer GetActualMEditRenderer(bool createRendererIfItDoesntExist) {
    // A separate native entry point from GetMEditRenderer, with the same wrapping and overload
    // pattern.
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_GetActualMEditRenderer__SWIG_0(createRendererIfItDoesntExist), true);
    return ret;
  }

  public static Renderer GetActualMEditRenderer() {
    Renderer ret = new Renderer(MaxPlusPINVOKE.RenderSettings_GetActualMEditRenderer__SWIG_1(), true);
    return ret;
  }

  public static bool GetMEditRendererLocked() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetMEditRendererLocked();
    return ret;
  }

  public static void SetMEditRendererLocked(bool locked) {
    // The locked flag and its default are two separate settings with their own entry points, and
    // setting one does not set the other here.
    MaxPlusPINVOKE.RenderSettings_SetMEditRendererLocked(locked);
  }

  public static bool GetMEditRendererLocked_Default() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetMEditRendererLocked_Default();
    return ret;
  }

  public static void SetMEditRendererLocked_Default(bool locked) {
    MaxPlusPINVOKE.RenderSettings_SetMEditRendererLocked_Default(locked);
  }

  public static bool ShouldContinueOnError() {
    bool ret = MaxPlusPINVOKE.RenderSettings_ShouldContinueOnError();
    return ret;
  }

  public static void SetupParameters(RendParams rp, Viewport vpt, RendType.Type t) {
    // rp and vpt are passed by handle, so a null argument becomes a null pointer, and
    // RendType.Type is cast to int.
    MaxPlusPINVOKE.RenderSettings_SetupParameters__SWIG_0(RendParams.getCPtr(rp), Viewport.getCPtr(vpt), (int)t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SetupParameters(RendParams rp, Viewport vpt) {
    // This overload leaves out the RendType argument and calls its own entry point.
    MaxPlusPINVOKE.RenderSettings_SetupParameters__SWIG_1(RendParams.getCPtr(rp), Viewport.getCPtr(vpt));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static INode GetCamera() {
    // Wrapped with the ownership flag set; as with the renderers, a zero pointer still produces a
    // non-null INode.
    INode ret = new INode(MaxPlusPINVOKE.RenderSettings_GetCamera(), true);
    return ret;
  }

  public static void SetCamera(INode camNode) {
    MaxPlusPINVOKE.RenderSettings_SetCamera(INode.getCPtr(camNode));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool IsActive() {
    bool ret = MaxPlusPINVOKE.RenderSettings_IsActive();
    return ret;
  }

  public static Bitmap GetLastRenderedImage() {
    // Each call wraps the returned pointer in a new Bitmap with the ownership flag set.
    Bitmap ret = new Bitmap(MaxPlusPINVOKE.RenderSettings_GetLastRenderedImage(), true);
    return ret;
  }

  public static void ColorById(uint id, Color c) {
    // Returns nothing, and the Color is passed by pointer, so any result can only come back
    // through c.
    MaxPlusPINVOKE.RenderSettings_ColorById(id, Color.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void GetViewParamsFromNode(INode vnode, ViewParams vp, int t) {
    // vp is passed by pointer and the method returns nothing, so any view parameters can only
    // arrive through vp; t is sent as a raw int.
    MaxPlusPINVOKE.RenderSettings_GetViewParamsFromNode(INode.getCPtr(vnode), ViewParams.getCPtr(vp), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool GetUseActiveView() {
    bool ret = MaxPlusPINVOKE.RenderSettings_GetUseActiveView();
    return ret;
  }

  public static void SetUseActiveView(bool useActiveView) {
    MaxPlusPINVOKE.RenderSettings_SetUseActiveView(useActiveView);
  }

  public static int GetViewID() {
    int ret = MaxPlusPINVOKE.RenderSettings_GetViewID();
    return ret;
  }

  public static void SetViewID(int n) {
    MaxPlusPINVOKE.RenderSettings_SetViewID(n);
  }

  public static int GetPresetCount() {
    // The preset count and the per-index lookups below are separate calls, so the count can change
    // between them.
    int ret = MaxPlusPINVOKE.RenderSettings_GetPresetCount();
    return ret;
  }

  public static string GetPresetDisplayName(int i) {
    // The index is not checked against GetPresetCount before being sent. PtrToStringUni returns
    // null if the native pointer is zero.
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.RenderSettings_GetPresetDisplayName(i));
    return ret;
  }

  public static string GetPresetFileName(int i) {
    // Indexed the same way as GetPresetDisplayName, with the same unchecked index and null-on-zero
    // conversion.
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.RenderSettings_GetPresetFileName(i));
    return ret;
  }

  public static RenderElementMgr GetCurrentRenderElementManager() {
    // Returns a new RenderElementMgr wrapper with the ownership flag set.
    RenderElementMgr ret = new RenderElementMgr(MaxPlusPINVOKE.RenderSettings_GetCurrentRenderElementManager(), true);
    return ret;
  }

  public static RenderElementMgr GetRenderElementMgr(RenderSettingID.Type renderSettingID) {
    // The enum is cast to int, as in the other RenderSettingID.Type lookups, before the wrapper is
    // built.
    RenderElementMgr ret = new RenderElementMgr(MaxPlusPINVOKE.RenderSettings_GetRenderElementMgr((int)renderSettingID), true);
    return ret;
  }
}

}
