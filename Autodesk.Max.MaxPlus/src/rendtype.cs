/*
 * Wraps a native render-type object with the same owned, at-most-once Dispose as its neighbours.
 * Its Type enum is what RendParams.GetRendType and SetRendType convert to and from int.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {
  public class RendType : global::System.IDisposable {
    internal HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal RendType(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(RendType obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~RendType() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            MaxPlusPINVOKE.delete_RendType(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }



    public enum Type { 
		/// <summary>
		/// Members take implicit values 0 to 10 in declaration order, Normal 0 through BlowUpSel
		/// 10, so inserting or reordering a member changes the int exchanged with native code.
		/// </summary>
		Normal, 
		Region, 
		BlowUp, 
		Select, 
		RegionCrop, 
		RegionSel, 
		CropSel, 
		BakeSel, 
		BakeAll, 
		BakeSelCrop, 
		BlowUpSel, 
	}
  }

}
