/*
 * Base wrapper giving wrapped native objects cloning, text, validity, identity and raw-pointer
 * operations, each forwarding this object's handle to a MaxPlusPINVOKE entry point. After Dispose
 * the handle is zero, so these calls then send a null pointer.
 */
namespace Autodesk.Max.MaxPlus {

public class Wrapper : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Wrapper(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Wrapper obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Wrapper() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Wrapper(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A zero pointer from the native clone becomes null. Otherwise the new wrapper is not marked as
  /// owner, so its Dispose never deletes the cloned object, unlike the result of _ToString, which
  /// is marked as owner.
  /// </summary>
  public virtual Wrapper _Clone() {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.Wrapper__Clone(swigCPtr);
    return (cPtr == global::System.IntPtr.Zero) ? null : new Wrapper(cPtr, false);
  }

  public virtual SWIGTYPE_p_WStr _ToString() {
    SWIGTYPE_p_WStr ret = new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Wrapper__ToString(swigCPtr), true);
    return ret;
  }

  public virtual bool _IsValidWrapper() {
    bool ret = MaxPlusPINVOKE.Wrapper__IsValidWrapper(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a managed string straight from the native call, whereas _ToString returns a wrapped
  /// native string.
  /// </summary>
  public string __str__() {
    string ret = MaxPlusPINVOKE.Wrapper___str__(swigCPtr);
    return ret;
  }

  public bool __nonzero__() {
    bool ret = MaxPlusPINVOKE.Wrapper___nonzero__(swigCPtr);
    return ret;
  }

  /// <summary>
  /// w may be null and is then sent as a zero handle; any pending native exception is thrown before
  /// the result is returned.
  /// </summary>
  public virtual bool _IsSamePtr(Wrapper w) {
    bool ret = MaxPlusPINVOKE.Wrapper__IsSamePtr(swigCPtr, Wrapper.getCPtr(w));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string _TypeName() {
    string ret = MaxPlusPINVOKE.Wrapper__TypeName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the raw pointer with no wrapper around it, so nothing ties its lifetime to this
  /// object.
  /// </summary>
  public virtual global::System.IntPtr GetUnwrappedPtr() {
    global::System.IntPtr ret = MaxPlusPINVOKE.Wrapper_GetUnwrappedPtr(swigCPtr);
    return ret;
  }

}

}
