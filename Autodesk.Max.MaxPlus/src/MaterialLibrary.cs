namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A list of materials, each one a MtlBase. <br>
/// This class is native and can be constructed from using MaxPlus.MaterialManager.GetMaterialLibrary() <br>
/// .<br>
/// 
/// </summary>
public class MaterialLibrary : ReferenceTarget {
  /// <summary>
  /// Native handle for this derived type; the base class keeps its own upcast handle, so both are
  /// cleared on Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps the original cPtr for its own
  /// native calls.
  /// </summary>
  internal MaterialLibrary(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.MaterialLibrary_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls get a null pointer instead of a managed
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(MaterialLibrary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer goes through Dispose, which clears the owned flag before deleting, so an
  /// explicit Dispose followed by finalization never deletes twice.
  /// </summary>
  ~MaterialLibrary() {
    Dispose();
  }

  /// <summary>
  /// This type's handle is released first and the base state after it, under one lock. The handle
  /// is zeroed even when it is not owned, so later calls pass a null pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MaterialLibrary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public int NumMaterials { get { return GetNumMaterials(); } }
  /// <summary>
  /// The count is read once when enumeration starts. If materials are removed mid-loop, GetMaterial
  /// receives an index past the end, which it documents as throwing.
  /// </summary>
  public System.Collections.Generic.IEnumerable<MtlBase> Materials { get {
    int n = GetNumMaterials();
    for (int i = 0; i < n; ++i) {
      yield return GetMaterial(i);
    }
  } }
  /// <summary>
  /// This calls static members only, so it lists the scene library whichever library instance it is
  /// read from.
  /// </summary>
  public System.Collections.Generic.IEnumerable<MtlBase> SceneMaterials { get {
    int n = GetNumSceneMaterials();
    for (int i = 0; i < n; ++i) {
      yield return GetSceneMaterial(i);
    }
  } }
  /// <summary>
  /// Cast an InterfaceServer to a MaterialLibrary <br>
  /// Throws an exception of the cast fails.<br>
  /// 
  /// </summary>
  public static MaterialLibrary _CastFrom(InterfaceServer b) {
    // The wrapper is built before the pending check. If the cast fails, it is left for the
    // finalizer to release.
    MaterialLibrary ret = new MaterialLibrary(MaxPlusPINVOKE.MaterialLibrary__CastFrom(InterfaceServer.getCPtr(b)), true);
    // Native errors are stored as pending rather than thrown across the native boundary, so they
    // must be checked right after the call that can set them.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Delete all materials, even materials in the scene. This function acts like the MtlLib::DeleteAll() <br>
/// member in 3DS MAX. <br>
/// User beware<br>
/// .<br>
/// 
/// </summary>
  public void DeleteAll() {
    MaxPlusPINVOKE.MaterialLibrary_DeleteAll(swigCPtr);
  }

/// <summary>
/// Remove a single material.<br>
/// This function throws an exception if the material <br>
/// is not found in the library.<br>
/// 
/// </summary>
  public void Remove(MtlBase m) {
    MaxPlusPINVOKE.MaterialLibrary_Remove(swigCPtr, MtlBase.getCPtr(m));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Add a SINGLE material to a library <br>
/// .<br>
/// To add multiple materials, use mtllibX->MtlLib::operator+=(mlibY) .<br>
/// 
/// </summary>
  public void Add(MtlBase m) {
    MaxPlusPINVOKE.MaterialLibrary_Add(swigCPtr, MtlBase.getCPtr(m));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// SEARCH the library and find a given material. <br>
/// 0 to N is returned when the material index is found, <br>
/// -1 is returned when the material is not found<br>
/// 
/// </summary>
  public int FindMaterial(MtlBase m) {
    int ret = MaxPlusPINVOKE.MaterialLibrary_FindMaterial(swigCPtr, MtlBase.getCPtr(m));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int FindMaterialByName(string name) {
    return MaxPlusPINVOKE.MaterialLibrary_FindMaterialByName(swigCPtr, name);
  }

/// <summary>
/// Return the number of materials in the library.<br>
/// 
/// </summary>
  public int GetNumMaterials() {
    return MaxPlusPINVOKE.MaterialLibrary_GetNumMaterials(swigCPtr);
  }


  /// <summary>
  /// Named after the python sequence protocol, so scripts can use len() and indexing.
  /// </summary>
  public int __len__() {
    return MaxPlusPINVOKE.MaterialLibrary___len__(swigCPtr);
  }


  public MtlBase __getitem__(int i) {
    // Each call returns a new wrapper created with memory ownership, even for the same index.
    return new MtlBase(MaxPlusPINVOKE.MaterialLibrary___getitem__(swigCPtr, i), true);
  }


/// <summary>
/// Return the i<SUP>th</SUP> material <br>
/// Material indicies range from 0 to N-1 where N is the return value<br>
/// of GetNumMaterials() .<br>
/// Throws an exception if the index i is out of range.<br>
/// 
/// </summary>
  public MtlBase GetMaterial(int i) {
    return new MtlBase(MaxPlusPINVOKE.MaterialLibrary_GetMaterial(swigCPtr, i), true);
  }


/// <summary>
/// Return the current library loaded in 3DS MAX.  This is what you see in the <br>
/// material manager.<br>
/// 
/// </summary>
  public static MaterialLibrary GetCurrentLibrary() {
    // Every call makes a separate owning wrapper. Dispose each one that is no longer needed.
    return new MaterialLibrary(MaxPlusPINVOKE.MaterialLibrary_GetCurrentLibrary(), true);
  }


/// <summary>
/// Get the library of materials that are currently in the scene. This library is NOT <br>
/// LIVE. It represents a snapshot of the materials in the scene.<br>
/// 
/// </summary>
  public static MaterialLibrary GetSceneMaterialLibrary() {
    // The snapshot does not follow the scene, so fetch it again after the scene changes instead of
    // caching it.
    return new MaterialLibrary(MaxPlusPINVOKE.MaterialLibrary_GetSceneMaterialLibrary(), true);
  }


/// <summary>
/// This static member lets you query the <br>
/// material editor to see how many materials are in the scene material <br>
/// library.<br>
/// 
/// </summary>
  public static int GetNumSceneMaterials() {
    // The count comes from the scene library, not from this instance. It can differ from
    // NumMaterials.
    return MaxPlusPINVOKE.MaterialLibrary_GetNumSceneMaterials();
  }


/// <summary>
/// This static methods lets python <br>
/// iterate through all materials in the scene, each one becoming <br>
/// bound to a python MtlBase.<br>
/// 
/// </summary>
  public static MtlBase GetSceneMaterial(int i) {
    return new MtlBase(MaxPlusPINVOKE.MaterialLibrary_GetSceneMaterial(i), true);
  }


/// <summary>
/// Load the default material library that ships with 3DS MAX<br>
/// 
/// </summary>
  public static void LoadDefaultMaterialLibrary() {
    MaxPlusPINVOKE.MaterialLibrary_LoadDefaultMaterialLibrary();
  }


/// <summary>
/// Allow python to trigger a file open material library. A call to <br>
/// this global function will put up a file open dialog box.  Since the <br>
/// HWND that normally must be passed to DoMaterialBrowseDlg isn't <br>
/// available from python, this global function will do the job.  <br>
/// Standard win32 HWNDs can still be passed as the first arg.  However, <br>
/// if NULL is passed, you will get a non-gui callback. The cancel result <br>
/// is ignored because there is no gui to pop an error messagebox with.  <br>
/// This should be OK, since there's no need to need to show an error <br>
/// dialog when you fail to open a material library -- The dialog <br>
/// provides feedback that you failed to select a material library file <br>
/// to open.<br>
/// 
/// </summary>
  public static void FileOpenMatLib(SWIGTYPE_p_HWND hWnd) {
    // A failed or cancelled dialog is not raised. Only a pending native error becomes an exception
    // here.
    MaxPlusPINVOKE.MaterialLibrary_FileOpenMatLib(SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }


/// <summary>
/// Allow python to trigger a file save material library. A call to <br>
/// this global function will put up a file save dialog box.  Since the <br>
/// HWND that normally must be passed to DoMaterialBrowseDlg isn't <br>
/// available from python, this global function will do the job.  <br>
/// Standard win32 HWNDs can still be passed as the first arg.  However, <br>
/// if NULL is passed, you will get a non-gui callback. The cancel result <br>
/// is ignored because there is no gui to pop an error messagebox with.  <br>
/// This should be OK, since there's no need to need to show an error <br>
/// dialog when you fail to save a material library -- The dialog <br>
/// provides feedback that you failed to select a material library file <br>
/// to save.<br>
/// 
/// </summary>
  public static void FileSaveMatLib(SWIGTYPE_p_HWND hWnd) {
    MaxPlusPINVOKE.MaterialLibrary_FileSaveMatLib(SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }


/// <summary>
/// Allow python to trigger a file save as material library. A call to <br>
/// this global function will put up a file save dialog box for an <br>
/// exported material library.  Since the <br>
/// HWND that normally must be passed to DoMaterialBrowseDlg isn't <br>
/// available from python, this global function will do the job.  <br>
/// Standard win32 HWNDs can still be passed as the first arg. <br>
/// However, if NULL is passed, you will get a non-gui callback. The <br>
/// cancel result is ignored because there is no gui to pop an error <br>
/// messagebox with.  This should be OK, since there's no need to show an <br>
/// error dialog when you fail to export a material library -- The dialog <br>
/// provides feedback that you failed to type in a valid file <br>
/// name to export to.<br>
/// 
/// </summary>
  public static void FileSaveAsMatLib(SWIGTYPE_p_HWND hWnd) {
    MaxPlusPINVOKE.MaterialLibrary_FileSaveAsMatLib(SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
