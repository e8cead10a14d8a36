/*
 * Wraps a native list of bit arrays. Items go in as BitArray wrappers passed by native pointer and
 * come out as new BitArray wrappers. It declares its own ownership flag rather than inheriting
 * one, and its Dispose deletes the native list only when that flag is set.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class BitArrayList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing this wrapper must delete the native list. The public constructor sets it,
  /// and the internal one takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal BitArrayList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BitArrayList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BitArrayList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BitArrayList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BitArrayList() : this(MaxPlusPINVOKE.new_BitArrayList(), true) {
  }

  public void Append(BitArray x) {
    MaxPlusPINVOKE.BitArrayList_Append(swigCPtr, BitArray.getCPtr(x));
    // This call passes a wrapper argument, so it checks for a pending native exception and raises
    // it as a managed throw.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(BitArray x, int at) {
    MaxPlusPINVOKE.BitArrayList_Insert(swigCPtr, BitArray.getCPtr(x), at);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int n) {
    MaxPlusPINVOKE.BitArrayList_Delete(swigCPtr, n);
  }

  public int GetCount() {
    int ret = MaxPlusPINVOKE.BitArrayList_GetCount(swigCPtr);
    return ret;
  }

  public void SetCount(int n) {
    MaxPlusPINVOKE.BitArrayList_SetCount(swigCPtr, n);
  }

  public BitArray GetItem(int n) {
    // The returned wrapper is marked as owner, so disposing or finalizing it deletes whatever
    // native object this call returned.
    BitArray ret = new BitArray(MaxPlusPINVOKE.BitArrayList_GetItem(swigCPtr, n), true);
    return ret;
  }

  public void SetItem(int n, BitArray x) {
    MaxPlusPINVOKE.BitArrayList_SetItem(swigCPtr, n, BitArray.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.BitArrayList___len__(swigCPtr);
    return ret;
  }

  public BitArray __getitem__(int n) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BitArrayList___getitem__(swigCPtr, n), true);
    return ret;
  }

  public void __setitem__(int n, BitArray x) {
    MaxPlusPINVOKE.BitArrayList___setitem__(swigCPtr, n, BitArray.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
