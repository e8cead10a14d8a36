/*
 * Wraps a native bitmap-holder object in a managed class that is released by Dispose or by the
 * finalizer. The constructor passes the upcast pointer to Wrapper and keeps the raw pointer here,
 * so Dispose can release this level and then call the base. Clone, GetBitmapInfo and GetBitmap
 * each return a new wrapper that owns the native object it was given.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class PBBitmap : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// Wrapper receives the pointer returned by PBBitmap_SWIGUpcast, while swigCPtr keeps the pointer
  /// exactly as passed in; every call in this class uses swigCPtr.
  /// </summary>
  internal PBBitmap(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.PBBitmap_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PBBitmap obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PBBitmap() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only while swigCMemOwn, declared in Wrapper, is set, and clears the
  /// flag first so a repeated call cannot delete twice; base.Dispose then lets Wrapper release its
  /// own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PBBitmap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public PBBitmap() : this(MaxPlusPINVOKE.new_PBBitmap(), true) {
  }

  public void Load() {
    MaxPlusPINVOKE.PBBitmap_Load(swigCPtr);
  }

  public PBBitmap Clone() {
    PBBitmap ret = new PBBitmap(MaxPlusPINVOKE.PBBitmap_Clone(swigCPtr), true);
    return ret;
  }

  public BitmapInfo GetBitmapInfo() {
    BitmapInfo ret = new BitmapInfo(MaxPlusPINVOKE.PBBitmap_GetBitmapInfo(swigCPtr), true);
    return ret;
  }

  public Bitmap GetBitmap() {
    Bitmap ret = new Bitmap(MaxPlusPINVOKE.PBBitmap_GetBitmap(swigCPtr), true);
    return ret;
  }
}
}
