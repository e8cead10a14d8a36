/*
 * Wraps a native standard material behind a managed class: each property and method forwards to
 * MaxPlusPINVOKE using the stored native pointer, and results of class type come back wrapped in
 * new owning objects. The constructor hands an upcast pointer to the Mtl base while this class
 * keeps the derived pointer, so both levels hold a handle to the same native object. Properties
 * map to the overloads without the int t argument, and the overloads that take it pass t through
 * unchanged. Dispose or the finalizer releases the native object at most once, and only when this
 * wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class StdMat : Mtl {
  /// <summary>
  /// Pointer typed as the derived material. The base keeps its own upcast handle. Dispose zeroes
  /// this one, so any later call passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base. Dispose later decides whether to delete from the inherited
  /// swigCMemOwn flag.
  /// </summary>
  internal StdMat(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.StdMat_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of the
  /// managed side throwing here.
  /// </summary>
  internal static HandleRef getCPtr(StdMat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~StdMat() {
    Dispose();
  }

  public override void Dispose() {
    // The lock keeps an explicit Dispose and the finalizer from both deleting. swigCMemOwn is
    // cleared before delete_StdMat, so a repeated call finds nothing left to free.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_StdMat(swigCPtr);
        }
        // Zeroed whether or not the object was owned, so a non-owning wrapper also stops pointing
        // at the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose runs after the derived handle is cleared. swigCMemOwn is the inherited field,
      // so it is already false here if this class deleted the object.
      base.Dispose();
    }
  }

  /// <summary>
  /// Each property below calls the getter and setter overloads without t. For example,
  /// ShinyStrength = 0.5f calls SetShinyStrength(0.5f), which forwards to
  /// StdMat_SetShinyStrength__SWIG_1.
  /// </summary>
  public float ShinyStrength {
    get {
      return GetShinyStrength();
    }

    set {
      SetShinyStrength(value);
    }
  }

  public bool Soften {
    get {
      return GetSoften();
    }

    set {
      SetSoften(value);
    }
  }

  public bool FaceMap {
    get {
      return GetFaceMap();
    }

    set {
      SetFaceMap(value);
    }
  }

  public bool TwoSided {
    get {
      return GetTwoSided();
    }

    set {
      SetTwoSided(value);
    }
  }

  public bool Wire {
    get {
      return GetWire();
    }

    set {
      SetWire(value);
    }
  }

  public bool WireUnits {
    get {
      return GetWireUnits();
    }

    set {
      SetWireUnits(value);
    }
  }

  public float WireSize {
    get {
      return GetWireSize();
    }

    set {
      SetWireSize(value);
    }
  }

  public bool FalloffOut {
    get {
      return GetFalloffOut();
    }

    set {
      SetFalloffOut(value);
    }
  }

  public int TransparencyType {
    get {
      return GetTransparencyType();
    }

    set {
      SetTransparencyType(value);
    }
  }

  /// <summary>
  /// Each read returns a new Color that owns its native memory, so two reads give two separate
  /// objects to dispose. Assigning passes the value's pointer through the one-argument SetFilter.
  /// </summary>
  public Autodesk.Max.MaxPlus.Color Filter {
    get {
      return GetFilter();
    }

    set {
      SetFilter(value);
    }
  }

  public float SelfIllum {
    get {
      return GetSelfIllum();
    }

    set {
      SetSelfIllum(value);
    }
  }

  public float Opacity {
    get {
      return GetOpacity();
    }

    set {
      SetOpacity(value);
    }
  }

  /// <summary>
  /// The property name differs from the GetOpacFalloff and SetOpacFalloff methods it wraps.
  /// </summary>
  public float OpacityFalloff {
    get {
      return GetOpacFalloff();
    }

    set {
      SetOpacFalloff(value);
    }
  }

  public float IOR {
    get {
      return GetIOR();
    }

    set {
      SetIOR(value);
    }
  }

  public bool LockAmbDiffTex {
    get {
      return GetLockAmbDiffTex();
    }

    set {
      SetLockAmbDiffTex(value);
    }
  }

  public bool SamplingOn {
    get {
      return GetSamplingOn();
    }

    set {
      SetSamplingOn(value);
    }
  }

  public int Shading {
    get {
      return GetShading();
    }

    set {
      SetShading(value);
    }
  }

  /// <summary>
  /// Hides the base _CastFrom. The pointer returned by the native cast is wrapped as an owning
  /// StdMat, and a pending native exception is rethrown only after that wrapper is built.
  /// </summary>
  public new static StdMat _CastFrom(InterfaceServer b) {
    StdMat ret = new StdMat(MaxPlusPINVOKE.StdMat__CastFrom(InterfaceServer.getCPtr(b)), true);
    // Calls that pass wrapped objects (InterfaceServer, Color, Class_ID) check the
    // pending-exception flag and rethrow on the managed side. Calls that take only primitives skip
    // this check.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSoften(bool onoff) {
    MaxPlusPINVOKE.StdMat_SetSoften(swigCPtr, onoff);
  }

  public void SetFaceMap(bool onoff) {
    MaxPlusPINVOKE.StdMat_SetFaceMap(swigCPtr, onoff);
  }

  public void SetTwoSided(bool onoff) {
    MaxPlusPINVOKE.StdMat_SetTwoSided(swigCPtr, onoff);
  }

  public void SetWire(bool onoff) {
    MaxPlusPINVOKE.StdMat_SetWire(swigCPtr, onoff);
  }

  public void SetWireUnits(bool onOff) {
    MaxPlusPINVOKE.StdMat_SetWireUnits(swigCPtr, onOff);
  }

  public void SetFalloffOut(bool onOff) {
    MaxPlusPINVOKE.StdMat_SetFalloffOut(swigCPtr, onOff);
  }

  public void SetTransparencyType(int type) {
    MaxPlusPINVOKE.StdMat_SetTransparencyType(swigCPtr, type);
  }

  /// <summary>
  /// The overload pairs from here on differ only by the trailing int t, which reaches the native
  /// call unchanged.
  /// </summary>
  public void SetFilter(Autodesk.Max.MaxPlus.Color c, int t) {
    MaxPlusPINVOKE.StdMat_SetFilter__SWIG_0(swigCPtr, Autodesk.Max.MaxPlus.Color.getCPtr(c), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFilter(Autodesk.Max.MaxPlus.Color c) {
    MaxPlusPINVOKE.StdMat_SetFilter__SWIG_1(swigCPtr, Autodesk.Max.MaxPlus.Color.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetShinyStrength(float v, int t) {
    MaxPlusPINVOKE.StdMat_SetShinyStrength__SWIG_0(swigCPtr, v, t);
  }

  public void SetShinyStrength(float v) {
    MaxPlusPINVOKE.StdMat_SetShinyStrength__SWIG_1(swigCPtr, v);
  }

  public void SetSelfIllum(float v, int t) {
    MaxPlusPINVOKE.StdMat_SetSelfIllum__SWIG_0(swigCPtr, v, t);
  }

  public void SetSelfIllum(float v) {
    MaxPlusPINVOKE.StdMat_SetSelfIllum__SWIG_1(swigCPtr, v);
  }

  public void SetOpacity(float v, int t) {
    MaxPlusPINVOKE.StdMat_SetOpacity__SWIG_0(swigCPtr, v, t);
  }

  public void SetOpacity(float v) {
    MaxPlusPINVOKE.StdMat_SetOpacity__SWIG_1(swigCPtr, v);
  }

  public void SetOpacFalloff(float v, int t) {
    MaxPlusPINVOKE.StdMat_SetOpacFalloff__SWIG_0(swigCPtr, v, t);
  }

  public void SetOpacFalloff(float v) {
    MaxPlusPINVOKE.StdMat_SetOpacFalloff__SWIG_1(swigCPtr, v);
  }

  public void SetWireSize(float s, int t) {
    MaxPlusPINVOKE.StdMat_SetWireSize__SWIG_0(swigCPtr, s, t);
  }

  public void SetWireSize(float s) {
    MaxPlusPINVOKE.StdMat_SetWireSize__SWIG_1(swigCPtr, s);
  }

  public void SetIOR(float v, int t) {
    MaxPlusPINVOKE.StdMat_SetIOR__SWIG_0(swigCPtr, v, t);
  }

  public void SetIOR(float v) {
    MaxPlusPINVOKE.StdMat_SetIOR__SWIG_1(swigCPtr, v);
  }

  public void SetLockAmbDiffTex(bool onOff) {
    MaxPlusPINVOKE.StdMat_SetLockAmbDiffTex(swigCPtr, onOff);
  }

  public void SetSamplingOn(bool onOff) {
    MaxPlusPINVOKE.StdMat_SetSamplingOn(swigCPtr, onOff);
  }

  /// <summary>
  /// id picks a map slot. The same id is read back by GetTexmapAmt and GetMapEnabled, and no range
  /// check is made on this side.
  /// </summary>
  public void SetTexmapAmt(int id, float amt, int t) {
    MaxPlusPINVOKE.StdMat_SetTexmapAmt__SWIG_0(swigCPtr, id, amt, t);
  }

  public void SetTexmapAmt(int id, float amt) {
    MaxPlusPINVOKE.StdMat_SetTexmapAmt__SWIG_1(swigCPtr, id, amt);
  }

  /// <summary>
  /// Toggles the slot that GetMapEnabled reports for the same id.
  /// </summary>
  public void SetEnableMap(int id, bool onoff) {
    MaxPlusPINVOKE.StdMat_SetEnableMap(swigCPtr, id, onoff);
  }

  public void SetShading(int s) {
    MaxPlusPINVOKE.StdMat_SetShading(swigCPtr, s);
  }

  public bool GetSamplingOn() {
    bool ret = MaxPlusPINVOKE.StdMat_GetSamplingOn(swigCPtr);
    return ret;
  }

  public int GetShading() {
    int ret = MaxPlusPINVOKE.StdMat_GetShading(swigCPtr);
    return ret;
  }

  public Autodesk.Max.MaxPlus.Color GetFilter(int t) {
    // The returned Color owns its native copy, so the caller disposes it or leaves it to the
    // finalizer.
    Autodesk.Max.MaxPlus.Color ret = new Autodesk.Max.MaxPlus.Color(MaxPlusPINVOKE.StdMat_GetFilter__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public Autodesk.Max.MaxPlus.Color GetFilter() {
    Autodesk.Max.MaxPlus.Color ret = new Autodesk.Max.MaxPlus.Color(MaxPlusPINVOKE.StdMat_GetFilter__SWIG_1(swigCPtr), true);
    return ret;
  }

  public bool GetMapEnabled(int id) {
    bool ret = MaxPlusPINVOKE.StdMat_GetMapEnabled(swigCPtr, id);
    return ret;
  }

  public float GetTexmapAmt(int id, int t) {
    float ret = MaxPlusPINVOKE.StdMat_GetTexmapAmt__SWIG_0(swigCPtr, id, t);
    return ret;
  }

  public float GetTexmapAmt(int id) {
    float ret = MaxPlusPINVOKE.StdMat_GetTexmapAmt__SWIG_1(swigCPtr, id);
    return ret;
  }

  public bool GetSoften() {
    bool ret = MaxPlusPINVOKE.StdMat_GetSoften(swigCPtr);
    return ret;
  }

  public bool GetFaceMap() {
    bool ret = MaxPlusPINVOKE.StdMat_GetFaceMap(swigCPtr);
    return ret;
  }

  public bool GetTwoSided() {
    bool ret = MaxPlusPINVOKE.StdMat_GetTwoSided(swigCPtr);
    return ret;
  }

  public bool GetWire() {
    bool ret = MaxPlusPINVOKE.StdMat_GetWire(swigCPtr);
    return ret;
  }

  public bool GetWireUnits() {
    bool ret = MaxPlusPINVOKE.StdMat_GetWireUnits(swigCPtr);
    return ret;
  }

  public bool GetFalloffOut() {
    bool ret = MaxPlusPINVOKE.StdMat_GetFalloffOut(swigCPtr);
    return ret;
  }

  public int GetTransparencyType() {
    int ret = MaxPlusPINVOKE.StdMat_GetTransparencyType(swigCPtr);
    return ret;
  }

  public float GetSelfIllum(int t) {
    float ret = MaxPlusPINVOKE.StdMat_GetSelfIllum__SWIG_0(swigCPtr, t);
    return ret;
  }

  public float GetSelfIllum() {
    float ret = MaxPlusPINVOKE.StdMat_GetSelfIllum__SWIG_1(swigCPtr);
    return ret;
  }

  public float GetOpacity(int t) {
    float ret = MaxPlusPINVOKE.StdMat_GetOpacity__SWIG_0(swigCPtr, t);
    return ret;
  }

  public float GetOpacity() {
    float ret = MaxPlusPINVOKE.StdMat_GetOpacity__SWIG_1(swigCPtr);
    return ret;
  }

  public float GetOpacFalloff(int t) {
    float ret = MaxPlusPINVOKE.StdMat_GetOpacFalloff__SWIG_0(swigCPtr, t);
    return ret;
  }

  public float GetOpacFalloff() {
    float ret = MaxPlusPINVOKE.StdMat_GetOpacFalloff__SWIG_1(swigCPtr);
    return ret;
  }

  public float GetWireSize(int t) {
    float ret = MaxPlusPINVOKE.StdMat_GetWireSize__SWIG_0(swigCPtr, t);
    return ret;
  }

  public float GetWireSize() {
    float ret = MaxPlusPINVOKE.StdMat_GetWireSize__SWIG_1(swigCPtr);
    return ret;
  }

  public float GetIOR(int t) {
    float ret = MaxPlusPINVOKE.StdMat_GetIOR__SWIG_0(swigCPtr, t);
    return ret;
  }

  public float GetIOR() {
    float ret = MaxPlusPINVOKE.StdMat_GetIOR__SWIG_1(swigCPtr);
    return ret;
  }

  public bool GetLockAmbDiffTex() {
    bool ret = MaxPlusPINVOKE.StdMat_GetLockAmbDiffTex(swigCPtr);
    return ret;
  }

  public float GetShinyStrength(int t) {
    float ret = MaxPlusPINVOKE.StdMat_GetShinyStrength__SWIG_0(swigCPtr, t);
    return ret;
  }

  public float GetShinyStrength() {
    float ret = MaxPlusPINVOKE.StdMat_GetShinyStrength__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// id is a short here, while the other map methods in this class take an int.
  /// </summary>
  public bool KeyAtTimeByID(short id, int t) {
    bool ret = MaxPlusPINVOKE.StdMat_KeyAtTimeByID(swigCPtr, id, t);
    return ret;
  }

  /// <summary>
  /// indx is passed as-is. GetMapName with the same indx returns a new owning WStr.
  /// </summary>
  public int GetMapState(int indx) {
    int ret = MaxPlusPINVOKE.StdMat_GetMapState(swigCPtr, indx);
    return ret;
  }

  public WStr GetMapName(int indx) {
    WStr ret = new WStr(MaxPlusPINVOKE.StdMat_GetMapName(swigCPtr, indx), true);
    return ret;
  }

  public void SyncADTexLock(bool lockOn) {
    MaxPlusPINVOKE.StdMat_SyncADTexLock(swigCPtr, lockOn);
  }

  /// <summary>
  /// The shader is chosen by the native pointer of id, and the bool result comes straight from
  /// native code.
  /// </summary>
  public bool SwitchShader(Class_ID id) {
    bool ret = MaxPlusPINVOKE.StdMat_SwitchShader(swigCPtr, Class_ID.getCPtr(id));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFaceted() {
    bool ret = MaxPlusPINVOKE.StdMat_IsFaceted(swigCPtr);
    return ret;
  }

  public void SetFaceted(bool on) {
    MaxPlusPINVOKE.StdMat_SetFaceted(swigCPtr, on);
  }

  /// <summary>
  /// The mapping from id to channel is computed natively, and no range check is made on this side.
  /// </summary>
  public int StdIDToChannel(int id) {
    int ret = MaxPlusPINVOKE.StdMat_StdIDToChannel(swigCPtr, id);
    return ret;
  }

  public bool SwitchSampler(Class_ID id) {
    bool ret = MaxPlusPINVOKE.StdMat_SwitchSampler(swigCPtr, Class_ID.getCPtr(id));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Autodesk.Max.MaxPlus.Color GetSelfIllumColor(int t) {
    Autodesk.Max.MaxPlus.Color ret = new Autodesk.Max.MaxPlus.Color(MaxPlusPINVOKE.StdMat_GetSelfIllumColor(swigCPtr, t), true);
    return ret;
  }

  public void SetSelfIllumColorOn(bool on) {
    MaxPlusPINVOKE.StdMat_SetSelfIllumColorOn(swigCPtr, on);
  }

  /// <summary>
  /// Unlike SetFilter, this setter has no overload without t.
  /// </summary>
  public void SetSelfIllumColor(Autodesk.Max.MaxPlus.Color c, int t) {
    MaxPlusPINVOKE.StdMat_SetSelfIllumColor(swigCPtr, Autodesk.Max.MaxPlus.Color.getCPtr(c), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The input intensity and the returned factor are plain floats passed through unchanged.
  /// </summary>
  public float GetReflectionDim(float diffIllumIntensity) {
    float ret = MaxPlusPINVOKE.StdMat_GetReflectionDim(swigCPtr, diffIllumIntensity);
    return ret;
  }

  /// <summary>
  /// opac is passed by value, and filt and diff by native pointer. The owning Color is built before
  /// the pending-exception check, so if that check throws, the new Color is left for its finalizer.
  /// </summary>
  public Autodesk.Max.MaxPlus.Color TranspColor(float opac, Autodesk.Max.MaxPlus.Color filt, Autodesk.Max.MaxPlus.Color diff) {
    Autodesk.Max.MaxPlus.Color ret = new Autodesk.Max.MaxPlus.Color(MaxPlusPINVOKE.StdMat_TranspColor(swigCPtr, opac, Autodesk.Max.MaxPlus.Color.getCPtr(filt), Autodesk.Max.MaxPlus.Color.getCPtr(diff)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
