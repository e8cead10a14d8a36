/*
 * Wraps a native list of Texmap entries with append, insert, delete, count and indexed access.
 * Unlike the other wrappers it derives only from IDisposable, so it keeps its own ownership flag
 * and its Dispose makes no base call. Each read of an item builds a new Texmap wrapper.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class TexmapList : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native list; set from the constructor argument and cleared
  /// on the first delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal TexmapList(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TexmapList obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TexmapList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_TexmapList(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A list created here owns its native storage.
  /// </summary>
  public TexmapList() : this(MaxPlusPINVOKE.new_TexmapList(), true) {
  }

  public void Append(Texmap x) {
    MaxPlusPINVOKE.TexmapList_Append(swigCPtr, Texmap.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(Texmap x, int at) {
    MaxPlusPINVOKE.TexmapList_Insert(swigCPtr, Texmap.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.TexmapList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.TexmapList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.TexmapList_SetCount(swigCPtr, n);
  }

  /// <summary>
  /// Each call returns a new Texmap marked as owning its pointer, so two reads of the same slot
  /// give two separate wrappers.
  /// </summary>
  public Texmap GetItem(int n) {
    return new Texmap(MaxPlusPINVOKE.TexmapList_GetItem(swigCPtr, n), true);
  }

  /// <summary>
  /// __len__, __getitem__ and __setitem__ mirror GetCount, GetItem and SetItem, but each calls its
  /// own native entry point.
  /// </summary>
  public int __len__() {
    return MaxPlusPINVOKE.TexmapList___len__(swigCPtr);
  }

  public Texmap __getitem__(int n) {
    return new Texmap(MaxPlusPINVOKE.TexmapList___getitem__(swigCPtr, n), true);
  }

  public void SetItem(int n, Texmap x) {
    MaxPlusPINVOKE.TexmapList_SetItem(swigCPtr, n, Texmap.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, Texmap x) {
    MaxPlusPINVOKE.TexmapList___setitem__(swigCPtr, n, Texmap.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
