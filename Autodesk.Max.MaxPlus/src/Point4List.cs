/*
 * Manages a native list of Point4 values through a handle and deletes the list on Dispose only
 * when this wrapper owns it. Reads return new owned Point4 wrappers; writes pass an element's
 * handle, then rethrow any exception the native side left pending.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Unlike Point4, this list does not derive from Wrapper and keeps its own ownership flag.
/// </summary>
public class Point4List : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Point4List(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Point4List obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Point4List() {
    Dispose();
  }

  /// <summary>
  /// After the first call the handle is zero, so later calls neither delete nor touch native
  /// memory.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Point4List(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Point4List() : this(MaxPlusPINVOKE.new_Point4List(), true) {
  }

  /// <summary>
  /// A null Point4 reaches native code as a zero handle; a recorded native error is thrown after
  /// the call.
  /// </summary>
  public void Append(Point4 x) { MaxPlusPINVOKE.Point4List_Append(swigCPtr, Point4.getCPtr(x)); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); }
  public void Insert(Point4 x, int at) { MaxPlusPINVOKE.Point4List_Insert(swigCPtr, Point4.getCPtr(x), at); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Indices are passed to native code without any managed range check.
  /// </summary>
  public void Delete(int n) { MaxPlusPINVOKE.Point4List_Delete(swigCPtr, n); }
  public int GetCount() { return MaxPlusPINVOKE.Point4List_GetCount(swigCPtr); }
  public void SetCount(int n) { MaxPlusPINVOKE.Point4List_SetCount(swigCPtr, n); }
  /// <summary>
  /// The returned Point4 is owned, so disposing it deletes the object returned by
  /// Point4List_GetItem.
  /// </summary>
  public Point4 GetItem(int n) { return new Point4(MaxPlusPINVOKE.Point4List_GetItem(swigCPtr, n), true); }
  public void SetItem(int n, Point4 x) { MaxPlusPINVOKE.Point4List_SetItem(swigCPtr, n, Point4.getCPtr(x)); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// These members use their own native entry points, separate from GetCount, GetItem and SetItem.
  /// </summary>
  public int __len__() { return MaxPlusPINVOKE.Point4List___len__(swigCPtr); }
  public Point4 __getitem__(int n) { return new Point4(MaxPlusPINVOKE.Point4List___getitem__(swigCPtr, n), true); }
  public void __setitem__(int n, Point4 x) { MaxPlusPINVOKE.Point4List___setitem__(swigCPtr, n, Point4.getCPtr(x)); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); }

}

}
