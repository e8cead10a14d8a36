/*
 * Describes one plugin module through its native handle: its class count, description, file path
 * and whether it is loaded. The properties forward to the Get and Is methods, so every read is a
 * new native call and nothing is cached. Classes walks the module's class descriptors by index and
 * wraps each one in a ClassDesc that owns its native pointer.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class PluginDll : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PluginDll(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PluginDll obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PluginDll() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PluginDll(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public int NumClasses {
    get {
      return this.GetNumClasses();
    }
  }

  public string Description {
    get {
      return this.GetDescription();
    }
  }

  public string FilePath {
    get {
      return this.GetFilePath();
    }
  }

  public bool Loaded {
    get {
      return this.IsLoaded();
    }
  }

  /// <summary>
  /// The count is read once, when enumeration starts, and then GetClass is called once per step.
  /// Each new enumeration reads the count again. With a count of 3, this yields GetClass(0),
  /// GetClass(1) and GetClass(2).
  /// </summary>
  public System.Collections.Generic.IEnumerable<ClassDesc> Classes {
    get {
      int n = GetNumClasses();
      for (int i = 0; i < n; ++i) {
        yield return GetClass(i);
      }
    }
  }

  public int GetNumClasses() {
    int ret = MaxPlusPINVOKE.PluginDll_GetNumClasses(swigCPtr);
    return ret;
  }

  public ClassDesc GetClass(int n) {
    ClassDesc ret = new ClassDesc(MaxPlusPINVOKE.PluginDll_GetClass(swigCPtr, n), true);
    return ret;
  }

  /// <summary>
  /// The text is read as a null-terminated UTF-16 string, and a zero pointer gives null.
  /// </summary>
  public string GetDescription() {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.PluginDll_GetDescription(swigCPtr));
    return ret;
  }

  public string GetFilePath() {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.PluginDll_GetFilePath(swigCPtr));
    return ret;
  }

  public bool IsLoaded() {
    bool ret = MaxPlusPINVOKE.PluginDll_IsLoaded(swigCPtr);
    return ret;
  }
}
}
