/*
 * Wraps a native point with two integer components. Every property read or write and every
 * arithmetic call crosses into native code, so the managed object keeps no copy of the values.
 * This class uses the typed pointer for its own calls and passes an upcast pointer to Wrapper; the
 * chained Dispose releases both.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

public class IPoint2 : Wrapper {
  private HandleRef swigCPtr;

  internal IPoint2(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.IPoint2_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPoint2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPoint2() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IPoint2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// X and Y forward to GetX/SetX and GetY/SetY, so each access is a separate native call.
  /// </summary>
  public int X { 
    set {
      SetX(value);
    } 
    get {
      return GetX();
    } 
  }
  public int Y { 
    set {
      SetY(value);
    } 
    get {
      return GetY();
    } 
  }
  public IPoint2() : this(MaxPlusPINVOKE.new_IPoint2__SWIG_0(), true) {
  }

  public IPoint2(int X, int Y) : this(MaxPlusPINVOKE.new_IPoint2__SWIG_1(X, Y), true) {
  }

  /// <summary>
  /// The copy is made in native code. Passing null sends a zero pointer, and any resulting native
  /// error is thrown here after both pointers are stored.
  /// </summary>
  public IPoint2(IPoint2 a) : this(MaxPlusPINVOKE.new_IPoint2__SWIG_2(IPoint2.getCPtr(a)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.IPoint2___len__(swigCPtr);
  }

  public int __getitem__(int i) {
    // The index is passed through without a managed range check.
    return MaxPlusPINVOKE.IPoint2___getitem__(swigCPtr, i);
  }

  public int DotProd(IPoint2 p) {
    // The argument is converted with getCPtr, so null reaches native code as a zero pointer; the
    // pending-error check follows the call.
    int ret = MaxPlusPINVOKE.IPoint2_DotProd(swigCPtr, IPoint2.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetX() {
    return MaxPlusPINVOKE.IPoint2_GetX(swigCPtr);
  }

  public int GetY() {
    return MaxPlusPINVOKE.IPoint2_GetY(swigCPtr);
  }

  public void SetX(int value) {
    MaxPlusPINVOKE.IPoint2_SetX(swigCPtr, value);
  }

  public void SetY(int value) {
    MaxPlusPINVOKE.IPoint2_SetY(swigCPtr, value);
  }

  public override SWIGTYPE_p_WStr _ToString() {
    // The returned string wrapper is created as owning.
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.IPoint2__ToString(swigCPtr), true);
  }

  public int GetMaxComponent() {
    return MaxPlusPINVOKE.IPoint2_GetMaxComponent(swigCPtr);
  }

  public int GetMinComponent() {
    return MaxPlusPINVOKE.IPoint2_GetMinComponent(swigCPtr);
  }

  public float GetLength() {
    return MaxPlusPINVOKE.IPoint2_GetLength(swigCPtr);
  }
}

}
