/*
 * Gives static, index-based access to the plugin modules and registered classes. PluginDlls and
 * Classes are lazy iterators: they read the count when enumeration begins and then fetch each item
 * by index, so each pass uses the count at that moment. GetPluginDll and GetClassInfo return
 * wrappers that own their native objects, while GetClassList returns a wrapper that does not.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class PluginManager : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PluginManager(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PluginManager obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PluginManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PluginManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// With two modules, this yields GetPluginDll(0) and then GetPluginDll(1), and each is a new
  /// owned PluginDll for the caller to dispose.
  /// </summary>
  public static System.Collections.Generic.IEnumerable<PluginDll> PluginDlls {
    get {
      int n = GetNumPluginDlls();
      for (int i = 0; i < n; ++i) {
        yield return GetPluginDll(i);
      }
    }
  }

  public static System.Collections.Generic.IEnumerable<ClassInfo> Classes {
    get {
      int n = GetNumClasses();
      for (int i = 0; i < n; ++i) {
        yield return GetClassInfo(i);
      }
    }
  }

  public static int GetNumPluginDlls() {
    int ret = MaxPlusPINVOKE.PluginManager_GetNumPluginDlls();
    return ret;
  }

  public static PluginDll GetPluginDll(int n) {
    PluginDll ret = new PluginDll(MaxPlusPINVOKE.PluginManager_GetPluginDll(n), true);
    return ret;
  }

  public static ClassList GetClassList() {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.PluginManager_GetClassList();
    // A zero pointer becomes null. Otherwise the wrapper is built with ownership set to false, so
    // disposing it never deletes the native list.
    ClassList ret = (cPtr == global::System.IntPtr.Zero) ? null : new ClassList(cPtr, false);
    return ret;
  }

  public static int GetNumClasses() {
    int ret = MaxPlusPINVOKE.PluginManager_GetNumClasses();
    return ret;
  }

  public static ClassInfo GetClassInfo(int n) {
    ClassInfo ret = new ClassInfo(MaxPlusPINVOKE.PluginManager_GetClassInfo(n), true);
    return ret;
  }
}
}
