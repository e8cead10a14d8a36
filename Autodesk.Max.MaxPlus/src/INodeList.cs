/*
 * Wraps a native list of INode objects behind a handle. The public constructor asks MaxPlusPINVOKE
 * to create the list and marks this wrapper as its owner. Every method passes swigCPtr to a
 * matching MaxPlusPINVOKE function. Dispose, or the finalizer, deletes the native list only while
 * ownership is held.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class INodeList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper must delete the native list. The constructor sets it from cMemoryOwn,
  /// and Dispose clears it.
  /// </summary>
  protected bool swigCMemOwn;

  internal INodeList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INodeList obj) {
    // A null wrapper becomes a zero handle, so a native call receives a null pointer instead of
    // this line throwing on obj.swigCPtr.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INodeList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a second Dispose, or the finalizer
          // running later, cannot delete the same native list twice.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_INodeList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public INodeList() : this(MaxPlusPINVOKE.new_INodeList(), true) {
  }

  public void Append(INode x) {
    MaxPlusPINVOKE.INodeList_Append(swigCPtr, INode.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(INode x, int at) {
    MaxPlusPINVOKE.INodeList_Insert(swigCPtr, INode.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.INodeList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.INodeList_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.INodeList_SetCount(swigCPtr, n);
  }

  public INode GetItem(int n) {
    INode ret = new INode(MaxPlusPINVOKE.INodeList_GetItem(swigCPtr, n), true);
    return ret;
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.INodeList___len__(swigCPtr);
    return ret;
  }

  public INode __getitem__(int n) {
    INode ret = new INode(MaxPlusPINVOKE.INodeList___getitem__(swigCPtr, n), true);
    return ret;
  }

  public void SetItem(int n, INode x) {
    MaxPlusPINVOKE.INodeList_SetItem(swigCPtr, n, INode.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, INode x) {
    MaxPlusPINVOKE.INodeList___setitem__(swigCPtr, n, INode.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
