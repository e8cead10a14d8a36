/*
 * Wraps a native bit array in a managed class. Each public method passes the stored native
 * pointer, plus any arguments, to a matching MaxPlusPINVOKE entry point and returns that result
 * unchanged. Construction records the pointer and whether this wrapper owns it. Dispose, whether
 * called directly or from the finalizer, deletes the native object only when it is owned and then
 * zeroes the pointer. Calls that take another wrapper check for an exception the native side left
 * pending and rethrow it in managed code.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class BitArray : Wrapper {
  /// <summary>
  /// Pointer to the native object typed for this class. The HandleRef keeps this wrapper reachable
  /// for the length of each native call, and it is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer as converted by BitArray_SWIGUpcast, while this class keeps the
  /// unconverted one, so each level passes the pointer form its own entry points take.
  /// </summary>
  internal BitArray(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.BitArray_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BitArray obj) {
    // A null wrapper maps to a zero handle, so callers can hand null to native code without a
    // check of their own.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BitArray() {
    Dispose();
  }

  public override void Dispose() {
    // The lock makes concurrent or repeated Dispose calls run one at a time. After the first one
    // the handle is zero, so the native delete is skipped.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before the delete, so it already reads false
          // when base.Dispose runs below.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BitArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static int kMAX_LOCALBITS() {
    int ret = MaxPlusPINVOKE.BitArray_kMAX_LOCALBITS();
    return ret;
  }

  public BitArray() : this(MaxPlusPINVOKE.new_BitArray__SWIG_0(), true) {
  }

  public BitArray(int n) : this(MaxPlusPINVOKE.new_BitArray__SWIG_1(n), true) {
  }

  public BitArray(BitArray b) : this(MaxPlusPINVOKE.new_BitArray__SWIG_2(BitArray.getCPtr(b)), true) {
    // Rethrows an exception the native side left pending before the new wrapper reaches the
    // caller.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  new public static BitArray _CreateWrapper(IntPtr bitarray_pointer) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BitArray__CreateWrapper(bitarray_pointer), true);
    return ret;
  }

  new public static BitArray _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    BitArray ret = new BitArray(MaxPlusPINVOKE.BitArray__CreateWrapperFromFPValue(fpvalue_pointer), true);
    return ret;
  }

  new public void _SetValue(IntPtr bitarray_pointer) {
    MaxPlusPINVOKE.BitArray__SetValue(swigCPtr, bitarray_pointer);
  }

  public void SetSize(int n, int save) {
    MaxPlusPINVOKE.BitArray_SetSize__SWIG_0(swigCPtr, n, save);
  }

  public void SetSize(int n) {
    MaxPlusPINVOKE.BitArray_SetSize__SWIG_1(swigCPtr, n);
  }

  public int GetSize() {
    int ret = MaxPlusPINVOKE.BitArray_GetSize(swigCPtr);
    return ret;
  }

  public void ClearAll() {
    MaxPlusPINVOKE.BitArray_ClearAll(swigCPtr);
  }

  public void SetAll() {
    MaxPlusPINVOKE.BitArray_SetAll(swigCPtr);
  }

  public void Set(int i) {
    MaxPlusPINVOKE.BitArray_Set__SWIG_0(swigCPtr, i);
  }

  public void Clear(int i) {
    MaxPlusPINVOKE.BitArray_Clear(swigCPtr, i);
  }

  public void Set(int i, bool b) {
    MaxPlusPINVOKE.BitArray_Set__SWIG_1(swigCPtr, i, b);
  }

  public int __len__() {
    int ret = MaxPlusPINVOKE.BitArray___len__(swigCPtr);
    return ret;
  }

  public bool __getitem__(int i) {
    bool ret = MaxPlusPINVOKE.BitArray___getitem__(swigCPtr, i);
    return ret;
  }

  public void __setitem__(int i, bool b) {
    MaxPlusPINVOKE.BitArray___setitem__(swigCPtr, i, b);
  }

  public bool IsEmpty() {
    bool ret = MaxPlusPINVOKE.BitArray_IsEmpty(swigCPtr);
    return ret;
  }

  public bool AnyBitSet() {
    bool ret = MaxPlusPINVOKE.BitArray_AnyBitSet(swigCPtr);
    return ret;
  }

  public void Compress() {
    MaxPlusPINVOKE.BitArray_Compress(swigCPtr);
  }

  public void Expand() {
    MaxPlusPINVOKE.BitArray_Expand(swigCPtr);
  }

  public void Reverse(bool keepZero) {
    MaxPlusPINVOKE.BitArray_Reverse__SWIG_0(swigCPtr, keepZero);
  }

  public void Reverse() {
    MaxPlusPINVOKE.BitArray_Reverse__SWIG_1(swigCPtr);
  }

  public void Rotate(int direction, int count) {
    MaxPlusPINVOKE.BitArray_Rotate(swigCPtr, direction, count);
  }

  public void Shift(int direction, int count, int where) {
    MaxPlusPINVOKE.BitArray_Shift__SWIG_0(swigCPtr, direction, count, where);
  }

  public void Shift(int direction, int count) {
    MaxPlusPINVOKE.BitArray_Shift__SWIG_1(swigCPtr, direction, count);
  }

  public void DeleteSet(BitArray dset, int mult) {
    MaxPlusPINVOKE.BitArray_DeleteSet__SWIG_0(swigCPtr, BitArray.getCPtr(dset), mult);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteSet(BitArray dset) {
    MaxPlusPINVOKE.BitArray_DeleteSet__SWIG_1(swigCPtr, BitArray.getCPtr(dset));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Swap(BitArray other) {
    MaxPlusPINVOKE.BitArray_Swap(swigCPtr, BitArray.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
