/*
 * Wraps a native pivot-mode object whose only managed content is the nested Type enum. The handle
 * fields and Dispose exist only to release that object.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class PivotMode : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PivotMode(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PivotMode obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PivotMode() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PivotMode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The members take the implicit values NoPivot 0, Pivot 1, Object 2 and Hierarchy 3, so
  /// inserting or reordering members changes those numbers.
  /// </summary>
  public enum Type {
    NoPivot,
    Pivot,
    Object,
    Hierarchy
  }
}
}
