/*
 * Holds a native pointer, either owned or borrowed, and frees an owned one in Dispose; also
 * defines the Type enum.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;
public class RenderSettingID : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RenderSettingID(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RenderSettingID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RenderSettingID() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_RenderSettingID(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The values are explicit and skip 1, so casting an int such as 1 produces a value with no named
  /// member.
  /// </summary>
  public enum Type {
    Production = 0,
    ActiveShade = 2,
    MaterialEditor = 3
  }

}
}
