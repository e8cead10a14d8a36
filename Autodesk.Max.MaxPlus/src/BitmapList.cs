/*
 * Wraps a native, index-addressed list of PBBitmap objects. It offers named methods (Append,
 * Insert, Delete, GetCount, SetCount, GetItem, SetItem) as well as __len__, __getitem__ and
 * __setitem__ forms, and each calls its own native entry point. The public constructor creates a
 * new native list and owns it, and Dispose deletes it once.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {
public class BitmapList : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BitmapList(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BitmapList obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BitmapList() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native list only if this wrapper owns it, clearing ownership first. It then zeroes
  /// the handle and suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BitmapList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passes true for ownership, so a list built here is freed by Dispose or by the finalizer.
  /// </summary>
  public BitmapList() : this(MaxPlusPINVOKE.new_BitmapList(), true) {
  }

  public void Append(PBBitmap x) {
    MaxPlusPINVOKE.BitmapList_Append(swigCPtr, PBBitmap.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Indexes are passed through without managed range checks. Any error the native side records is
  /// rethrown here.
  /// </summary>
  public void Insert(PBBitmap x, int at) {
    MaxPlusPINVOKE.BitmapList_Insert(swigCPtr, PBBitmap.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.BitmapList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.BitmapList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.BitmapList_SetCount(swigCPtr, n);
  }

  /// <summary>
  /// Each call wraps the returned pointer in a new PBBitmap that owns it; __getitem__ does the
  /// same.
  /// </summary>
  public PBBitmap GetItem(int n) {
    PBBitmap ret = new PBBitmap(MaxPlusPINVOKE.BitmapList_GetItem(swigCPtr, n), true);
    return ret;
  }

  public void SetItem(int n, PBBitmap x) {
    MaxPlusPINVOKE.BitmapList_SetItem(swigCPtr, n, PBBitmap.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.BitmapList___len__(swigCPtr);
  }

  public PBBitmap __getitem__(int n) {
    PBBitmap ret = new PBBitmap(MaxPlusPINVOKE.BitmapList___getitem__(swigCPtr, n), true);
    return ret;
  }

  public void __setitem__(int n, PBBitmap x) {
    MaxPlusPINVOKE.BitmapList___setitem__(swigCPtr, n, PBBitmap.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
