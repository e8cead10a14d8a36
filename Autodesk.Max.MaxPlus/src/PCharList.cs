/*
 * Wraps a native list of wide strings, and each method forwards to MaxPlusPINVOKE with the handle
 * in swigCPtr. Items go in as WStr wrappers through Append and Insert, or as managed strings
 * through SetItem. They come out as managed strings read with Marshal.PtrToStringUni. The
 * double-underscore methods are a second index-based route to the count and items, next to
 * GetCount, GetItem and SetItem.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class PCharList : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PCharList(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PCharList obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PCharList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PCharList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public PCharList() : this(MaxPlusPINVOKE.new_PCharList(), true) {
  }

  public void Append(WStr x) {
    MaxPlusPINVOKE.PCharList_Append(swigCPtr, WStr.getCPtr(x));
    // A native failure is stored in SWIGPendingException rather than thrown across the call
    // boundary, so it is rethrown here as a managed exception once the call has returned.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(WStr x, int at) {
    MaxPlusPINVOKE.PCharList_Insert(swigCPtr, WStr.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.PCharList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.PCharList_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.PCharList_SetCount(swigCPtr, n);
  }

  /// <summary>
  /// The returned pointer is read as a null-terminated UTF-16 string, and a zero pointer gives
  /// null.
  /// </summary>
  public string GetItem(int n) {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.PCharList_GetItem(swigCPtr, n));
    return ret;
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.PCharList___len__(swigCPtr);
    return ret;
  }

  public string __getitem__(int n) {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.PCharList___getitem__(swigCPtr, n));
    return ret;
  }

  public void SetItem(int n, string x) {
    MaxPlusPINVOKE.PCharList_SetItem(swigCPtr, n, x);
  }

  public void __setitem__(int n, string x) {
    MaxPlusPINVOKE.PCharList___setitem__(swigCPtr, n, x);
  }
}
}
