/*
 * Wraps a native list of Interval values; unlike the Wrapper-derived classes it keeps its own
 * ownership flag. Items cross the boundary as native handles: reads wrap each returned pointer in
 * a new owning Interval, and writes check for an exception left pending by the native call and
 * rethrow it.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class IntervalList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IntervalList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IntervalList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1821:RemoveEmptyFinalizers")]
  ~IntervalList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IntervalList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native list and takes ownership of it, so Dispose or the finalizer deletes it.
  /// </summary>
  public IntervalList() : this(MaxPlusPINVOKE.new_IntervalList(), true) {
  }

  public void Append(Interval x) {
    MaxPlusPINVOKE.IntervalList_Append(swigCPtr, Interval.getCPtr(x));
    // A native failure is reported only through the pending-exception flag; this check turns it
    // into a managed throw right after the call.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(Interval x, int at) {
    MaxPlusPINVOKE.IntervalList_Insert(swigCPtr, Interval.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.IntervalList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.IntervalList_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.IntervalList_SetCount(swigCPtr, n);
  }

  public Interval GetItem(int n) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IntervalList_GetItem(swigCPtr, n);
    // The new Interval owns the returned pointer, so disposing or finalizing it calls the native
    // Interval delete on that pointer.
    Interval ret = new Interval(cPtr, true);
    return ret;
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.IntervalList___len__(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reaches the native list through its own __getitem__ entry point rather than GetItem's, and
  /// wraps the result the same way, as an owning Interval.
  /// </summary>
  public Interval __getitem__(int n) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IntervalList___getitem__(swigCPtr, n);
    Interval ret = new Interval(cPtr, true);
    return ret;
  }

  public void SetItem(int n, Interval x) {
    MaxPlusPINVOKE.IntervalList_SetItem(swigCPtr, n, Interval.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, Interval x) {
    MaxPlusPINVOKE.IntervalList___setitem__(swigCPtr, n, Interval.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
