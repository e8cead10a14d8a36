namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Use this class to test some of the things that the material <br>
/// manager can do from python.<br>
/// 
/// </summary>
public class MaterialManager : IDisposable {
  /// <summary>
  /// This class has no base class, so Dispose releases only this handle.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MaterialManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MaterialManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MaterialManager() {
    Dispose();
  }

  /// <summary>
  /// The owned flag is cleared before the delete, so repeated Dispose calls, or Dispose followed by
  /// finalization, delete at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MaterialManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

/// <summary>
/// This is a convenient wrapper around the MtlBrowse() API <br>
/// Using DoMaterialBrowseDlg as a convenience wrapper around MtlBrowse() ,<br>
/// you can get back the newMat and the cancel result as out parameters.<br>
/// 
/// </summary>
  public static MtlBase DoMaterialBrowseDlg(SWIGTYPE_p_HWND hParent, uint flags, SWIGTYPE_p_int newMat, SWIGTYPE_p_int cancel) {
    // newMat and cancel are native int pointers that the call writes through. Read them only after
    // it returns. The result wrapper is created before the pending check and is left to the
    // finalizer if an exception follows.
    MtlBase ret = new MtlBase(MaxPlusPINVOKE.MaterialManager_DoMaterialBrowseDlg(SWIGTYPE_p_HWND.getCPtr(hParent), flags, SWIGTYPE_p_int.getCPtr(newMat), SWIGTYPE_p_int.getCPtr(cancel)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


/// <summary>
/// Once you have a valid MtlBase() , you can use the 
/// instance of class <br>
/// that you have to put anything into the material editor.  Pass the <br>
/// slot you want to fill.<br>
/// </summary>
  public static void PutMtlToMtlEditor(MtlBase mb, int slot) {
    MaxPlusPINVOKE.MaterialManager_PutMtlToMtlEditor__SWIG_0(MtlBase.getCPtr(mb), slot);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// This function uses the PutMtlToMtlEditor(Mtl *mb,int slot)  API call <br>
/// to put a material in the active slot of the material editor.<br>
/// 
/// </summary>
  public static void PutMtlToMtlEditor(MtlBase mb) {
    // Targets the active slot, so the slot that is filled depends on the editor's state when the
    // call runs.
    MaxPlusPINVOKE.MaterialManager_PutMtlToMtlEditor__SWIG_1(MtlBase.getCPtr(mb));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Use this to get the material in a given slot in the <br>
/// material editor.  GetMtlSlot() will throw an exception if you <br>
/// pass an invalid slot index.<br>
/// 
/// </summary>
  public static MtlBase GetMtlSlot(int slot) {
    // Each call wraps the slot material in a new owning wrapper.
    return new MtlBase(MaxPlusPINVOKE.MaterialManager_GetMtlSlot(slot), true);
  }

/// <summary>
/// From MtlLib.cpp , this function returns TRUE if the material m <br>
/// is a valid sub-type to be in the material editor and in the scene <br>
/// material library.  This means that the material can't be of type<br>
/// SubClass() or ColorMtl() .<br>
/// 
/// </summary>
  public static bool IsMtlOkForScene(MtlBase m) {
    bool ret = MaxPlusPINVOKE.MaterialManager_IsMtlOkForScene(MtlBase.getCPtr(m));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// This function returns the full path filename of the last<br>
/// .mat file loaded or attempted to load (need not succeed) within instance <br>
/// of 3dsmax.<br>
/// 
/// </summary>
  public static WStr GetMatLibFileName() {
    // The returned WStr owns its native string. Dispose it when done.
    return new WStr(MaxPlusPINVOKE.MaterialManager_GetMatLibFileName(), true);
  }

}

}
