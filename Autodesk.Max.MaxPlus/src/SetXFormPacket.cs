/*
 * Wraps a native transform packet so managed code can build one from a Matrix3, a Point3, a Quat
 * or an AngAxis value, with or without a local flag and trailing Matrix3 arguments. Each public
 * constructor calls its own native factory and then chains to the internal constructor. The
 * internal constructor gives the Wrapper base the upcast pointer and keeps the original pointer in
 * swigCPtr. Packets built through the public constructors own their native memory, so Dispose or
 * the finalizer deletes it at most once.
 */
namespace Autodesk.Max.MaxPlus {

public class SetXFormPacket : Wrapper {
  /// <summary>
  /// Pointer at the SetXFormPacket level, separate from the upcast pointer held by Wrapper.
  /// HandleRef keeps this wrapper reachable for the duration of each interop call that receives it.
  /// It is reset to a zero handle on disposal.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer after SetXFormPacket_SWIGUpcast, while this class keeps the
  /// unconverted cPtr. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal SetXFormPacket(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.SetXFormPacket_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null reaches native code as a null pointer
  /// instead of throwing a NullReferenceException here.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SetXFormPacket obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the caller never disposed explicitly. Dispose then suppresses any further
  /// finalization.
  /// </summary>
  ~SetXFormPacket() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the packet was already disposed, so repeated calls skip deletion and
      // only run the trailing steps.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so a second Dispose cannot
          // delete the same native object again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_SetXFormPacket(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Chains to Wrapper.Dispose after this level's handle has been cleared, still inside the
      // lock.
      base.Dispose();
    }
  }

  /// <summary>
  /// Passes true for ownership, so this wrapper deletes the native packet on disposal. Any
  /// exception the native call left pending is rethrown here, after the wrapper has already been
  /// built.
  /// </summary>
  public SetXFormPacket(Matrix3 mat, Matrix3 par) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_0(Matrix3.getCPtr(mat), Matrix3.getCPtr(par)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads with fewer arguments call separate numbered native entry points instead of filling
  /// in defaults in C#. Adding a parameter form therefore needs a matching MaxPlusPINVOKE function.
  /// </summary>
  public SetXFormPacket(Matrix3 mat) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_1(Matrix3.getCPtr(mat)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(Point3 pt, Matrix3 par, Matrix3 a) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_2(Point3.getCPtr(pt), Matrix3.getCPtr(par), Matrix3.getCPtr(a)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(Point3 pt, Matrix3 par) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_3(Point3.getCPtr(pt), Matrix3.getCPtr(par)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(Point3 pt) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_4(Point3.getCPtr(pt)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The local flag is forwarded unchanged. The Quat, AngAxis and Point3-with-local forms each come
  /// with and without the trailing par and a matrices.
  /// </summary>
  public SetXFormPacket(Quat qt, bool local, Matrix3 par, Matrix3 a) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_5(Quat.getCPtr(qt), local, Matrix3.getCPtr(par), Matrix3.getCPtr(a)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(Quat qt, bool local, Matrix3 par) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_6(Quat.getCPtr(qt), local, Matrix3.getCPtr(par)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(Quat qt, bool local) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_7(Quat.getCPtr(qt), local), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(AngAxis aA, bool local, Matrix3 par, Matrix3 a) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_8(AngAxis.getCPtr(aA), local, Matrix3.getCPtr(par), Matrix3.getCPtr(a)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(AngAxis aA, bool local, Matrix3 par) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_9(AngAxis.getCPtr(aA), local, Matrix3.getCPtr(par)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(AngAxis aA, bool local) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_10(AngAxis.getCPtr(aA), local), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(Point3 pt, bool local, Matrix3 par, Matrix3 a) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_11(Point3.getCPtr(pt), local, Matrix3.getCPtr(par), Matrix3.getCPtr(a)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(Point3 pt, bool local, Matrix3 par) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_12(Point3.getCPtr(pt), local, Matrix3.getCPtr(par)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SetXFormPacket(Point3 pt, bool local) : this(MaxPlusPINVOKE.new_SetXFormPacket__SWIG_13(Point3.getCPtr(pt), local), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
