/*
 * Manages a native list of Point2 values through a handle and deletes the list on Dispose only
 * when this wrapper owns it. Elements cross the boundary as Point2 handles: reads return new owned
 * Point2 wrappers, and writes pass an element's handle, then rethrow any exception the native side
 * left pending.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Unlike Point2, this class does not derive from Wrapper and keeps its own ownership flag.
/// </summary>
public class Point2List : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Point2List(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Point2List obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Point2List() {
    Dispose();
  }

  /// <summary>
  /// After the first call the handle is zero, so further calls only suppress finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Point2List(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Point2List() : this(MaxPlusPINVOKE.new_Point2List(), true) {
  }

  /// <summary>
  /// A null Point2 is passed as a zero handle; any resulting native error is thrown here.
  /// </summary>
  public void Append(Point2 x) { MaxPlusPINVOKE.Point2List_Append(swigCPtr, Point2.getCPtr(x)); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); }
  public void Insert(Point2 x, int at) { MaxPlusPINVOKE.Point2List_Insert(swigCPtr, Point2.getCPtr(x), at); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Indices for Delete, SetCount and the item accessors go to native code unchecked.
  /// </summary>
  public void Delete(int n) { MaxPlusPINVOKE.Point2List_Delete(swigCPtr, n); }
  public int GetCount() { return MaxPlusPINVOKE.Point2List_GetCount(swigCPtr); }
  public void SetCount(int n) { MaxPlusPINVOKE.Point2List_SetCount(swigCPtr, n); }
  /// <summary>
  /// The returned Point2 is marked as owned, so disposing it deletes the object returned by
  /// Point2List_GetItem.
  /// </summary>
  public Point2 GetItem(int n) { return new Point2(MaxPlusPINVOKE.Point2List_GetItem(swigCPtr, n), true); }
  public void SetItem(int n, Point2 x) { MaxPlusPINVOKE.Point2List_SetItem(swigCPtr, n, Point2.getCPtr(x)); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// These three members call their own native entry points, separate from GetCount, GetItem and
  /// SetItem.
  /// </summary>
  public int __len__() { return MaxPlusPINVOKE.Point2List___len__(swigCPtr); }
  public Point2 __getitem__(int n) { return new Point2(MaxPlusPINVOKE.Point2List___getitem__(swigCPtr, n), true); }
  public void __setitem__(int n, Point2 x) { MaxPlusPINVOKE.Point2List___setitem__(swigCPtr, n, Point2.getCPtr(x)); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); }

}

}
