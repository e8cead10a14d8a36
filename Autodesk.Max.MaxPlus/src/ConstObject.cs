/*
 * Wraps a native construction-object pointer so managed code can read and set its construction
 * transform, construction plane, snaps, extents and transient or temporary flags through
 * MaxPlusPINVOKE. The constructor gives the upcast pointer to HelperObject and keeps the original
 * pointer for this type's own calls, so each class in the chain releases its own handle. Matrix3
 * and Point3 results are wrapped as owners, so disposing them deletes the native object they wrap.
 * Calls followed by the pending-exception check rethrow, in managed code, an error the native side
 * recorded.
 */
namespace Autodesk.Max.MaxPlus {

public class ConstObject : HelperObject {
  /// <summary>
  /// Pointer for this type's calls; HandleRef keeps the wrapper from being collected while a
  /// P/Invoke call that receives it is still running.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal ConstObject(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ConstObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ConstObject obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
    // call failing in managed code.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConstObject() {
    Dispose();
  }

  /// <summary>
  /// Runs from both an explicit call and the finalizer; the lock plus the zero-handle test make a
  /// repeat call harmless. The inherited ownership flag is cleared before deletion so the native
  /// object is deleted at most once, and base.Dispose runs last to release the HelperObject handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ConstObject(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static new ConstObject _CastFrom(InterfaceServer b) {
    // The cast result is wrapped as owner; if the native cast yields a zero pointer the wrapper
    // holds a zero handle and its Dispose skips deletion.
    ConstObject ret = new ConstObject(MaxPlusPINVOKE.ConstObject__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IsConstObject() {
    int ret = MaxPlusPINVOKE.ConstObject_IsConstObject(swigCPtr);
    return ret;
  }

  public Matrix3 GetConstructionTM(INode inode, Viewport vpt, int t) {
    Matrix3 ret = new Matrix3(MaxPlusPINVOKE.ConstObject_GetConstructionTM__SWIG_0(swigCPtr, INode.getCPtr(inode), Viewport.getCPtr(vpt), t), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Matrix3 GetConstructionTM(INode inode, Viewport vpt) {
    // Calls a separate native entry that takes no t argument.
    Matrix3 ret = new Matrix3(MaxPlusPINVOKE.ConstObject_GetConstructionTM__SWIG_1(swigCPtr, INode.getCPtr(inode), Viewport.getCPtr(vpt)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetConstructionPlane(int which, int notify) {
    MaxPlusPINVOKE.ConstObject_SetConstructionPlane__SWIG_0(swigCPtr, which, notify);
  }

  public void SetConstructionPlane(int which) {
    MaxPlusPINVOKE.ConstObject_SetConstructionPlane__SWIG_1(swigCPtr, which);
  }

  public int GetConstructionPlane() {
    int ret = MaxPlusPINVOKE.ConstObject_GetConstructionPlane(swigCPtr);
    return ret;
  }

  public Point3 GetSnaps(int t) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ConstObject_GetSnaps(swigCPtr, t), true);
    return ret;
  }

  /// <summary>
  /// A null p reaches native code as a null pointer through getCPtr.
  /// </summary>
  public void SetSnaps(int t, Point3 p) {
    MaxPlusPINVOKE.ConstObject_SetSnaps(swigCPtr, t, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsTransient() {
    bool ret = MaxPlusPINVOKE.ConstObject_IsTransient(swigCPtr);
    return ret;
  }

  public void SetTransient(bool state) {
    MaxPlusPINVOKE.ConstObject_SetTransient__SWIG_0(swigCPtr, state);
  }

  public void SetTransient() {
    MaxPlusPINVOKE.ConstObject_SetTransient__SWIG_1(swigCPtr);
  }

  public bool IsTemporary() {
    bool ret = MaxPlusPINVOKE.ConstObject_IsTemporary(swigCPtr);
    return ret;
  }

  public void SetTemporary(bool state) {
    MaxPlusPINVOKE.ConstObject_SetTemporary__SWIG_0(swigCPtr, state);
  }

  public void SetTemporary() {
    MaxPlusPINVOKE.ConstObject_SetTemporary__SWIG_1(swigCPtr);
  }

  public void SetExtents(int t, Point3 halfbox) {
    MaxPlusPINVOKE.ConstObject_SetExtents(swigCPtr, t, Point3.getCPtr(halfbox));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3 GetExtents(int t) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ConstObject_GetExtents(swigCPtr, t), true);
    return ret;
  }

}

}
