/*
 * Wraps a native result-code object that Dispose or finalization deletes at most once when owned,
 * and lists status values in Type, where kRES_SUCCESS is 0 and each failure is negative, from -1
 * down to -3.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {
  public class ResCode : global::System.IDisposable {
    internal HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ResCode(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ResCode obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ResCode() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            MaxPlusPINVOKE.delete_ResCode(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }



    public enum Type { 
		/// <summary>
		/// Every value is explicit, so the out-of-order listing does not change any of them.
		/// </summary>
		kRES_MOD_NOT_FOUND = (-2), 
		kRES_MOD_NOT_APPLICABLE = (-1), 
		kRES_SUCCESS = 0, 
		kRES_INTERNAL_ERROR = (-3), 
	}
  }

}
