/*
 * Wraps a native growable list of ModContext entries. It has no managed base class, so it tracks
 * ownership itself in swigCMemOwn. The public constructor allocates a fresh native list that it
 * owns, and ModifierPanel.GetContexts also returns one. Items cross the boundary as native
 * pointers. Two parallel access styles, the Get and Set methods and the __len__, __getitem__ and
 * __setitem__ names, each call their own native entry point.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ModContextList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ModContextList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ModContextList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ModContextList() {
    Dispose();
  }

  /// <summary>
  /// This is virtual so subclasses can chain their cleanup; unlike the derived wrappers, there is
  /// no base Dispose to call.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ModContextList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ModContextList() : this(MaxPlusPINVOKE.new_ModContextList(), true) {
  }

  /// <summary>
  /// Only methods that take a ModContext check for a pending native exception afterwards;
  /// index-only calls such as Delete and SetCount do not.
  /// </summary>
  public void Append(ModContext x) {
    MaxPlusPINVOKE.ModContextList_Append(swigCPtr, ModContext.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(ModContext x, int at) {
    MaxPlusPINVOKE.ModContextList_Insert(swigCPtr, ModContext.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.ModContextList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.ModContextList_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.ModContextList_SetCount(swigCPtr, n);
  }

  public ModContext GetItem(int n) {
    // Each call builds a new ModContext marked as owning the returned pointer, so disposing it
    // runs delete_ModContext on that pointer.
    ModContext ret = new ModContext(MaxPlusPINVOKE.ModContextList_GetItem(swigCPtr, n), true);
    return ret;
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.ModContextList___len__(swigCPtr);
    return ret;
  }

  public ModContext __getitem__(int n) {
    ModContext ret = new ModContext(MaxPlusPINVOKE.ModContextList___getitem__(swigCPtr, n), true);
    return ret;
  }

  public void SetItem(int n, ModContext x) {
    MaxPlusPINVOKE.ModContextList_SetItem(swigCPtr, n, ModContext.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int n, ModContext x) {
    MaxPlusPINVOKE.ModContextList___setitem__(swigCPtr, n, ModContext.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
