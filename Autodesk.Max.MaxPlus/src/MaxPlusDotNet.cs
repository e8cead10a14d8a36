/*
 * Wraps native parameter block and particle object handles, forwarding every call through
 * MaxPlusPINVOKE with the stored pointer. Each wrapper keeps a HandleRef plus an ownership flag,
 * and Dispose (also run by the finalizer) deletes the native object only when that flag is set.
 * Values handed back as Parameter, Point3, AngAxis or Matrix3 are new wrappers created with
 * ownership true. Some ParticleObject calls check MaxPlusPINVOKE.SWIGPendingException after the
 * native call and rethrow a pending error; the other calls return the native result directly.
 */
namespace Autodesk.Max.MaxPlus {
public class ParameterBlock : System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls delete_ParameterBlock; when false the native object is left alone and
  /// only the handle is cleared.
  /// </summary>
  protected bool swigCMemOwn;

  internal ParameterBlock(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The HandleRef ties the pointer to this wrapper so the wrapper is not collected while a
    // native call is using the pointer.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ParameterBlock obj) {
    // A null wrapper becomes a zero handle, so callers can pass null through to native calls
    // without a separate check.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParameterBlock() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps a finalizer run and an explicit Dispose from both reaching
    // delete_ParameterBlock on the same pointer.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete and the handle is zeroed afterward, so a second
          // Dispose finds a zero handle and does nothing.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ParameterBlock(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Called even when the handle was already zero, so the finalizer is also skipped after a
      // repeat Dispose.
      global::System.GC.SuppressFinalize(this);
    }
  }

  public int NumParameters {
    get {
      return Count();
    }
  }

  public global::System.Collections.Generic.IEnumerable<Parameter> Parameters {
    get {
      // Count is read once when enumeration starts, so a block that grows or shrinks during the
      // loop is not re-measured; with a count of zero nothing is yielded.
      int n = Count();
      for (int i = 0; i < n; i++)
        yield return GetItem(i);
    }
  }
  public int Count() {
    return MaxPlusPINVOKE.ParameterBlock_Count(swigCPtr);
  }

  public Parameter GetParamByName(string name) {
    // The returned Parameter owns its native object, so disposing it frees that object.
    return new Parameter(MaxPlusPINVOKE.ParameterBlock_GetParamByName(swigCPtr, name), true);
  }

  public Parameter GetItem(int n) {
    return new Parameter(MaxPlusPINVOKE.ParameterBlock_GetItem(swigCPtr, n), true);
  }

  public int __len__() {
    return MaxPlusPINVOKE.ParameterBlock___len__(swigCPtr);
  }

  public Parameter __getitem__(int n) {
    return new Parameter(MaxPlusPINVOKE.ParameterBlock___getitem__(swigCPtr, n), true);
  }

  public Parameter __getattr__(string name) {
    return new Parameter(MaxPlusPINVOKE.ParameterBlock___getattr__(swigCPtr, name), true);
  }

  public void __setattr__(string arg0, bool arg1) {
    // Only a bool value can be assigned through this entry point.
    MaxPlusPINVOKE.ParameterBlock___setattr__(swigCPtr, arg0, arg1);
  }

}
}
namespace Autodesk.Max.MaxPlus {
public class ParticleObject : GeomObject {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by ParticleObject_SWIGUpcast, while this class keeps
  /// the unconverted pointer, so the two levels may hold different addresses for one native object.
  /// </summary>
  internal ParticleObject(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ParticleObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ParticleObject obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParticleObject() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the inherited flag; it is set false here before base.Dispose runs, and
  /// base.Dispose is called on every path inside the lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ParticleObject(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static ParticleObject _CastFrom(InterfaceServer b) {
    // The wrapper is built before the pending-exception check, so when an exception is thrown the
    // already created ret is simply dropped.
    ParticleObject ret = new ParticleObject(MaxPlusPINVOKE.ParticleObject__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetObjectDisplayRequirement() {
    return MaxPlusPINVOKE.ParticleObject_GetObjectDisplayRequirement(swigCPtr);
  }

  public bool PrepareDisplay(SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext prepareDisplayContext) {
    // The context wrapper is passed as its raw handle; a null context becomes a zero handle
    // through getCPtr.
    bool ret = MaxPlusPINVOKE.ParticleObject_PrepareDisplay(swigCPtr, SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext.getCPtr(prepareDisplayContext));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool UpdatePerNodeItems(SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext updateDisplayContext, SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext nodeContext, SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer targetRenderItemContainer) {
    bool ret = MaxPlusPINVOKE.ParticleObject_UpdatePerNodeItems(swigCPtr, SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext.getCPtr(updateDisplayContext), SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext.getCPtr(nodeContext), SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer.getCPtr(targetRenderItemContainer));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool UpdatePerViewItems(SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext updateDisplayContext, SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext nodeContext, SWIGTYPE_p_MaxSDK__Graphics__UpdateViewContext viewContext, SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer targetRenderItemContainer) {
    bool ret = MaxPlusPINVOKE.ParticleObject_UpdatePerViewItems(swigCPtr, SWIGTYPE_p_MaxSDK__Graphics__UpdateDisplayContext.getCPtr(updateDisplayContext), SWIGTYPE_p_MaxSDK__Graphics__UpdateNodeContext.getCPtr(nodeContext), SWIGTYPE_p_MaxSDK__Graphics__UpdateViewContext.getCPtr(viewContext), SWIGTYPE_p_MaxSDK__Graphics__IRenderItemContainer.getCPtr(targetRenderItemContainer));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ApplyForceField(SWIGTYPE_p_ForceField ff) {
    MaxPlusPINVOKE.ParticleObject_ApplyForceField(swigCPtr, SWIGTYPE_p_ForceField.getCPtr(ff));
  }

  public int ApplyCollisionObject(SWIGTYPE_p_CollisionObject co) {
    // The native int result is returned unchanged, with no pending-exception check.
    return MaxPlusPINVOKE.ParticleObject_ApplyCollisionObject(swigCPtr, SWIGTYPE_p_CollisionObject.getCPtr(co));
  }

  public Point3 ParticlePosition(int t, int i) {
    // Unlike GetParticlePosition, this form also takes t, which is passed through unchanged to the
    // native call.
    return new Point3(MaxPlusPINVOKE.ParticleObject_ParticlePosition(swigCPtr, t, i), true);
  }

  public Point3 ParticleVelocity(int t, int i) {
    return new Point3(MaxPlusPINVOKE.ParticleObject_ParticleVelocity(swigCPtr, t, i), true);
  }

  public float ParticleSize(int t, int i) {
    return MaxPlusPINVOKE.ParticleObject_ParticleSize(swigCPtr, t, i);
  }

  public int ParticleCenter(int t, int i) {
    // Returned as a plain int, not as a Point3.
    return MaxPlusPINVOKE.ParticleObject_ParticleCenter(swigCPtr, t, i);
  }

  public int ParticleAge(int t, int i) {
    return MaxPlusPINVOKE.ParticleObject_ParticleAge(swigCPtr, t, i);
  }

  public int ParticleLife(int t, int i) {
    return MaxPlusPINVOKE.ParticleObject_ParticleLife(swigCPtr, t, i);
  }

  public int HasConstantTopology() {
    // Returned as int rather than bool, so callers compare against zero.
    return MaxPlusPINVOKE.ParticleObject_HasConstantTopology(swigCPtr);
  }

  public void Evaluate(INode node, int t) {
    // Evaluate has no result, so the pending check is the only way a native failure surfaces here.
    MaxPlusPINVOKE.ParticleObject_Evaluate(swigCPtr, INode.getCPtr(node), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetNumParticles() {
    return MaxPlusPINVOKE.ParticleObject_GetNumParticles(swigCPtr);
  }

  public int GetNumLiveParticles() {
    // Kept separate from GetNumParticles; the two counts come from different native calls and are
    // not assumed to be equal.
    return MaxPlusPINVOKE.ParticleObject_GetNumLiveParticles(swigCPtr);
  }

  public Point3 GetParticlePosition(int i) {
    return new Point3(MaxPlusPINVOKE.ParticleObject_GetParticlePosition(swigCPtr, i), true);
  }

  public Point3 GetParticleVelocity(int i) {
    return new Point3(MaxPlusPINVOKE.ParticleObject_GetParticleVelocity(swigCPtr, i), true);
  }

  public int GetParticleAge(int i) {
    return MaxPlusPINVOKE.ParticleObject_GetParticleAge(swigCPtr, i);
  }

  public int GetParticleLifespan(int i) {
    return MaxPlusPINVOKE.ParticleObject_GetParticleLifespan(swigCPtr, i);
  }

  public int GetParticleGroupTime(int i) {
    return MaxPlusPINVOKE.ParticleObject_GetParticleGroupTime(swigCPtr, i);
  }

  public float GetParticleSize(int i) {
    // This indexed overload and the parameterless GetParticleSize below go to different native
    // entry points (__SWIG_0 and __SWIG_1).
    return MaxPlusPINVOKE.ParticleObject_GetParticleSize__SWIG_0(swigCPtr, i);
  }

  public Point3 GetParticleXYZSize(int i) {
    return new Point3(MaxPlusPINVOKE.ParticleObject_GetParticleXYZSize(swigCPtr, i), true);
  }

  public Point3 GetParticleOrientation(int i) {
    return new Point3(MaxPlusPINVOKE.ParticleObject_GetParticleOrientation(swigCPtr, i), true);
  }

  public AngAxis GetParticleSpin(int i) {
    // The spin comes back as an owning AngAxis wrapper, while orientation above is a Point3.
    return new AngAxis(MaxPlusPINVOKE.ParticleObject_GetParticleSpin(swigCPtr, i), true);
  }

  public Matrix3 GetParticleTM(int i) {
    // Each call builds a new owning Matrix3, so repeated calls do not share one wrapper.
    return new Matrix3(MaxPlusPINVOKE.ParticleObject_GetParticleTM(swigCPtr, i), true);
  }

  public bool GetParticleSelected(int i) {
    return MaxPlusPINVOKE.ParticleObject_GetParticleSelected(swigCPtr, i);
  }

  public float GetParticleTension(int i) {
    return MaxPlusPINVOKE.ParticleObject_GetParticleTension(swigCPtr, i);
  }

  public float GetParticleSize() {
    // The parameterless overload takes no index and returns a single float for the whole object.
    return MaxPlusPINVOKE.ParticleObject_GetParticleSize__SWIG_1(swigCPtr);
  }

}
}
