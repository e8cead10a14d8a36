/*
 * Wraps a native point with three integer components: the same shape as IPoint2, plus a Z axis and
 * a cross product. The coordinates stay on the native side. The X, Y and Z properties forward to
 * the Get and Set methods, and each arithmetic result is fetched from native code. Calls that take
 * another IPoint3 convert it with getCPtr and then rethrow any pending native error.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

public class IPoint3 : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// Base receives the upcast pointer, and this class keeps the typed pointer for its own calls.
  /// </summary>
  internal IPoint3(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.IPoint3_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPoint3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPoint3() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IPoint3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each get or set is one native call, so there is no managed copy to go stale.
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
  public int Z { 
    set {
      SetZ(value);
    } 
    get {
      return GetZ();
    } 
  }
  public IPoint3() : this(MaxPlusPINVOKE.new_IPoint3__SWIG_0(), true) {
  }

  public IPoint3(int X, int Y, int Z) : this(MaxPlusPINVOKE.new_IPoint3__SWIG_1(X, Y, Z), true) {
  }

  public IPoint3(IPoint3 a) : this(MaxPlusPINVOKE.new_IPoint3__SWIG_2(IPoint3.getCPtr(a)), true) {
    // Any native error raised while copying is thrown only after the base and typed pointers have
    // been stored.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int __len__() {
    return MaxPlusPINVOKE.IPoint3___len__(swigCPtr);
  }

  /// <summary>
  /// The index is passed through unchecked, so range handling is left to native code.
  /// </summary>
  public int __getitem__(int i) {
    return MaxPlusPINVOKE.IPoint3___getitem__(swigCPtr, i);
  }

  public int DotProd(IPoint3 p) {
    int ret = MaxPlusPINVOKE.IPoint3_DotProd(swigCPtr, IPoint3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IPoint3 CrossProd(IPoint3 p) {
    // The result wraps a new native pointer flagged as owning, separate from both this point and
    // p.
    IPoint3 ret = new IPoint3(MaxPlusPINVOKE.IPoint3_CrossProd(swigCPtr, IPoint3.getCPtr(p)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetX() {
    return MaxPlusPINVOKE.IPoint3_GetX(swigCPtr);
  }

  public int GetY() {
    return MaxPlusPINVOKE.IPoint3_GetY(swigCPtr);
  }

  public int GetZ() {
    return MaxPlusPINVOKE.IPoint3_GetZ(swigCPtr);
  }

  public void SetX(int value) {
    MaxPlusPINVOKE.IPoint3_SetX(swigCPtr, value);
  }

  public void SetY(int value) {
    MaxPlusPINVOKE.IPoint3_SetY(swigCPtr, value);
  }

  public void SetZ(int value) {
    MaxPlusPINVOKE.IPoint3_SetZ(swigCPtr, value);
  }

  public int GetMinComponent() {
    return MaxPlusPINVOKE.IPoint3_GetMinComponent(swigCPtr);
  }

  public int GetMaxComponent() {
    return MaxPlusPINVOKE.IPoint3_GetMaxComponent(swigCPtr);
  }

  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.IPoint3__ToString(swigCPtr), true);
  }

  public float GetLength() {
    return MaxPlusPINVOKE.IPoint3_GetLength(swigCPtr);
  }
}

}
