/*
 * Wraps a native list of FPInterface pointers. The public constructor creates a new native list
 * that this object owns, and Dispose or the finalizer deletes it once. Items go in by pointer
 * through FPInterface.getCPtr, so a null item is passed as a zero pointer. Every read returns a
 * fresh FPInterface wrapper that owns its pointer. The Python-style __len__, __getitem__ and
 * __setitem__ call their own native entry points beside GetCount, GetItem and SetItem.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// a collection of FPInterfaces
/// </summary>
public class FPInterfaceList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper created the native list or was handed ownership of it; Dispose
  /// deletes the list only while this is set, and clears it first so the delete happens once.
  /// </summary>
  protected bool swigCMemOwn;

  internal FPInterfaceList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FPInterfaceList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FPInterfaceList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FPInterfaceList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// construction and destruction
  /// </summary>
  public FPInterfaceList() : this(MaxPlusPINVOKE.new_FPInterfaceList(), true) {
  }

  public void Append(FPInterface x) {
    // The native call can leave a pending exception instead of returning an error; the check right
    // after turns it into a C# throw.
    MaxPlusPINVOKE.FPInterfaceList_Append(swigCPtr, FPInterface.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(FPInterface x, int at) {
    MaxPlusPINVOKE.FPInterfaceList_Insert(swigCPtr, FPInterface.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    // Index and count go to native code as given; no range test happens on the C# side.
    MaxPlusPINVOKE.FPInterfaceList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    return MaxPlusPINVOKE.FPInterfaceList_GetCount(swigCPtr);
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.FPInterfaceList_SetCount(swigCPtr, n);
  }

  public FPInterface GetItem(int n) {
    // Each call builds a new wrapper, so reading the same index twice gives two distinct C#
    // objects that are disposed separately.
    return new FPInterface(MaxPlusPINVOKE.FPInterfaceList_GetItem(swigCPtr, n), true);
  }

  /// <summary>
  /// python support
  /// </summary>
  public int __len__() {
    return MaxPlusPINVOKE.FPInterfaceList___len__(swigCPtr);
  }

  public FPInterface __getitem__(int n) {
    return new FPInterface(MaxPlusPINVOKE.FPInterfaceList___getitem__(swigCPtr, n), true);
  }

  public void SetItem(int n, FPInterface x) {
    MaxPlusPINVOKE.FPInterfaceList_SetItem(swigCPtr, n, FPInterface.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, FPInterface x) {
    MaxPlusPINVOKE.FPInterfaceList___setitem__(swigCPtr, n, FPInterface.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
