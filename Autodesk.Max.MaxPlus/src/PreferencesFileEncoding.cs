/*
 * Exposes file-encoding preferences as static getter and setter pairs that forward straight to
 * MaxPlusPINVOKE. Nothing is stored in managed code, so each read returns whatever native code
 * reports at that moment. Instances carry only a native handle: the constructor is internal and
 * Dispose is the only instance member, so the static calls never need an object.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class PreferencesFileEncoding : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PreferencesFileEncoding(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PreferencesFileEncoding obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PreferencesFileEncoding() {
    Dispose();
  }

  public virtual void Dispose() {
    // Deletes only when this wrapper owns the object, then zeroes the handle so any later call
    // skips the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PreferencesFileEncoding(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static bool OverrideLanguageSpecifiedInSceneFile() {
    return MaxPlusPINVOKE.PreferencesFileEncoding_OverrideLanguageSpecifiedInSceneFile();
  }

  public static void SetOverrideLanguageSpecifiedInSceneFile(bool overrideFileLangID)
{
    MaxPlusPINVOKE.PreferencesFileEncoding_SetOverrideLanguageSpecifiedInSceneFile(overrideFileLangID);
  }

  public static bool UseCodePageSpecifiedInSceneFile() {
    return MaxPlusPINVOKE.PreferencesFileEncoding_UseCodePageSpecifiedInSceneFile();
  }

  public static void SetUseCodePageSpecifiedInSceneFile(bool useFileCodePage)
{
    MaxPlusPINVOKE.PreferencesFileEncoding_SetUseCodePageSpecifiedInSceneFile(useFileCodePage);
  }

  public static ushort LanguageToUseForFileIO() {
    return MaxPlusPINVOKE.PreferencesFileEncoding_LanguageToUseForFileIO();
  }

  /// <summary>
  /// Unlike the other setters, this one returns a bool from native code, which this wrapper passes
  /// back without inspecting.
  /// </summary>
  public static bool SetLanguageToUseForFileIO(ushort id) {
    return MaxPlusPINVOKE.PreferencesFileEncoding_SetLanguageToUseForFileIO(id);
  }

  public static uint CodePageForLanguage(ushort id) {
    // id is passed as a ushort, and the mapping to a code page happens entirely in native code.
    return MaxPlusPINVOKE.PreferencesFileEncoding_CodePageForLanguage(id);
  }

  public static bool LegacyFilesCanBeStoredUsingUTF8() {
    return MaxPlusPINVOKE.PreferencesFileEncoding_LegacyFilesCanBeStoredUsingUTF8();
  }

  public static void SetLegacyFilesCanBeStoredUsingUTF8(bool allowUTF8)
{
    MaxPlusPINVOKE.PreferencesFileEncoding_SetLegacyFilesCanBeStoredUsingUTF8(allowUTF8);
  }

  public static uint DefaultTextLoadCodePage() {
    return MaxPlusPINVOKE.PreferencesFileEncoding_DefaultTextLoadCodePage();
  }

  /// <summary>
  /// The parameterless overload calls a separate native entry that takes no allow_utf8 argument.
  /// </summary>
  public static uint DefaultTextSaveCodePage(bool allow_utf8) {
    return MaxPlusPINVOKE.PreferencesFileEncoding_DefaultTextSaveCodePage__SWIG_0(allow_utf8);
  }

  public static uint DefaultTextSaveCodePage() {
    return MaxPlusPINVOKE.PreferencesFileEncoding_DefaultTextSaveCodePage__SWIG_1();
  }

}

}
