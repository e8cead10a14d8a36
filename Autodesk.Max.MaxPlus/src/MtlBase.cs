/*
 * Wraps the native base type that Mtl derives from. It keeps its own handle and passes a pointer
 * converted by MtlBase_SWIGUpcast to ReferenceTarget. Naming, flag, editor, requirement and
 * validity calls are forwarded to MaxPlusPINVOKE. Native results come back as new owning wrappers
 * (WStr, Interval, Quat, MtlBase, ReferenceTarget). Calls that pass wrapper handles such as WStr,
 * BitArray or Interval check SWIGPendingException afterwards. Dispose deletes this layer's native
 * object only when it is owned, then continues into the base Dispose.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class MtlBase : ReferenceTarget {
  /// <summary>
  /// Handle for this layer only; the base class keeps its own, upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  internal MtlBase(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.MtlBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MtlBase obj) {
    // Null maps to a zero handle, which is how SetActiveMB passes a null target through.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1821:RemoveEmptyFinalizers")]
  ~MtlBase() {
    Dispose();
  }

  public override void Dispose() {
    // Same sequence as in Mtl: ownership is cleared before delete_MtlBase, the handle is zeroed,
    // and then the base Dispose runs under the re-entrant lock. Repeated calls skip the native
    // delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MtlBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Hides the inherited version so the cast result is typed as MtlBase. The owning wrapper exists
  /// before the pending-exception check runs.
  /// </summary>
  public static new MtlBase _CastFrom(InterfaceServer b) {
    MtlBase ret = new MtlBase(MaxPlusPINVOKE.MtlBase__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new MtlBase _CreateWrapper(IntPtr mtlbase_pointer) {
    return new MtlBase(MaxPlusPINVOKE.MtlBase__CreateWrapper(mtlbase_pointer), true);
  }

  public static new MtlBase _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new MtlBase(MaxPlusPINVOKE.MtlBase__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  /// <summary>
  /// Passes mtlbase_pointer to native code; swigCPtr is left unchanged.
  /// </summary>
  public void _SetValue(IntPtr mtlbase_pointer) {
    MaxPlusPINVOKE.MtlBase__SetValue(swigCPtr, mtlbase_pointer);
  }

  /// <summary>
  /// Each call returns a new owning WStr.
  /// </summary>
  public WStr GetName() {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.MtlBase_GetName(swigCPtr);
    WStr ret = new WStr(cPtr, true);
    return ret;
  }

  public void SetName(WStr s) {
    // s goes through WStr.getCPtr, so a null string reaches native code as a zero handle.
    MaxPlusPINVOKE.MtlBase_SetName(swigCPtr, WStr.getCPtr(s));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two-argument form forwards val. The one-argument form calls a separate native overload,
  /// and no value is supplied here.
  /// </summary>
  public void SetMtlFlag(int mask, bool val) {
    MaxPlusPINVOKE.MtlBase_SetMtlFlag__SWIG_0(swigCPtr, mask, val);
  }

  public void SetMtlFlag(int mask) {
    MaxPlusPINVOKE.MtlBase_SetMtlFlag__SWIG_1(swigCPtr, mask);
  }

  public void ClearMtlFlag(int mask) {
    MaxPlusPINVOKE.MtlBase_ClearMtlFlag(swigCPtr, mask);
  }

  /// <summary>
  /// The native result is returned as an int rather than converted to bool.
  /// </summary>
  public int TestMtlFlag(int mask) {
    int ret = MaxPlusPINVOKE.MtlBase_TestMtlFlag(swigCPtr, mask);
    return ret;
  }

  public int GetMeditObjType() {
    int ret = MaxPlusPINVOKE.MtlBase_GetMeditObjType(swigCPtr);
    return ret;
  }

  public void SetMeditObjType(int t) {
    MaxPlusPINVOKE.MtlBase_SetMeditObjType(swigCPtr, t);
  }

  public int GetMeditTiling() {
    int ret = MaxPlusPINVOKE.MtlBase_GetMeditTiling(swigCPtr);
    return ret;
  }

  public void SetMeditTiling(int t) {
    MaxPlusPINVOKE.MtlBase_SetMeditTiling(swigCPtr, t);
  }

  public bool AnyMulti() {
    bool ret = MaxPlusPINVOKE.MtlBase_AnyMulti(swigCPtr);
    return ret;
  }

  public bool TextureDisplayEnabled() {
    bool ret = MaxPlusPINVOKE.MtlBase_TextureDisplayEnabled(swigCPtr);
    return ret;
  }

  public WStr GetFullName(bool localized) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.MtlBase_GetFullName(swigCPtr, localized);
    WStr ret = new WStr(cPtr, true);
    return ret;
  }

  /// <summary>
  /// subMtlNum is forwarded as-is, and the uint result comes straight from native code.
  /// </summary>
  public uint Requirements(int subMtlNum) {
    uint ret = MaxPlusPINVOKE.MtlBase_Requirements(swigCPtr, subMtlNum);
    return ret;
  }

  public uint LocalRequirements(int subMtlNum) {
    uint ret = MaxPlusPINVOKE.MtlBase_LocalRequirements(swigCPtr, subMtlNum);
    return ret;
  }

  /// <summary>
  /// mapreq and bumpreq are passed by handle, so the native call receives the native objects behind
  /// the caller's BitArray wrappers.
  /// </summary>
  public void MappingsRequired(int subMtlNum, BitArray mapreq, BitArray bumpreq) {
    MaxPlusPINVOKE.MtlBase_MappingsRequired(swigCPtr, subMtlNum, BitArray.getCPtr(mapreq), BitArray.getCPtr(bumpreq));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void LocalMappingsRequired(int subMtlNum, BitArray mapreq, BitArray bumpreq) {
    MaxPlusPINVOKE.MtlBase_LocalMappingsRequired(swigCPtr, subMtlNum, BitArray.getCPtr(mapreq), BitArray.getCPtr(bumpreq));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsMultiMtl() {
    bool ret = MaxPlusPINVOKE.MtlBase_IsMultiMtl(swigCPtr);
    return ret;
  }

  public int MapSlotType(int i) {
    int ret = MaxPlusPINVOKE.MtlBase_MapSlotType(swigCPtr, i);
    return ret;
  }

  public void DeactivateMapsInTree() {
    MaxPlusPINVOKE.MtlBase_DeactivateMapsInTree(swigCPtr);
  }

  /// <summary>
  /// valid is passed by handle, so native code gets the caller's Interval object rather than a copy
  /// made here.
  /// </summary>
  public void Update(int t, Interval valid) {
    MaxPlusPINVOKE.MtlBase_Update(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reset() {
    MaxPlusPINVOKE.MtlBase_Reset(swigCPtr);
  }

  /// <summary>
  /// Returns a new owning Interval; only plain values are passed, so no pending-exception check is
  /// made.
  /// </summary>
  public Interval Validity(int t) {
    return new Interval(MaxPlusPINVOKE.MtlBase_Validity(swigCPtr, t), true);
  }

  public uint GetGBufID() {
    uint ret = MaxPlusPINVOKE.MtlBase_GetGBufID(swigCPtr);
    return ret;
  }

  public void SetGBufID(uint id) {
    MaxPlusPINVOKE.MtlBase_SetGBufID(swigCPtr, id);
  }

  public bool SupportTexDisplay() {
    bool ret = MaxPlusPINVOKE.MtlBase_SupportTexDisplay(swigCPtr);
    return ret;
  }

  public void ActivateTexDisplay(bool onoff) {
    MaxPlusPINVOKE.MtlBase_ActivateTexDisplay(swigCPtr, onoff);
  }

  /// <summary>
  /// The result is always wrapped as a new owning MtlBase, whatever derived type the native object
  /// is.
  /// </summary>
  public MtlBase GetActiveMB() {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.MtlBase_GetActiveMB(swigCPtr);
    MtlBase ret = new MtlBase(cPtr, true);
    return ret;
  }

  public void SetActiveMB(MtlBase activeMB) {
    MaxPlusPINVOKE.MtlBase_SetActiveMB(swigCPtr, getCPtr(activeMB));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool SupportsMultiMapsInViewport() {
    bool ret = MaxPlusPINVOKE.MtlBase_SupportsMultiMapsInViewport(swigCPtr);
    return ret;
  }

  public ReferenceTarget GetRefTarget() {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.MtlBase_GetRefTarget(swigCPtr);
    // Wrapped as a ReferenceTarget with ownership true.
    ReferenceTarget ret = new ReferenceTarget(cPtr, true);
    return ret;
  }

  public bool GetTransparencyHint(int t, Interval valid) {
    // Unlike Validity, this passes an Interval handle, so it checks for a pending native exception
    // before returning.
    bool ret = MaxPlusPINVOKE.MtlBase_GetTransparencyHint(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Quat GetMEditRotate() {
    // The result is wrapped as a new owning Quat.
    global::System.IntPtr cPtr = MaxPlusPINVOKE.MtlBase_GetMEditRotate(swigCPtr);
    Quat ret = new Quat(cPtr, true);
    return ret;
  }

}

}
