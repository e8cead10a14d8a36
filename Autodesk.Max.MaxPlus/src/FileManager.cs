/*
 * Exposes scene file operations as static methods that forward straight to MaxPlusPINVOKE entry
 * points: open, save, export, import, merge, reset, hold and fetch, plus save-state flags and path
 * queries. No method touches an instance. Each overload maps to its own native entry point, so a
 * shorter overload never calls a longer one in managed code, and omitted arguments are left to the
 * native side. Only calls that marshal a wrapper object (INodeTab, WStr or SWIGTYPE_p_HWND) check
 * for a pending native exception afterwards. WStr results come back as owning wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class FileManager : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the whole of each native call that receives it, so
  /// the finalizer cannot run in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// This is true only while this wrapper is responsible for deleting the native object. Dispose
  /// clears it before calling delete_FileManager.
  /// </summary>
  protected bool swigCMemOwn;

  internal FileManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero pointer instead of throwing, so the native call receives
  /// IntPtr.Zero for a missing argument.
  /// </summary>
  internal static HandleRef getCPtr(FileManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// On the finalizer path this runs Dispose if the caller never did. Once Dispose calls
  /// SuppressFinalize, the finalizer no longer runs after an explicit call.
  /// </summary>
  ~FileManager() {
    Dispose();
  }

  /// <summary>
  /// Calling this more than once is harmless, because after the first call the handle is zero and
  /// later calls only repeat SuppressFinalize. The lock serialises callers, so two of them cannot
  /// both see a nonzero handle and delete twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FileManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Unlike the overloads that take a name, this form returns nothing, so there is no success flag
  /// to check.
  /// </summary>
  public static void Open() {
    MaxPlusPINVOKE.FileManager_Open__SWIG_0();
  }

  /// <summary>
  /// Each boolean here has a shorter overload that drops it from the end, and each form calls its
  /// own native entry point, FileManager_Open__SWIG_1 through _5.
  /// </summary>
  public static bool Open(string name, bool NoPrompts, bool UseFileUnits, bool RefeshViewports, bool SetCurrentFilePath) {
    return MaxPlusPINVOKE.FileManager_Open__SWIG_1(name, NoPrompts, UseFileUnits, RefeshViewports, SetCurrentFilePath);
  }

  public static bool Open(string name, bool NoPrompts, bool UseFileUnits, bool RefeshViewports) {
    return MaxPlusPINVOKE.FileManager_Open__SWIG_2(name, NoPrompts, UseFileUnits, RefeshViewports);
  }

  public static bool Open(string name, bool NoPrompts, bool UseFileUnits) {
    return MaxPlusPINVOKE.FileManager_Open__SWIG_3(name, NoPrompts, UseFileUnits);
  }

  public static bool Open(string name, bool NoPrompts) {
    return MaxPlusPINVOKE.FileManager_Open__SWIG_4(name, NoPrompts);
  }

  public static bool Open(string name) {
    return MaxPlusPINVOKE.FileManager_Open__SWIG_5(name);
  }

  /// <summary>
  /// Without a name this calls FileManager_Save__SWIG_0. The named forms drop trailing flags in
  /// order: first useNewFile, then clearNeedSaveFlag.
  /// </summary>
  public static bool Save() {
    return MaxPlusPINVOKE.FileManager_Save__SWIG_0();
  }

  public static bool Save(string name, bool clearNeedSaveFlag, bool useNewFile) {
    return MaxPlusPINVOKE.FileManager_Save__SWIG_1(name, clearNeedSaveFlag, useNewFile);
  }

  public static bool Save(string name, bool clearNeedSaveFlag) {
    return MaxPlusPINVOKE.FileManager_Save__SWIG_2(name, clearNeedSaveFlag);
  }

  public static bool Save(string name) {
    return MaxPlusPINVOKE.FileManager_Save__SWIG_3(name);
  }

  public static bool SaveAs() {
    return MaxPlusPINVOKE.FileManager_SaveAs();
  }

  public static void SaveSelected() {
    MaxPlusPINVOKE.FileManager_SaveSelected__SWIG_0();
  }

  public static void SaveSelected(string fname) {
    MaxPlusPINVOKE.FileManager_SaveSelected__SWIG_1(fname);
  }

  /// <summary>
  /// No result is returned, so a native error recorded during the call can reach the caller only
  /// through the pending-exception check on the next line.
  /// </summary>
  public static void SaveNodes(INodeTab nodes, string fname) {
    MaxPlusPINVOKE.FileManager_SaveNodes(INodeTab.getCPtr(nodes), fname);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool Export() {
    return MaxPlusPINVOKE.FileManager_Export__SWIG_0();
  }

  public static bool Export(string name, bool SuppressPrompts) {
    return MaxPlusPINVOKE.FileManager_Export__SWIG_1(name, SuppressPrompts);
  }

  public static bool Export(string name) {
    return MaxPlusPINVOKE.FileManager_Export__SWIG_2(name);
  }

  public static bool ExportSelected(string name, bool SuppressPrompts) {
    return MaxPlusPINVOKE.FileManager_ExportSelected__SWIG_0(name, SuppressPrompts);
  }

  public static bool ExportSelected(string name) {
    return MaxPlusPINVOKE.FileManager_ExportSelected__SWIG_1(name);
  }

  public static bool Import() {
    return MaxPlusPINVOKE.FileManager_Import__SWIG_0();
  }

  public static bool Import(string name, bool SuppressPrompts) {
    return MaxPlusPINVOKE.FileManager_Import__SWIG_1(name, SuppressPrompts);
  }

  public static bool Import(string name) {
    return MaxPlusPINVOKE.FileManager_Import__SWIG_2(name);
  }

  public static void Merge() {
    MaxPlusPINVOKE.FileManager_Merge__SWIG_0();
  }

  public static bool Merge(string name, bool mergeAll, bool selectMerged) {
    return MaxPlusPINVOKE.FileManager_Merge__SWIG_1(name, mergeAll, selectMerged);
  }

  public static bool Merge(string name, bool mergeAll) {
    return MaxPlusPINVOKE.FileManager_Merge__SWIG_2(name, mergeAll);
  }

  public static bool Merge(string name) {
    return MaxPlusPINVOKE.FileManager_Merge__SWIG_3(name);
  }

  /// <summary>
  /// Reset(bool) and Reset() reach separate native entry points, and the parameterless form passes
  /// no value for noPrompt from managed code.
  /// </summary>
  public static void Reset(bool noPrompt) {
    MaxPlusPINVOKE.FileManager_Reset__SWIG_0(noPrompt);
  }

  public static void Reset() {
    MaxPlusPINVOKE.FileManager_Reset__SWIG_1();
  }

  public static void Hold() {
    MaxPlusPINVOKE.FileManager_Hold();
  }

  public static void Fetch() {
    MaxPlusPINVOKE.FileManager_Fetch();
  }

  /// <summary>
  /// The returned WStr owns its native string (ownership flag true), so disposing it frees that
  /// string. GetFileName works the same way.
  /// </summary>
  public static WStr GetFileNameAndPath() {
    return new WStr(MaxPlusPINVOKE.FileManager_GetFileNameAndPath(), true);
  }

  public static WStr GetFileName() {
    return new WStr(MaxPlusPINVOKE.FileManager_GetFileName(), true);
  }

  public static bool IsMaxFile(string filename) {
    return MaxPlusPINVOKE.FileManager_IsMaxFile(filename);
  }

  public static bool IsSavingToFile() {
    return MaxPlusPINVOKE.FileManager_IsSavingToFile();
  }

  public static bool CheckForSave() {
    return MaxPlusPINVOKE.FileManager_CheckForSave();
  }

  public static bool CanImportFile(string filename) {
    return MaxPlusPINVOKE.FileManager_CanImportFile(filename);
  }

  public static bool CanImportBitmap(string filename) {
    return MaxPlusPINVOKE.FileManager_CanImportBitmap(filename);
  }

  /// <summary>
  /// saveAsVersion is passed through unchanged. The shorter overloads drop it first, then
  /// useNewFile, then clearNeedSaveFlag.
  /// </summary>
  public static bool SaveSceneAsVersion(string fname, bool clearNeedSaveFlag, bool useNewFile, uint saveAsVersion) {
    return MaxPlusPINVOKE.FileManager_SaveSceneAsVersion__SWIG_0(fname, clearNeedSaveFlag, useNewFile, saveAsVersion);
  }

  public static bool SaveSceneAsVersion(string fname, bool clearNeedSaveFlag, bool useNewFile) {
    return MaxPlusPINVOKE.FileManager_SaveSceneAsVersion__SWIG_1(fname, clearNeedSaveFlag, useNewFile);
  }

  public static bool SaveSceneAsVersion(string fname, bool clearNeedSaveFlag) {
    return MaxPlusPINVOKE.FileManager_SaveSceneAsVersion__SWIG_2(fname, clearNeedSaveFlag);
  }

  public static bool SaveSceneAsVersion(string fname) {
    return MaxPlusPINVOKE.FileManager_SaveSceneAsVersion__SWIG_3(fname);
  }

  /// <summary>
  /// nodes goes through INodeTab.getCPtr, so a null collection becomes a zero pointer. The result
  /// is read before the pending-exception check, which may throw and discard it.
  /// </summary>
  public static bool SaveNodesAsVersion(string fname, INodeTab nodes, uint saveAsVersion) {
    bool ret = MaxPlusPINVOKE.FileManager_SaveNodesAsVersion__SWIG_0(fname, INodeTab.getCPtr(nodes), saveAsVersion);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SaveNodesAsVersion(string fname, INodeTab nodes) {
    bool ret = MaxPlusPINVOKE.FileManager_SaveNodesAsVersion__SWIG_1(fname, INodeTab.getCPtr(nodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SaveSelectedNodesAsVersion(string fname, uint saveAsVersion) {
    return MaxPlusPINVOKE.FileManager_SaveSelectedNodesAsVersion__SWIG_0(fname, saveAsVersion);
  }

  public static bool SaveSelectedNodesAsVersion(string fname) {
    return MaxPlusPINVOKE.FileManager_SaveSelectedNodesAsVersion__SWIG_1(fname);
  }

  /// <summary>
  /// Neither overload returns a value, so the pending-exception check is the only way a native
  /// error is reported.
  /// </summary>
  public static void ChooseDirectory(SWIGTYPE_p_HWND hWnd, string title, string dir, string desc) {
    MaxPlusPINVOKE.FileManager_ChooseDirectory__SWIG_0(SWIGTYPE_p_HWND.getCPtr(hWnd), title, dir, desc);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void ChooseDirectory(SWIGTYPE_p_HWND hWnd, string title, string dir) {
    MaxPlusPINVOKE.FileManager_ChooseDirectory__SWIG_1(SWIGTYPE_p_HWND.getCPtr(hWnd), title, dir);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getCPtr passes the caller's own WStr pointer and makes no copy, so the caller keeps ownership
  /// of fileName.
  /// </summary>
  public static bool DoMaxFileSaveAsDlg(WStr fileName, bool setAsCurrent) {
    bool ret = MaxPlusPINVOKE.FileManager_DoMaxFileSaveAsDlg__SWIG_0(WStr.getCPtr(fileName), setAsCurrent);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool DoMaxFileSaveAsDlg(WStr fileName) {
    bool ret = MaxPlusPINVOKE.FileManager_DoMaxFileSaveAsDlg__SWIG_1(WStr.getCPtr(fileName));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool AppendToCurFilePath(string toAppend) {
    return MaxPlusPINVOKE.FileManager_AppendToCurFilePath(toAppend);
  }

  /// <summary>
  /// flags is forwarded as an unsigned value with no checks, and the three-argument overload leaves
  /// it out.
  /// </summary>
  public static bool DownloadUrl(SWIGTYPE_p_HWND hwnd, string url, string filename, uint flags) {
    bool ret = MaxPlusPINVOKE.FileManager_DownloadUrl__SWIG_0(SWIGTYPE_p_HWND.getCPtr(hwnd), url, filename, flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool DownloadUrl(SWIGTYPE_p_HWND hwnd, string url, string filename) {
    bool ret = MaxPlusPINVOKE.FileManager_DownloadUrl__SWIG_1(SWIGTYPE_p_HWND.getCPtr(hwnd), url, filename);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool IsInternetCachedFile(string filename) {
    return MaxPlusPINVOKE.FileManager_IsInternetCachedFile(filename);
  }

  public static int ConfigureBitmapPaths() {
    return MaxPlusPINVOKE.FileManager_ConfigureBitmapPaths();
  }

  /// <summary>
  /// The two-, one- and zero-argument forms each reach their own native entry point, and none of
  /// them fills in the omitted flags in managed code.
  /// </summary>
  public static void SetSaveRequiredFlag(bool requireSave, bool requireAutoBackupSave) {
    MaxPlusPINVOKE.FileManager_SetSaveRequiredFlag__SWIG_0(requireSave, requireAutoBackupSave);
  }

  public static void SetSaveRequiredFlag(bool requireSave) {
    MaxPlusPINVOKE.FileManager_SetSaveRequiredFlag__SWIG_1(requireSave);
  }

  public static void SetSaveRequiredFlag() {
    MaxPlusPINVOKE.FileManager_SetSaveRequiredFlag__SWIG_2();
  }

  /// <summary>
  /// GetSaveRequiredFlag, IsSaveRequired and IsAutoSaveRequired are separate native queries, and
  /// nothing here derives one from another.
  /// </summary>
  public static bool GetSaveRequiredFlag() {
    return MaxPlusPINVOKE.FileManager_GetSaveRequiredFlag();
  }

  public static bool IsSaveRequired() {
    return MaxPlusPINVOKE.FileManager_IsSaveRequired();
  }

  public static bool IsAutoSaveRequired() {
    return MaxPlusPINVOKE.FileManager_IsAutoSaveRequired();
  }

  public static uint GetSavingVersion() {
    return MaxPlusPINVOKE.FileManager_GetSavingVersion();
  }

  /// <summary>
  /// Returns whatever uint the native call gives back. This wrapper does not call GetSavingVersion
  /// before or after.
  /// </summary>
  public static uint SetSavingVersion(uint version) {
    return MaxPlusPINVOKE.FileManager_SetSavingVersion(version);
  }

  /// <summary>
  /// allowDirectory has no managed default, and DoesFileExist(file) reaches a separate native entry
  /// point.
  /// </summary>
  public static bool DoesFileExist(string file, bool allowDirectory) {
    return MaxPlusPINVOKE.FileManager_DoesFileExist__SWIG_0(file, allowDirectory);
  }

  public static bool DoesFileExist(string file) {
    return MaxPlusPINVOKE.FileManager_DoesFileExist__SWIG_1(file);
  }

}

}
