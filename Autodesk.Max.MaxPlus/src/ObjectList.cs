/*
 * Wraps a native list of Object pointers. Each method forwards the list's handle to a
 * MaxPlusPINVOKE entry point, and calls that pass an Object check for a pending native exception
 * afterwards. With no base class, Dispose deletes only the list itself, and only when this wrapper
 * owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class ObjectList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ObjectList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ObjectList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ObjectList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ObjectList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The public constructor creates a new native list and owns it.
  /// </summary>
  public ObjectList() : this(MaxPlusPINVOKE.new_ObjectList(), true) {
  }

  /// <summary>
  /// Append, Insert and both setters pass x through Object.getCPtr, so a null x is sent as a zero
  /// pointer.
  /// </summary>
  public void Append(Object x) {
    MaxPlusPINVOKE.ObjectList_Append(swigCPtr, Object.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(Object x, int at) {
    MaxPlusPINVOKE.ObjectList_Insert(swigCPtr, Object.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.ObjectList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.ObjectList_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.ObjectList_SetCount(swigCPtr, n);
  }

  /// <summary>
  /// GetItem and __getitem__ use separate entry points, but both wrap the item as an owned Object,
  /// so disposing it calls delete_Object on that element's pointer.
  /// </summary>
  public Object GetItem(int n) {
    Object ret = new Object(MaxPlusPINVOKE.ObjectList_GetItem(swigCPtr, n), true);
    return ret;
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.ObjectList___len__(swigCPtr);
    return ret;
  }

  public Object __getitem__(int n) {
    Object ret = new Object(MaxPlusPINVOKE.ObjectList___getitem__(swigCPtr, n), true);
    return ret;
  }

  public void SetItem(int n, Object x) {
    MaxPlusPINVOKE.ObjectList_SetItem(swigCPtr, n, Object.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, Object x) {
    MaxPlusPINVOKE.ObjectList___setitem__(swigCPtr, n, Object.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
