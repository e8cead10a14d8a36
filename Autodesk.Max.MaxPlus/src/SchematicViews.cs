/*
 * Exposes static native calls that open, close, zoom, flush and list schematic views. Views are
 * addressed by name, or by index for GetName. The instance part only holds a native handle and
 * frees it on Dispose when it owns it.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class SchematicViews : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SchematicViews(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SchematicViews obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SchematicViews() {
    Dispose();
  }

  /// <summary>
  /// The handle is zeroed after the optional delete, so later calls do nothing native. Unlike
  /// ScaleValue, there is no base class to notify.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_SchematicViews(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static bool Open(string sv_name) {
    bool ret = MaxPlusPINVOKE.SchematicViews_Open(sv_name);
    return ret;
  }

  public static bool ZoomSelected(string sv_name) {
    bool ret = MaxPlusPINVOKE.SchematicViews_ZoomSelected(sv_name);
    return ret;
  }

  public static bool Close(string sv_name) {
    bool ret = MaxPlusPINVOKE.SchematicViews_Close(sv_name);
    return ret;
  }

  public static int GetCount() {
    int ret = MaxPlusPINVOKE.SchematicViews_GetCount();
    return ret;
  }

  public static string GetName(int i) {
    IntPtr cPtr = MaxPlusPINVOKE.SchematicViews_GetName(i);
    // PtrToStringUni reads the pointer as UTF-16 text and returns null when the native side hands
    // back a zero pointer.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni(cPtr);
    return ret;
  }

  public static void CloseAll() {
    MaxPlusPINVOKE.SchematicViews_CloseAll();
  }

  public static void FlushAll() {
    MaxPlusPINVOKE.SchematicViews_FlushAll();
  }

  public static void UnFlushAll() {
    MaxPlusPINVOKE.SchematicViews_UnFlushAll();
  }

}

}
