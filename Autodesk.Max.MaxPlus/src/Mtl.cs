/*
 * Wraps a native material object for managed callers: each call hands this object's native handle,
 * and the handles of any argument wrappers, to an entry point in MaxPlusPINVOKE. Any pointer that
 * comes back is wrapped in a new managed object. Properties such as Ambient or Shininess forward
 * to the no-argument getter and one-argument setter overloads. Methods that pass another wrapper's
 * handle, or build a wrapper from a cast, then check SWIGPendingException and rethrow any
 * exception the native side recorded. Native memory is released through Dispose, which runs
 * explicitly or from the finalizer and then continues up the base chain.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Mtl : MtlBase {
  /// <summary>
  /// Handle to the native pointer as this class sees it. The base class receives a separately
  /// upcast pointer, so each level of the hierarchy keeps and clears its own handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn says whether disposing must delete the native object, and it is passed on to the
  /// base. The raw pointer is kept here unchanged, while Mtl_SWIGUpcast converts it for the base
  /// class.
  /// </summary>
  internal Mtl(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Mtl_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Mtl obj) {
    // A null wrapper maps to a zero handle, so native entry points receive a null pointer instead
    // of this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1821:RemoveEmptyFinalizers")]
  ~Mtl() {
    // The finalizer runs the same Dispose path, so Dispose must tolerate being called more than
    // once.
    Dispose();
  }

  public override void Dispose() {
    // swigCMemOwn is cleared before delete_Mtl and the handle is zeroed afterwards, so a second
    // call (for example the finalizer after an explicit Dispose) skips the native delete.
    // base.Dispose runs inside this lock, and because the monitor is re-entrant the base's own
    // lock(this) does not block.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Mtl(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposal has run here, the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each property reads and writes through the parameterless getter and the single-argument setter
  /// overloads below.
  /// </summary>
  public Color Ambient {
      get { return GetAmbient(); }
      set { SetAmbient(value); }
  }

  public Color Diffuse {
      get { return GetDiffuse(); }
      set { SetDiffuse(value); }
  }

  public Color Specular {
      get { return GetSpecular(); }
      set { SetSpecular(value); }
  }

  public float Shininess {
      get { return GetShininess(); }
      set { SetShininess(value); }
  }

  public Color SelfIllumColor {
      get { return GetSelfIllumColor(); }
      set { SetSpecular(value); }
  }

  public System.Collections.Generic.IEnumerable<Mtl> SubMtls {
      get {
        // The count is read once, when enumeration first advances, so sub-materials added later
        // are not seen by an enumeration already in progress. With a count of 3, it yields
        // GetSubMtl(0), GetSubMtl(1) and GetSubMtl(2), each a new wrapper.
        int n = GetNumSubMtls();
        for (int i = 0; i < n; ++i) {
          yield return GetSubMtl(i);
        }
      }
  }

  /// <summary>
  /// static new hides the inherited _CastFrom so the result is typed as Mtl. The wrapper is built
  /// with ownership true before the pending-exception check runs.
  /// </summary>
  public static new Mtl _CastFrom(InterfaceServer b) {
    Mtl ret = new Mtl(MaxPlusPINVOKE.Mtl__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an owning wrapper around the pointer the native call returns for mtl_pointer; no
  /// pending-exception check follows.
  /// </summary>
  public static new Mtl _CreateWrapper(IntPtr mtl_pointer) {
    return new Mtl(MaxPlusPINVOKE.Mtl__CreateWrapper(mtl_pointer), true);
  }

  public static new Mtl _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new Mtl(MaxPlusPINVOKE.Mtl__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  /// <summary>
  /// Hands mtl_pointer to native code together with this wrapper's handle. swigCPtr itself is not
  /// replaced.
  /// </summary>
  public void _SetValue(IntPtr mtl_pointer) {
    MaxPlusPINVOKE.Mtl__SetValue(swigCPtr, mtl_pointer);
  }

  /// <summary>
  /// The returned pointer is wrapped as a plain MtlBase with ownership true.
  /// </summary>
  public MtlBase GetActiveTexmap() {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.Mtl_GetActiveTexmap(swigCPtr);
    MtlBase ret = new MtlBase(cPtr, true);
    return ret;
  }

  public void SetActiveTexmap(MtlBase txm) {
    // A null txm becomes a zero handle through MtlBase.getCPtr.
    MaxPlusPINVOKE.Mtl_SetActiveTexmap(swigCPtr, MtlBase.getCPtr(txm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each getter below has three overloads. The one- and zero-argument forms call separate native
  /// overloads rather than supplying defaults here, so any default mtlNum or backFace is chosen
  /// natively.
  /// </summary>
  public Color GetAmbient(int mtlNum, bool backFace) {
    // Color results are wrapped with ownership true, so every call returns a distinct wrapper that
    // must be disposed on its own.
    return new Color(MaxPlusPINVOKE.Mtl_GetAmbient__SWIG_0(swigCPtr, mtlNum, backFace), true);
  }

  public Color GetAmbient(int mtlNum) {
    return new Color(MaxPlusPINVOKE.Mtl_GetAmbient__SWIG_1(swigCPtr, mtlNum), true);
  }

  public Color GetAmbient() {
    return new Color(MaxPlusPINVOKE.Mtl_GetAmbient__SWIG_2(swigCPtr), true);
  }

  public Color GetDiffuse(int mtlNum, bool backFace) {
    return new Color(MaxPlusPINVOKE.Mtl_GetDiffuse__SWIG_0(swigCPtr, mtlNum, backFace), true);
  }

  public Color GetDiffuse(int mtlNum) {
    return new Color(MaxPlusPINVOKE.Mtl_GetDiffuse__SWIG_1(swigCPtr, mtlNum), true);
  }

  public Color GetDiffuse() {
    return new Color(MaxPlusPINVOKE.Mtl_GetDiffuse__SWIG_2(swigCPtr), true);
  }

  public Color GetSpecular(int mtlNum, bool backFace) {
    return new Color(MaxPlusPINVOKE.Mtl_GetSpecular__SWIG_0(swigCPtr, mtlNum, backFace), true);
  }

  public Color GetSpecular(int mtlNum) {
    return new Color(MaxPlusPINVOKE.Mtl_GetSpecular__SWIG_1(swigCPtr, mtlNum), true);
  }

  public Color GetSpecular() {
    return new Color(MaxPlusPINVOKE.Mtl_GetSpecular__SWIG_2(swigCPtr), true);
  }

  public float GetShininess(int mtlNum, bool backFace) {
    float ret = MaxPlusPINVOKE.Mtl_GetShininess__SWIG_0(swigCPtr, mtlNum, backFace);
    return ret;
  }

  public float GetShininess(int mtlNum) {
    float ret = MaxPlusPINVOKE.Mtl_GetShininess__SWIG_1(swigCPtr, mtlNum);
    return ret;
  }

  public float GetShininess() {
    float ret = MaxPlusPINVOKE.Mtl_GetShininess__SWIG_2(swigCPtr);
    return ret;
  }

  public float GetShinyStrength(int mtlNum, bool backFace) {
    float ret = MaxPlusPINVOKE.Mtl_GetShinyStrength__SWIG_0(swigCPtr, mtlNum, backFace);
    return ret;
  }

  public float GetShinyStrength(int mtlNum) {
    float ret = MaxPlusPINVOKE.Mtl_GetShinyStrength__SWIG_1(swigCPtr, mtlNum);
    return ret;
  }

  public float GetShinyStrength() {
    float ret = MaxPlusPINVOKE.Mtl_GetShinyStrength__SWIG_2(swigCPtr);
    return ret;
  }

  public float GetXParency(int mtlNum, bool backFace) {
    float ret = MaxPlusPINVOKE.Mtl_GetXParency__SWIG_0(swigCPtr, mtlNum, backFace);
    return ret;
  }

  public float GetXParency(int mtlNum) {
    float ret = MaxPlusPINVOKE.Mtl_GetXParency__SWIG_1(swigCPtr, mtlNum);
    return ret;
  }

  public float GetXParency() {
    float ret = MaxPlusPINVOKE.Mtl_GetXParency__SWIG_2(swigCPtr);
    return ret;
  }

  public bool GetSelfIllumColorOn(int mtlNum, bool backFace) {
    bool ret = MaxPlusPINVOKE.Mtl_GetSelfIllumColorOn__SWIG_0(swigCPtr, mtlNum, backFace);
    return ret;
  }

  public bool GetSelfIllumColorOn(int mtlNum) {
    bool ret = MaxPlusPINVOKE.Mtl_GetSelfIllumColorOn__SWIG_1(swigCPtr, mtlNum);
    return ret;
  }

  public bool GetSelfIllumColorOn() {
    bool ret = MaxPlusPINVOKE.Mtl_GetSelfIllumColorOn__SWIG_2(swigCPtr);
    return ret;
  }

  public float GetSelfIllum(int mtlNum, bool backFace) {
    float ret = MaxPlusPINVOKE.Mtl_GetSelfIllum__SWIG_0(swigCPtr, mtlNum, backFace);
    return ret;
  }

  public float GetSelfIllum(int mtlNum) {
    float ret = MaxPlusPINVOKE.Mtl_GetSelfIllum__SWIG_1(swigCPtr, mtlNum);
    return ret;
  }

  public float GetSelfIllum() {
    float ret = MaxPlusPINVOKE.Mtl_GetSelfIllum__SWIG_2(swigCPtr);
    return ret;
  }

  public Color GetSelfIllumColor(int mtlNum, bool backFace) {
    return new Color(MaxPlusPINVOKE.Mtl_GetSelfIllumColor__SWIG_0(swigCPtr, mtlNum, backFace), true);
  }

  public Color GetSelfIllumColor(int mtlNum) {
    return new Color(MaxPlusPINVOKE.Mtl_GetSelfIllumColor__SWIG_1(swigCPtr, mtlNum), true);
  }

  public Color GetSelfIllumColor() {
    return new Color(MaxPlusPINVOKE.Mtl_GetSelfIllumColor__SWIG_2(swigCPtr), true);
  }

  public float GetWireSize(int mtlNum, bool backFace) {
    float ret = MaxPlusPINVOKE.Mtl_GetWireSize__SWIG_0(swigCPtr, mtlNum, backFace);
    return ret;
  }

  public float GetWireSize(int mtlNum) {
    float ret = MaxPlusPINVOKE.Mtl_GetWireSize__SWIG_1(swigCPtr, mtlNum);
    return ret;
  }

  public float GetWireSize() {
    float ret = MaxPlusPINVOKE.Mtl_GetWireSize__SWIG_2(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The pending-exception check follows because the colour is passed as a wrapper handle; t is
  /// forwarded as-is.
  /// </summary>
  public void SetAmbient(Color c, int t) {
    MaxPlusPINVOKE.Mtl_SetAmbient__SWIG_0(swigCPtr, Color.getCPtr(c), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAmbient(Color c) {
    MaxPlusPINVOKE.Mtl_SetAmbient__SWIG_1(swigCPtr, Color.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDiffuse(Color c, int t) {
    MaxPlusPINVOKE.Mtl_SetDiffuse__SWIG_0(swigCPtr, Color.getCPtr(c), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDiffuse(Color c) {
    MaxPlusPINVOKE.Mtl_SetDiffuse__SWIG_1(swigCPtr, Color.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSpecular(Color c, int t) {
    MaxPlusPINVOKE.Mtl_SetSpecular__SWIG_0(swigCPtr, Color.getCPtr(c), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSpecular(Color c) {
    MaxPlusPINVOKE.Mtl_SetSpecular__SWIG_1(swigCPtr, Color.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only plain values cross to native code here, and no pending-exception check follows.
  /// </summary>
  public void SetShininess(float v, int t) {
    MaxPlusPINVOKE.Mtl_SetShininess__SWIG_0(swigCPtr, v, t);
  }

  public void SetShininess(float v) {
    MaxPlusPINVOKE.Mtl_SetShininess__SWIG_1(swigCPtr, v);
  }

  public bool SupportsShaders() {
    bool ret = MaxPlusPINVOKE.Mtl_SupportsShaders(swigCPtr);
    return ret;
  }

  public bool SupportsRenderElements() {
    bool ret = MaxPlusPINVOKE.Mtl_SupportsRenderElements(swigCPtr);
    return ret;
  }

  public int GetNumSubMtls() {
    int ret = MaxPlusPINVOKE.Mtl_GetNumSubMtls(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning wrapper, even for the same index, so two calls give two distinct
  /// managed objects.
  /// </summary>
  public Mtl GetSubMtl(int i) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.Mtl_GetSubMtl(swigCPtr, i);
    Mtl ret = new Mtl(cPtr, true);
    return ret;
  }

  public void SetSubMtl(int i, Mtl m) {
    // m may be null, which reaches native code as a zero handle.
    MaxPlusPINVOKE.Mtl_SetSubMtl(swigCPtr, i, Mtl.getCPtr(m));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int VPDisplaySubMtl() {
    int ret = MaxPlusPINVOKE.Mtl_VPDisplaySubMtl(swigCPtr);
    return ret;
  }

  /// <summary>
  /// localized is forwarded unchanged, and the returned string is wrapped with ownership true.
  /// </summary>
  public WStr GetSubMtlSlotName(int i, bool localized) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.Mtl_GetSubMtlSlotName(swigCPtr, i, localized);
    WStr ret = new WStr(cPtr, true);
    return ret;
  }

  public WStr GetSubMtlTVName(int i, bool localized) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.Mtl_GetSubMtlTVName(swigCPtr, i, localized);
    WStr ret = new WStr(cPtr, true);
    return ret;
  }

  /// <summary>
  /// hwnd is an opaque pointer wrapper; ifrom and ito are forwarded unchanged.
  /// </summary>
  public void CopySubMtl(SWIGTYPE_p_HWND hwnd, int ifrom, int ito) {
    MaxPlusPINVOKE.Mtl_CopySubMtl(swigCPtr, SWIGTYPE_p_HWND.getCPtr(hwnd), ifrom, ito);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Mtl CombineMaterials(Mtl mat1, Mtl mat2, SWIGTYPE_p_int mat2Offset) {
    // mat2Offset is passed as an opaque int-pointer wrapper. The result wrapper is created before
    // the pending-exception check, so on a native error it is left for the finalizer to release.
    global::System.IntPtr cPtr = MaxPlusPINVOKE.Mtl_CombineMaterials(Mtl.getCPtr(mat1), Mtl.getCPtr(mat2), SWIGTYPE_p_int.getCPtr(mat2Offset));
    Mtl ret = new Mtl(cPtr, true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
