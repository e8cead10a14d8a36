/*
 * Wraps a native list of icon wrappers with append, insert, delete, count, and indexed get and set
 * operations. Each operation forwards the list handle, plus the element's handle for element
 * arguments, to one native function. Operations that take an element then rethrow any pending
 * native exception. __len__, __getitem__ and __setitem__ take the same arguments as GetCount,
 * GetItem and SetItem but call their own native entry points.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class HICONWrapperList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HICONWrapperList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HICONWrapperList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HICONWrapperList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_HICONWrapperList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HICONWrapperList() : this(MaxPlusPINVOKE.new_HICONWrapperList(), true) {
  }

  public void Append(Autodesk.Max.MaxPlus.HICONWrapper x) {
    MaxPlusPINVOKE.HICONWrapperList_Append(swigCPtr, Autodesk.Max.MaxPlus.HICONWrapper.getCPtr(x)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No managed check is made on at; it goes to native code unchanged.
  /// </summary>
  public void Insert(Autodesk.Max.MaxPlus.HICONWrapper x, int at) {
    MaxPlusPINVOKE.HICONWrapperList_Insert(swigCPtr, Autodesk.Max.MaxPlus.HICONWrapper.getCPtr(x), at); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.HICONWrapperList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.HICONWrapperList_GetCount(swigCPtr);
  }

  /// <summary>
  /// n passes straight through, so how growing or shrinking treats existing items is decided
  /// natively.
  /// </summary>
  public void SetCount(int n) {
    MaxPlusPINVOKE.HICONWrapperList_SetCount(swigCPtr, n);
  }

  /// <summary>
  /// Each call wraps the returned item in a new HICONWrapper with ownership, so disposing that
  /// wrapper deletes the native object returned for it.
  /// </summary>
  public Autodesk.Max.MaxPlus.HICONWrapper GetItem(int n) {
    return new Autodesk.Max.MaxPlus.HICONWrapper(MaxPlusPINVOKE.HICONWrapperList_GetItem(swigCPtr, n), true);
  }

  public void SetItem(int n, Autodesk.Max.MaxPlus.HICONWrapper x) {
    MaxPlusPINVOKE.HICONWrapperList_SetItem(swigCPtr, n, Autodesk.Max.MaxPlus.HICONWrapper.getCPtr(x)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.HICONWrapperList___len__(swigCPtr);
  }

  public Autodesk.Max.MaxPlus.HICONWrapper __getitem__(int n) {
    return new Autodesk.Max.MaxPlus.HICONWrapper(MaxPlusPINVOKE.HICONWrapperList___getitem__(swigCPtr, n), true);
  }

  public void __setitem__(int n, Autodesk.Max.MaxPlus.HICONWrapper x) {
    MaxPlusPINVOKE.HICONWrapperList___setitem__(swigCPtr, n, Autodesk.Max.MaxPlus.HICONWrapper.getCPtr(x)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
