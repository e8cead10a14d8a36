/*
 * Wraps a native bitmap-description object so managed code can read and change its size, gamma,
 * aspect, frame range, flags, names, path, asset and proxy settings. Each member passes the
 * wrapper's native handle to a matching MaxPlusPINVOKE entry point and returns the result.
 * Returned wide strings are copied into managed strings, and returned objects are wrapped in new
 * owning wrappers. Calls that take another wrapper check MaxPlusPINVOKE.SWIGPendingException
 * afterward, so an error recorded on the native side is rethrown as a managed exception. Dispose
 * releases the native object once and leaves the handle zero.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {
public class BitmapInfo : Wrapper {
  /// <summary>
  /// Handle to the native object in the form this class uses. The HandleRef keeps this wrapper
  /// reachable while a native call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by BitmapInfo_SWIGUpcast, while swigCPtr keeps the
  /// unconverted one, so each layer passes the pointer form its own native calls expect.
  /// </summary>
  internal BitmapInfo(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.BitmapInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a possibly null wrapper as an argument: null becomes a zero handle instead
  /// of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(BitmapInfo obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~BitmapInfo() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it. The ownership flag is cleared before
  /// the delete, so a repeated call (serialized by the lock) cannot free the object twice. The
  /// handle is then zeroed so later calls find nothing to release, and the base class is disposed
  /// inside the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BitmapInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The setter discards the value that SetBitmapType returns.
  /// </summary>
  public int Type {
    get { return GetBitmapType (); }

    set { SetBitmapType (value); }
  }

  /// <summary>
  /// The returned wrapper owns whatever native pointer the cast returns, so disposing it deletes
  /// that native object.
  /// </summary>
  public static BitmapInfo _CastFrom(InterfaceServer b) {
    BitmapInfo ret = new BitmapInfo(MaxPlusPINVOKE.BitmapInfo__CastFrom(InterfaceServer.getCPtr(b)), true);
    // Any exception left pending by the native cast is rethrown here, after the wrapper has
    // already been built.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFlags() {
    return MaxPlusPINVOKE.BitmapInfo_GetFlags(swigCPtr);
  }

  /// <summary>
  /// Returns the native call's result unchanged. ResetFlags and the other setters below that return
  /// a value behave the same way.
  /// </summary>
  public uint SetFlags(uint f) {
    return MaxPlusPINVOKE.BitmapInfo_SetFlags(swigCPtr, f);
  }

  public uint ResetFlags(uint f) {
    return MaxPlusPINVOKE.BitmapInfo_ResetFlags(swigCPtr, f);
  }

  public bool TestFlags(uint f) {
    return MaxPlusPINVOKE.BitmapInfo_TestFlags(swigCPtr, f);
  }

  public ushort GetWidth() {
    return MaxPlusPINVOKE.BitmapInfo_GetWidth(swigCPtr);
  }

  public ushort GetHeight() {
    return MaxPlusPINVOKE.BitmapInfo_GetHeight(swigCPtr);
  }

  public float GetGamma() {
    return MaxPlusPINVOKE.BitmapInfo_GetGamma(swigCPtr);
  }

  public float GetAspectRatio() {
    return MaxPlusPINVOKE.BitmapInfo_GetAspectRatio(swigCPtr);
  }

  public int GetBitmapType() {
    return MaxPlusPINVOKE.BitmapInfo_GetBitmapType(swigCPtr);
  }

  public int GetFirstFrame() {
    return MaxPlusPINVOKE.BitmapInfo_GetFirstFrame(swigCPtr);
  }

  public int GetLastFrame() {
    return MaxPlusPINVOKE.BitmapInfo_GetLastFrame(swigCPtr);
  }

  public int GetNumberFrames() {
    return MaxPlusPINVOKE.BitmapInfo_GetNumberFrames(swigCPtr);
  }

  public int GetCurrentFrame() {
    return MaxPlusPINVOKE.BitmapInfo_GetCurrentFrame(swigCPtr);
  }

  public ushort GetSequenceOutBound() {
    return MaxPlusPINVOKE.BitmapInfo_GetSequenceOutBound(swigCPtr);
  }

  /// <summary>
  /// Marshal.PtrToStringUni copies the UTF-16 text into a new managed string and returns null if
  /// the native call returns a zero pointer. GetFileName, GetDevice, SetName and SetDevice convert
  /// their results the same way.
  /// </summary>
  public string GetName() {
    return System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.BitmapInfo_GetName(swigCPtr));
  }

  /// <summary>
  /// Unlike the string getters, this wraps the returned pointer in an owning WStr, so the caller
  /// should dispose it to free the native string.
  /// </summary>
  public WStr GetPathEx() {
    WStr ret = new WStr(MaxPlusPINVOKE.BitmapInfo_GetPathEx(swigCPtr), true);
    return ret;
  }

  public string GetFileName() {
    return System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.BitmapInfo_GetFileName(swigCPtr));
  }

  public string GetDevice() {
    return System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.BitmapInfo_GetDevice(swigCPtr));
  }

  /// <summary>
  /// A null bi is passed as a zero handle. Any error the native side records is rethrown as a
  /// managed exception.
  /// </summary>
  public bool CompareName(BitmapInfo bi) {
    bool ret = MaxPlusPINVOKE.BitmapInfo_CompareName(swigCPtr, BitmapInfo.getCPtr(bi));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same argument handling as CompareName: a null other becomes a zero handle, and a pending
  /// native error is rethrown after the call.
  /// </summary>
  public void CopyImageInfo(BitmapInfo other) {
    MaxPlusPINVOKE.BitmapInfo_CopyImageInfo(swigCPtr, BitmapInfo.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int SetFirstFrame(int m) {
    return MaxPlusPINVOKE.BitmapInfo_SetFirstFrame(swigCPtr, m);
  }

  public int SetLastFrame(int s) {
    return MaxPlusPINVOKE.BitmapInfo_SetLastFrame(swigCPtr, s);
  }

  public int SetCurrentFrame(int v) {
    return MaxPlusPINVOKE.BitmapInfo_SetCurrentFrame(swigCPtr, v);
  }

  public ushort SetSequenceOutBound(ushort c) {
    return MaxPlusPINVOKE.BitmapInfo_SetSequenceOutBound(swigCPtr, c);
  }

  public ushort SetWidth(ushort s) {
    return MaxPlusPINVOKE.BitmapInfo_SetWidth(swigCPtr, s);
  }

  public ushort SetHeight(ushort u) {
    return MaxPlusPINVOKE.BitmapInfo_SetHeight(swigCPtr, u);
  }

  public float SetGamma(float c) {
    return MaxPlusPINVOKE.BitmapInfo_SetGamma(swigCPtr, c);
  }

  public float SetAspect(float k) {
    return MaxPlusPINVOKE.BitmapInfo_SetAspect(swigCPtr, k);
  }

  public int SetBitmapType(int s) {
    return MaxPlusPINVOKE.BitmapInfo_SetBitmapType(swigCPtr, s);
  }

  /// <summary>
  /// The path string goes straight to the native call, and nothing is returned.
  /// </summary>
  public void SetPath(string path) {
    MaxPlusPINVOKE.BitmapInfo_SetPath(swigCPtr, path);
  }

  public string SetName(string n) {
    return System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.BitmapInfo_SetName(swigCPtr, n));
  }

  /// <summary>
  /// The returned Asset owns its native object; disposing it deletes that object.
  /// </summary>
  public Asset GetAsset() {
    Asset ret = new Asset(MaxPlusPINVOKE.BitmapInfo_GetAsset(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// A null asset is passed as a zero handle, and a pending native error is rethrown after the
  /// call.
  /// </summary>
  public void SetAsset(Asset asset) {
    MaxPlusPINVOKE.BitmapInfo_SetAsset(swigCPtr, Asset.getCPtr(asset));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public string SetDevice(string d) {
    return System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.BitmapInfo_SetDevice(swigCPtr, d));
  }

  public ushort GetCustWidth() {
    return MaxPlusPINVOKE.BitmapInfo_GetCustWidth(swigCPtr);
  }

  public ushort GetCustHeight() {
    return MaxPlusPINVOKE.BitmapInfo_GetCustHeight(swigCPtr);
  }

  public void SetCustWidth(ushort w) {
    MaxPlusPINVOKE.BitmapInfo_SetCustWidth(swigCPtr, w);
  }

  public void SetCustHeight(ushort h) {
    MaxPlusPINVOKE.BitmapInfo_SetCustHeight(swigCPtr, h);
  }

  public int StartFrame() {
    return MaxPlusPINVOKE.BitmapInfo_StartFrame(swigCPtr);
  }

  public int EndFrame() {
    return MaxPlusPINVOKE.BitmapInfo_EndFrame(swigCPtr);
  }

  public void SetStartFrame(int s) {
    MaxPlusPINVOKE.BitmapInfo_SetStartFrame(swigCPtr, s);
  }

  public void SetEndFrame(int e) {
    MaxPlusPINVOKE.BitmapInfo_SetEndFrame(swigCPtr, e);
  }

  public void SetCustomX(int x) {
    MaxPlusPINVOKE.BitmapInfo_SetCustomX(swigCPtr, x);
  }

  public void SetCustomY(int y) {
    MaxPlusPINVOKE.BitmapInfo_SetCustomY(swigCPtr, y);
  }

  public int GetCustomX() {
    return MaxPlusPINVOKE.BitmapInfo_GetCustomX(swigCPtr);
  }

  public int GetCustomY() {
    return MaxPlusPINVOKE.BitmapInfo_GetCustomY(swigCPtr);
  }

  public void SetCustomGamma(float g) {
    MaxPlusPINVOKE.BitmapInfo_SetCustomGamma(swigCPtr, g);
  }

  public float GetCustomGamma() {
    return MaxPlusPINVOKE.BitmapInfo_GetCustomGamma(swigCPtr);
  }

  public float GetEffectiveGamma() {
    return MaxPlusPINVOKE.BitmapInfo_GetEffectiveGamma(swigCPtr);
  }

  public void SetCustomStep(int s) {
    MaxPlusPINVOKE.BitmapInfo_SetCustomStep(swigCPtr, s);
  }

  public int GetCustomStep() {
    return MaxPlusPINVOKE.BitmapInfo_GetCustomStep(swigCPtr);
  }

  public void SetPresetAlignment(int p) {
    MaxPlusPINVOKE.BitmapInfo_SetPresetAlignment(swigCPtr, p);
  }

  public int GetPresetAlignment() {
    return MaxPlusPINVOKE.BitmapInfo_GetPresetAlignment(swigCPtr);
  }

  public uint GetCustomFlags() {
    return MaxPlusPINVOKE.BitmapInfo_GetCustomFlags(swigCPtr);
  }

  public void SetCustomFlag(uint f) {
    MaxPlusPINVOKE.BitmapInfo_SetCustomFlag(swigCPtr, f);
  }

  public void ResetCustomFlag(uint f) {
    MaxPlusPINVOKE.BitmapInfo_ResetCustomFlag(swigCPtr, f);
  }

  public bool TestCustomFlags(uint f) {
    return MaxPlusPINVOKE.BitmapInfo_TestCustomFlags(swigCPtr, f);
  }

  /// <summary>
  /// Each call builds a new wrapper that owns the returned pointer. The create argument is passed
  /// through unchanged to the native call.
  /// </summary>
  public BitmapInfo GetProxySubject(bool create) {
    BitmapInfo ret = new BitmapInfo(MaxPlusPINVOKE.BitmapInfo_GetProxySubject__SWIG_0(swigCPtr, create), true);
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point instead of supplying a default value for create in managed
  /// code.
  /// </summary>
  public BitmapInfo GetProxySubject() {
    BitmapInfo ret = new BitmapInfo(MaxPlusPINVOKE.BitmapInfo_GetProxySubject__SWIG_1(swigCPtr), true);
    return ret;
  }

  public void ResetProxySubject() {
    MaxPlusPINVOKE.BitmapInfo_ResetProxySubject(swigCPtr);
  }

  public bool AllocProxySubject() {
    return MaxPlusPINVOKE.BitmapInfo_AllocProxySubject(swigCPtr);
  }

  /// <summary>
  /// A null other is passed as a zero handle, and any pending native error is rethrown. This
  /// overload also forwards copyProxySubject, while the one-argument form calls its own native
  /// entry point.
  /// </summary>
  public void Copy(BitmapInfo other, bool copyProxySubject) {
    MaxPlusPINVOKE.BitmapInfo_Copy__SWIG_0(swigCPtr, BitmapInfo.getCPtr(other), copyProxySubject);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Copy(BitmapInfo other) {
    MaxPlusPINVOKE.BitmapInfo_Copy__SWIG_1(swigCPtr, BitmapInfo.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result directly, with no pending-exception check.
  /// </summary>
  public bool Validate() {
    return MaxPlusPINVOKE.BitmapInfo_Validate(swigCPtr);
  }

}

}
