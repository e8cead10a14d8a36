/*
 * ColorList wraps a native, index-based list of Color values and owns the native list when it was
 * built through the public constructor. Append, Insert and the two item setters pass a Color's
 * native pointer and then rethrow any exception the native call left pending. The getters wrap
 * each returned native Color as an owned object. The Python-style __len__, __getitem__ and
 * __setitem__ members reach separate native entry points alongside GetCount, GetItem and SetItem.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ColorList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal path for wrapping an existing native list; cMemoryOwn false leaves deletion to
  /// whoever owns that list.
  /// </summary>
  internal ColorList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null list maps to a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(ColorList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorList() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before delete_ColorList keeps repeated Dispose calls and the finalizer
  /// from deleting twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ColorList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ColorList() : this(MaxPlusPINVOKE.new_ColorList(), true) {
  }

  /// <summary>
  /// A null Color is sent as a zero pointer; any error the native side records is raised here as a
  /// managed exception after the call returns.
  /// </summary>
  public void Append(Color x) {
    MaxPlusPINVOKE.ColorList_Append(swigCPtr, Color.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(Color x, int at) {
    MaxPlusPINVOKE.ColorList_Insert(swigCPtr, Color.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Delete and SetCount do not check for a pending native exception, so a native failure here does
  /// not reach the caller through this path.
  /// </summary>
  public void Delete(int n) {
    MaxPlusPINVOKE.ColorList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.ColorList_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.ColorList_SetCount(swigCPtr, n);
  }

  /// <summary>
  /// The returned Color is marked as owning its pointer, so disposing it deletes that native Color
  /// object.
  /// </summary>
  public Color GetItem(int n) {
    IntPtr cPtr = MaxPlusPINVOKE.ColorList_GetItem(swigCPtr, n);
    Color ret = new Color(cPtr, true);
    return ret;
  }

  public void SetItem(int n, Color x) {
    MaxPlusPINVOKE.ColorList_SetItem(swigCPtr, n, Color.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the count through its own native entry point rather than through GetCount.
  /// </summary>
  public int __len__() {
    int ret = MaxPlusPINVOKE.ColorList___len__(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Like GetItem, wraps the result as an owned Color.
  /// </summary>
  public Color __getitem__(int n) {
    IntPtr cPtr = MaxPlusPINVOKE.ColorList___getitem__(swigCPtr, n);
    Color ret = new Color(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Like SetItem, a native error is rethrown after the call.
  /// </summary>
  public void __setitem__(int n, Color x) {
    MaxPlusPINVOKE.ColorList___setitem__(swigCPtr, n, Color.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
