/*
 * Wraps a native script-source object that Dispose or finalization deletes at most once when
 * owned, and names the source kinds in Type.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {
  public class ScriptSource : global::System.IDisposable {
    internal HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ScriptSource(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ScriptSource obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ScriptSource() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            MaxPlusPINVOKE.delete_ScriptSource(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }



    public enum Type {
      NotSpecified = 0x0000,
      Embedded = 0x0001,
      NonEmbedded = 0x0002,
      /// <summary>
      /// Dynamic's 3 equals Embedded and NonEmbedded OR-ed together, so a bit test for either of
      /// those flags also matches Dynamic.
      /// </summary>
      Dynamic     = 0x0003
    };
  }

}
