/*
 * Exposes material-editor operations as static methods that call MaxPlusPINVOKE with no instance
 * pointer, covering slots, the dialog and its mode, material lookup and replacement, and library
 * load and save. Instances can only be made through the internal constructor, and an instance
 * holds nothing but the handle and its Dispose. Static calls that pass a MtlBase or WStr wrapper
 * check for a pending native exception; those taking only ints or strings do not.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class MaterialEditor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MaterialEditor(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MaterialEditor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MaterialEditor() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it, clearing the flag first so that a
  /// second call or the finalizer skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MaterialEditor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// m is sent by handle, so a null material becomes a zero pointer.
  /// </summary>
  public static void SetSlot(int i, MtlBase m) {
    MaxPlusPINVOKE.MaterialEditor_SetSlot(i, MtlBase.getCPtr(m));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     
  }

  public static int GetActiveSlot() {
    int ret = MaxPlusPINVOKE.MaterialEditor_GetActiveSlot();
     return ret;
  }

  public static void SetActiveSlot(int i) {
    MaxPlusPINVOKE.MaterialEditor_SetActiveSlot(i);
  }

  public static int GetNumSlots() {
    int ret = MaxPlusPINVOKE.MaterialEditor_GetNumSlots();
     return ret;
  }

  public static void FlushMtlDlg() {
    MaxPlusPINVOKE.MaterialEditor_FlushMtlDlg();
  }

  public static void UnFlushMtlDlg() {
    MaxPlusPINVOKE.MaterialEditor_UnFlushMtlDlg();
  }

  public static bool IsMtlInstanced(MtlBase m) {
    bool ret = MaxPlusPINVOKE.MaterialEditor_IsMtlInstanced(MtlBase.getCPtr(m));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  /// <summary>
  /// name is a WStr wrapper passed by handle, and every call wraps its result as a new owned Mtl.
  /// </summary>
  public static Mtl FindMtlNameInScene(WStr name) {
    Mtl ret = new Mtl(MaxPlusPINVOKE.MaterialEditor_FindMtlNameInScene(WStr.getCPtr(name)), true);
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  /// <summary>
  /// delOld is forwarded as given; the two-argument overload omits it and calls a separate native
  /// entry.
  /// </summary>
  public static void PutMaterial(MtlBase mtl, MtlBase oldMtl, bool delOld) {
    MaxPlusPINVOKE.MaterialEditor_PutMaterial__SWIG_0(MtlBase.getCPtr(mtl), MtlBase.getCPtr(oldMtl), delOld);
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     
  }

  public static void PutMaterial(MtlBase mtl, MtlBase oldMtl) {
    MaxPlusPINVOKE.MaterialEditor_PutMaterial__SWIG_1(MtlBase.getCPtr(mtl), MtlBase.getCPtr(oldMtl));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     
  }

  public static bool IsMtlDlgShowing(int mode) {
    bool ret = MaxPlusPINVOKE.MaterialEditor_IsMtlDlgShowing(mode);
     return ret;
  }

  public static void OpenMtlDlg(int mode) {
    MaxPlusPINVOKE.MaterialEditor_OpenMtlDlg(mode);
  }

  public static void CloseMtlDlg(int mode) {
    MaxPlusPINVOKE.MaterialEditor_CloseMtlDlg(mode);
  }

  public static int GetMtlDlgMode() {
    int ret = MaxPlusPINVOKE.MaterialEditor_GetMtlDlgMode();
     return ret;
  }

  public static void SetMtlDlgMode(int mode) {
    MaxPlusPINVOKE.MaterialEditor_SetMtlDlgMode(mode);
  }

  /// <summary>
  /// name is a managed string handed straight to the native call, and its int result is returned
  /// unchanged.
  /// </summary>
  public static int LoadMaterialLibrary(string name) {
    int ret = MaxPlusPINVOKE.MaterialEditor_LoadMaterialLibrary(name);
     return ret;
  }

  public static int SaveMaterialLibrary(string name) {
    int ret = MaxPlusPINVOKE.MaterialEditor_SaveMaterialLibrary(name);
     return ret;
  }

  public static void UpdateMtlEditorBrackets() {
    MaxPlusPINVOKE.MaterialEditor_UpdateMtlEditorBrackets();
  }

}
}
