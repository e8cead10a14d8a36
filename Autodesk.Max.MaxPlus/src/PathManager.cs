/*
 * Gives static get and set access to the application's named directories, with one native call per
 * accessor through MaxPlusPINVOKE. Each getter wraps the returned pointer in a new WStr created
 * with ownership, so the caller holds a separate native string for each call and frees it by
 * disposing that WStr. Each setter passes a managed string straight to the native side and returns
 * nothing. Plugin directories have no setters and are reached by index, with GetPluginDirCount
 * giving the count. The instance members hold only a handle and release it, and none of the static
 * accessors use that handle.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

/// <summary>
/// There is no public constructor, so an instance can only come from the internal one, which takes
/// a native pointer and an ownership flag.
/// </summary>
public class PathManager : global::System.IDisposable {
  /// <summary>
  /// This is the native handle. No static accessor reads it, so only getCPtr and Dispose depend on
  /// it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When this is true, Dispose deletes the native object. When it is false, Dispose only drops the
  /// handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal PathManager(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a missing object can still be passed to a native
  /// call.
  /// </summary>
  internal static HandleRef getCPtr(PathManager obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For a wrapper that is never disposed, this runs Dispose at collection time, and an owned
  /// native object is deleted then.
  /// </summary>
  ~PathManager() {
    Dispose();
  }

  /// <summary>
  /// Because this can also run from the finalizer, it clears swigCMemOwn before the delete and
  /// zeroes the handle after it. A second call finds a zero handle and skips the delete, and
  /// SuppressFinalize stops the finalizer from running it again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PathManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every WStr getter in this class follows this shape. For example, two calls to GetFontDir give
  /// two separate WStr objects, and each one owns the pointer that its own call returned.
  /// </summary>
  public static WStr GetFontDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetFontDir(), true);
  }

  /// <summary>
  /// Every setter follows this shape: the string goes to the native call as given and nothing is
  /// returned. No SWIGPendingException check follows the call, so no managed exception is raised
  /// from here.
  /// </summary>
  public static void SetFontDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetFontDir(dir);
  }

  public static WStr GetSceneDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetSceneDir(), true);
  }

  /// <summary>
  /// A null or empty string is passed on as it is, because no argument check is done on the managed
  /// side.
  /// </summary>
  public static void SetSceneDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetSceneDir(dir);
  }

  public static WStr GetImportDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetImportDir(), true);
  }

  public static void SetImportDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetImportDir(dir);
  }

  public static WStr GetExportDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetExportDir(), true);
  }

  public static void SetExportDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetExportDir(dir);
  }

  public static WStr GetHelpDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetHelpDir(), true);
  }

  public static void SetHelpDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetHelpDir(dir);
  }

  public static WStr GetExpressionDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetExpressionDir(), true);
  }

  public static void SetExpressionDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetExpressionDir(dir);
  }

  public static WStr GetPreviewDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetPreviewDir(), true);
  }

  public static void SetPreviewDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetPreviewDir(dir);
  }

  public static WStr GetImageDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetImageDir(), true);
  }

  public static void SetImageDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetImageDir(dir);
  }

  public static WStr GetSoundDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetSoundDir(), true);
  }

  public static void SetSoundDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetSoundDir(dir);
  }

  /// <summary>
  /// The ownership rule holds here as for every getter: dispose the returned WStr when done. If it
  /// is left to the finalizer, the native string stays allocated until garbage collection.
  /// </summary>
  public static WStr GetPlugcfgDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetPlugcfgDir(), true);
  }

  public static void SetPlugcfgDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetPlugcfgDir(dir);
  }

  public static WStr GetMaxstartDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetMaxstartDir(), true);
  }

  public static void SetMaxstartDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetMaxstartDir(dir);
  }

  public static WStr GetVpostDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetVpostDir(), true);
  }

  public static void SetVpostDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetVpostDir(dir);
  }

  public static WStr GetDriversDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetDriversDir(), true);
  }

  public static void SetDriversDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetDriversDir(dir);
  }

  public static WStr GetAutobackDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetAutobackDir(), true);
  }

  public static void SetAutobackDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetAutobackDir(dir);
  }

  public static WStr GetMatlibDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetMatlibDir(), true);
  }

  public static void SetMatlibDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetMatlibDir(dir);
  }

  public static WStr GetScriptsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetScriptsDir(), true);
  }

  public static void SetScriptsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetScriptsDir(dir);
  }

  public static WStr GetStartupscriptsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetStartupscriptsDir(), true);
  }

  public static void SetStartupscriptsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetStartupscriptsDir(dir);
  }

  public static WStr GetRenderPresetsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetRenderPresetsDir(), true);
  }

  public static void SetRenderPresetsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetRenderPresetsDir(dir);
  }

  public static WStr GetUiDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetUiDir(), true);
  }

  public static void SetUiDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetUiDir(dir);
  }

  public static WStr GetUserSettingsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetUserSettingsDir(), true);
  }

  public static void SetUserSettingsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetUserSettingsDir(dir);
  }

  public static WStr GetUserToolsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetUserToolsDir(), true);
  }

  public static void SetUserToolsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetUserToolsDir(dir);
  }

  public static WStr GetMaxSysRootDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetMaxSysRootDir(), true);
  }

  public static void SetMaxSysRootDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetMaxSysRootDir(dir);
  }

  public static WStr GetRenderOutputDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetRenderOutputDir(), true);
  }

  public static void SetRenderOutputDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetRenderOutputDir(dir);
  }

  public static WStr GetAnimationDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetAnimationDir(), true);
  }

  public static void SetAnimationDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetAnimationDir(dir);
  }

  public static WStr GetArchivesDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetArchivesDir(), true);
  }

  public static void SetArchivesDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetArchivesDir(dir);
  }

  public static WStr GetPhotometricDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetPhotometricDir(), true);
  }

  public static void SetPhotometricDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetPhotometricDir(dir);
  }

  public static WStr GetRenderAssetsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetRenderAssetsDir(), true);
  }

  public static void SetRenderAssetsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetRenderAssetsDir(dir);
  }

  /// <summary>
  /// The User-prefixed accessors, such as this one and GetUserMacrosDir, are separate methods with
  /// separate native calls from GetScriptsDir and GetStartupscriptsDir.
  /// </summary>
  public static WStr GetUserScriptsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetUserScriptsDir(), true);
  }

  public static void SetUserScriptsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetUserScriptsDir(dir);
  }

  public static WStr GetUserMacrosDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetUserMacrosDir(), true);
  }

  public static void SetUserMacrosDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetUserMacrosDir(dir);
  }

  public static WStr GetUserStartupscriptsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetUserStartupscriptsDir(), true);
  }

  public static void SetUserStartupscriptsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetUserStartupscriptsDir(dir);
  }

  public static WStr GetMarketDefaultsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetMarketDefaultsDir(), true);
  }

  public static void SetMarketDefaultsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetMarketDefaultsDir(dir);
  }

  public static WStr GetTempDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetTempDir(), true);
  }

  public static void SetTempDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetTempDir(dir);
  }

  public static WStr GetUserIconsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetUserIconsDir(), true);
  }

  public static void SetUserIconsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetUserIconsDir(dir);
  }

  public static WStr GetMaxdataDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetMaxdataDir(), true);
  }

  public static void SetMaxdataDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetMaxdataDir(dir);
  }

  public static WStr GetProjectFolderDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetProjectFolderDir(), true);
  }

  public static void SetProjectFolderDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetProjectFolderDir(dir);
  }

  public static WStr GetDownloadDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetDownloadDir(), true);
  }

  public static void SetDownloadDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetDownloadDir(dir);
  }

  public static WStr GetProxiesDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetProxiesDir(), true);
  }

  public static void SetProxiesDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetProxiesDir(dir);
  }

  public static WStr GetManagedAssembliesDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetManagedAssembliesDir(), true);
  }

  public static void SetManagedAssembliesDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetManagedAssembliesDir(dir);
  }

  public static WStr GetPageFileDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetPageFileDir(), true);
  }

  public static void SetPageFileDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetPageFileDir(dir);
  }

  public static WStr GetShaderCacheDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetShaderCacheDir(), true);
  }

  public static void SetShaderCacheDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetShaderCacheDir(dir);
  }

  /// <summary>
  /// This is named as a configuration entry rather than a directory, but it is handled the same
  /// way: a getter that wraps an owned WStr and a setter whose parameter is still named dir.
  /// </summary>
  public static WStr GetNonLocalizedPluginCfg() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetNonLocalizedPluginCfg(), true);
  }

  public static void SetNonLocalizedPluginCfg(string dir) {
    MaxPlusPINVOKE.PathManager_SetNonLocalizedPluginCfg(dir);
  }

  public static WStr GetNonLocalizedUIDataDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetNonLocalizedUIDataDir(), true);
  }

  public static void SetNonLocalizedUIDataDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetNonLocalizedUIDataDir(dir);
  }

  public static WStr GetAutodeskCloudDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetAutodeskCloudDir(), true);
  }

  public static void SetAutodeskCloudDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetAutodeskCloudDir(dir);
  }

  public static WStr GetAppPluginPackagePrivateDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetAppPluginPackagePrivateDir(), true);
  }

  public static void SetAppPluginPackagePrivateDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetAppPluginPackagePrivateDir(dir);
  }

  public static WStr GetAppPluginPackagePublicDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetAppPluginPackagePublicDir(), true);
  }

  public static void SetAppPluginPackagePublicDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetAppPluginPackagePublicDir(dir);
  }

  public static WStr GetUserStartupTemplatesDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetUserStartupTemplatesDir(), true);
  }

  public static void SetUserStartupTemplatesDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetUserStartupTemplatesDir(dir);
  }

  /// <summary>
  /// This is the count for GetPluginDir and is returned as uint to match that method's index type,
  /// whereas PluginManager counts and indexes with int.
  /// </summary>
  public static uint GetPluginDirCount() {
    uint ret = MaxPlusPINVOKE.PathManager_GetPluginDirCount();
    return ret;
  }

  /// <summary>
  /// Each call wraps a new owned WStr for index i. Unlike the named directories, plugin directories
  /// have no setter in this class.
  /// </summary>
  public static WStr GetPluginDir(uint i) {
    return new WStr(MaxPlusPINVOKE.PathManager_GetPluginDir(i), true);
  }

  /// <summary>
  /// The System-prefixed accessors that start here are their own pairs of native calls, separate
  /// from GetImageDir, GetPhotometricDir and GetSoundDir above.
  /// </summary>
  public static WStr GetSystemImageDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetSystemImageDir(), true);
  }

  public static void SetSystemImageDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetSystemImageDir(dir);
  }

  public static WStr GetSystemPhotometricDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetSystemPhotometricDir(), true);
  }

  public static void SetSystemPhotometricDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetSystemPhotometricDir(dir);
  }

  public static WStr GetSystemSoundDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetSystemSoundDir(), true);
  }

  public static void SetSystemSoundDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetSystemSoundDir(dir);
  }

  public static WStr GetFluidSimulationDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetFluidSimulationDir(), true);
  }

  public static void SetFluidSimulationDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetFluidSimulationDir(dir);
  }

  public static WStr GetSystemPluginDataDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetSystemPluginDataDir(), true);
  }

  public static void SetSystemPluginDataDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetSystemPluginDataDir(dir);
  }

  /// <summary>
  /// This is the last accessor pair. Any further directory would use the same two methods: a static
  /// getter wrapping an owned WStr and a static setter taking a string.
  /// </summary>
  public static WStr GetSystemPresetsDir() {
    return new WStr(MaxPlusPINVOKE.PathManager_GetSystemPresetsDir(), true);
  }

  public static void SetSystemPresetsDir(string dir) {
    MaxPlusPINVOKE.PathManager_SetSystemPresetsDir(dir);
  }
}
}
