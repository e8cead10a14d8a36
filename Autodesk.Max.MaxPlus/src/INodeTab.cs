/*
 * Wraps a native table of INode objects with the same ownership and disposal scheme as INodeList.
 * Append and Insert come in overloads with and without an allowDups flag, and each overload
 * reaches its own native entry point. Remove and IndexOf pass the INode's handle to the native
 * table and return its answer unchanged. Every call taking an INode rethrows any exception the
 * native side left pending.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class INodeTab : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INodeTab(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(INodeTab obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INodeTab() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on this keeps two concurrent Dispose calls from both seeing a nonzero handle and
    // deleting the native table twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_INodeTab(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public INodeTab() : this(MaxPlusPINVOKE.new_INodeTab(), true) {
  }

  /// <summary>
  /// allowDups goes straight to the native append, while the one-argument overload below calls a
  /// separate native function without it.
  /// </summary>
  public void Append(INode x, bool allowDups) {
    MaxPlusPINVOKE.INodeTab_Append__SWIG_0(swigCPtr, INode.getCPtr(x), allowDups);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Append(INode x) {
    MaxPlusPINVOKE.INodeTab_Append__SWIG_1(swigCPtr, INode.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int Insert(INode x, int at, bool allowDups) {
    int ret = MaxPlusPINVOKE.INodeTab_Insert__SWIG_0(swigCPtr, INode.getCPtr(x), at, allowDups);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Insert(INode x, int at) {
    int ret = MaxPlusPINVOKE.INodeTab_Insert__SWIG_1(swigCPtr, INode.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(INode x) {
    bool ret = MaxPlusPINVOKE.INodeTab_Remove(swigCPtr, INode.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(INode x) {
    int ret = MaxPlusPINVOKE.INodeTab_IndexOf(swigCPtr, INode.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.INodeTab_GetCount(swigCPtr);
    return ret;
  }

  public INode GetItem(int n) {
    // Each call builds a new INode wrapper around the returned pointer and passes true as its
    // second argument, so two calls for the same index give two distinct managed objects.
    INode ret = new INode(MaxPlusPINVOKE.INodeTab_GetItem(swigCPtr, n), true);
    return ret;
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.INodeTab___len__(swigCPtr);
    return ret;
  }

  public INode __getitem__(int n) {
    INode ret = new INode(MaxPlusPINVOKE.INodeTab___getitem__(swigCPtr, n), true);
    return ret;
  }

}

}
