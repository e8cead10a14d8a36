/*
 * Wraps a native modifier of this type as a subclass of Modifier, keeping its own pointer
 * alongside the upcast pointer the base holds, and offers _CastFrom to obtain one from an
 * InterfaceServer.
 */
namespace Autodesk.Max.MaxPlus {

public class WSModifier : Modifier {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by WSModifier_SWIGUpcast, while this class stores the
  /// unconverted one for its own native calls.
  /// </summary>
  internal WSModifier(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.WSModifier_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(WSModifier obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~WSModifier() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is inherited from the base; it is cleared here and this class's handle is
  /// reset before base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_WSModifier(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static WSModifier _CastFrom(InterfaceServer b) {
    // A new owning wrapper is built before the pending-exception check, so on failure it is
    // dropped and left to its finalizer; a zero pointer from the cast gives a wrapper whose
    // Dispose skips the delete.
    WSModifier ret = new WSModifier(MaxPlusPINVOKE.WSModifier__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
