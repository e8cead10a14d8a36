/*
 * Wraps a native parameter block so managed code can read and write its parameters through
 * MaxPlusPINVOKE entry points. Each instance holds a HandleRef to the native object and passes it
 * as the first argument of every member call, while the base ReferenceTarget is built from the
 * upcast pointer of that same object. Parameters are addressed either by a short id or by an int
 * index, and table-valued parameters take a further tabIndex. Calls that hand a wrapped object to
 * native code check the pending-exception slot afterward and rethrow; the rest return the native
 * result directly. Dispose deletes the native block only when this wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {
public class IParamBlock2 : ReferenceTarget {
  /// <summary>
  /// Pointer to the native block as its own type, kept apart from the upcast pointer given to the
  /// base class. Every member method passes it unchanged as the first native argument, and Dispose
  /// replaces it with a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer converted by IParamBlock2_SWIGUpcast, while this
  /// class keeps the unconverted pointer. cMemoryOwn decides whether Dispose deletes the native
  /// block. Being internal, instances come from this library itself, for example _CastFrom and the
  /// GetParamBlock2 overloads below, each of which passes true.
  /// </summary>
  internal IParamBlock2(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.IParamBlock2_SWIGUpcast(cPtr), cMemoryOwn) {
    // A HandleRef that names this object as its wrapper keeps the managed instance reachable until
    // any native call receiving the handle returns, so the finalizer cannot release the block
    // mid-call.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used wherever a block is passed as an argument, as in SetValue, Insert, Append and Assign. A
  /// null obj yields a HandleRef around IntPtr.Zero, so native code receives a null pointer instead
  /// of the call failing in managed code.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IParamBlock2 obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it goes
  /// through the same release path so an owned native block is still deleted.
  /// </summary>
  ~IParamBlock2() {
    Dispose();
  }

  /// <summary>
  /// Locks the instance so two Dispose calls, or one racing the finalizer thread, cannot both reach
  /// the native delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      // A zero handle means the block was already released or never attached, so a repeated call
      // skips straight to suppression and the base Dispose.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so even if this branch is reached
          // again delete_IParamBlock2 cannot run twice for the same owned pointer.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IParamBlock2(swigCPtr);
        }
        // The handle is zeroed whether or not the block was owned; a non-owning wrapper simply
        // forgets the pointer and leaves the native block alive for its real owner.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // With the handle cleared, finalization has nothing left to do. base.Dispose then runs
      // inside the same lock, after this class has already dropped its own pointer.
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  /// <summary>
  /// Asks native code to view the given InterfaceServer as a parameter block and wraps the result
  /// with ownership set to true. A null b is sent as a zero pointer via InterfaceServer.getCPtr.
  /// The pending-exception check comes after the wrapper is built, so a native error surfaces as a
  /// thrown exception rather than as a return value.
  /// </summary>
  public static IParamBlock2 _CastFrom(InterfaceServer b) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2__CastFrom(InterfaceServer.getCPtr(b));
    IParamBlock2 ret = new IParamBlock2(cPtr, true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVersion() {
    uint ret = MaxPlusPINVOKE.IParamBlock2_GetVersion(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native parameter count as is; the wrapper keeps no cached copy, so each call asks
  /// the native block again.
  /// </summary>
  public int NumParams() {
    int ret = MaxPlusPINVOKE.IParamBlock2_NumParams(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Copies the native wide string into a managed string with Marshal.PtrToStringUni, which returns
  /// null when the native pointer is zero. Unlike the per-parameter overloads further down, the
  /// result is a plain string and not a WStr wrapper.
  /// </summary>
  public string GetLocalName() {
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.IParamBlock2_GetLocalName__SWIG_0(swigCPtr));
    return ret;
  }

  /// <summary>
  /// Wraps the returned descriptor pointer in a ParamBlockDesc2 marked as owning it. No exception
  /// check follows, since no wrapped object is passed in.
  /// </summary>
  public ParamBlockDesc2 GetDesc() {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetDesc(swigCPtr);
    ParamBlockDesc2 ret = new ParamBlockDesc2(cPtr, true);
    return ret;
  }

  public void ReleaseDesc() {
    MaxPlusPINVOKE.IParamBlock2_ReleaseDesc(swigCPtr);
  }

  /// <summary>
  /// A null desc is sent as a zero pointer through ParamBlockDesc2.getCPtr; any exception the
  /// native side recorded during the call is rethrown here.
  /// </summary>
  public void SetDesc(ParamBlockDesc2 desc) {
    MaxPlusPINVOKE.IParamBlock2_SetDesc(swigCPtr, ParamBlockDesc2.getCPtr(desc));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public short ID() {
    short ret = MaxPlusPINVOKE.IParamBlock2_ID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Converts a short parameter id into an int position; IndextoID below does the reverse, which
  /// lets the ByID and ByIndex method families address the same parameter. An unknown id yields
  /// whatever native code returns, unchecked here.
  /// </summary>
  public int IDtoIndex(short id) {
    int ret = MaxPlusPINVOKE.IParamBlock2_IDtoIndex(swigCPtr, id);
    return ret;
  }

  public short IndextoID(int i) {
    short ret = MaxPlusPINVOKE.IParamBlock2_IndextoID(swigCPtr, i);
    return ret;
  }

  /// <summary>
  /// Always wraps the owner as a plain ReferenceMaker with ownership set, whatever its concrete
  /// native type, and wraps even a zero pointer rather than returning null.
  /// </summary>
  public ReferenceMaker GetOwner() {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetOwner(swigCPtr);
    ReferenceMaker ret = new ReferenceMaker(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Addresses the parameter by an int anim number, whereas GetParamControlType below takes a short
  /// parameter id; both return the native uint unchanged.
  /// </summary>
  public uint GetAnimParamControlType(int anim) {
    uint ret = MaxPlusPINVOKE.IParamBlock2_GetAnimParamControlType(swigCPtr, anim);
    return ret;
  }

  public uint GetParamControlType(short id) {
    uint ret = MaxPlusPINVOKE.IParamBlock2_GetParamControlType(swigCPtr, id);
    return ret;
  }

  /// <summary>
  /// The type comes back as an opaque SWIGTYPE_p_ParamType2 pointer wrapper, marked as owning the
  /// pointer, rather than as a managed enum value.
  /// </summary>
  public SWIGTYPE_p_ParamType2 GetParameterType(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetParameterType(swigCPtr, id);
    SWIGTYPE_p_ParamType2 ret = new SWIGTYPE_p_ParamType2(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Per-parameter names come back as WStr wrappers marked as owning their native string, unlike
  /// the block-level GetLocalName, which copies into a managed string. tabIndex picks one element
  /// of a table parameter.
  /// </summary>
  public WStr GetLocalName(short id, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetLocalName__SWIG_1(swigCPtr, id, tabIndex);
    WStr ret = new WStr(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Same lookup without tabIndex; it calls its own native entry point, so the element choice for
  /// the omitted argument is made natively, not here.
  /// </summary>
  public WStr GetLocalName(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetLocalName__SWIG_2(swigCPtr, id);
    WStr ret = new WStr(cPtr, true);
    return ret;
  }

  /// <summary>
  /// SetValue comes in pairs per value type: one with tabIndex for a single element of a table
  /// parameter, one without that calls a separate native entry point. The int t is forwarded
  /// untouched, and the int return is the native result, passed back without interpretation. The
  /// float, int and string forms skip the pending-exception check because no wrapped object crosses
  /// the boundary.
  /// </summary>
  public int SetValue(short id, int t, float v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_0(swigCPtr, id, t, v, tabIndex);
    return ret;
  }

  public int SetValue(short id, int t, float v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_1(swigCPtr, id, t, v);
    return ret;
  }

  /// <summary>
  /// C# overload resolution chooses by the static type of v, so SetValue(id, t, 1) lands here while
  /// SetValue(id, t, 1f) lands in the float overload above; the two reach different native setters.
  /// </summary>
  public int SetValue(short id, int t, int v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_2(swigCPtr, id, t, v, tabIndex);
    return ret;
  }

  public int SetValue(short id, int t, int v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_3(swigCPtr, id, t, v);
    return ret;
  }

  /// <summary>
  /// Object-valued overloads pass v through its type's getCPtr, so a null v reaches native code as
  /// a zero pointer; afterward any exception the native side left pending is rethrown before the
  /// result is returned.
  /// </summary>
  public int SetValue(short id, int t, Point3 v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_4(swigCPtr, id, t, Point3.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, Point3 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_5(swigCPtr, id, t, Point3.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, Point4 v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_6(swigCPtr, id, t, Point4.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, Point4 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_7(swigCPtr, id, t, Point4.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, Color v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_8(swigCPtr, id, t, Color.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, Color v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_9(swigCPtr, id, t, Color.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, AColor v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_10(swigCPtr, id, t, AColor.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, AColor v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_11(swigCPtr, id, t, AColor.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string goes directly to the MaxPlusPINVOKE entry point, so its marshalling follows that
  /// declaration; no exception check follows.
  /// </summary>
  public int SetValue(short id, int t, string v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_12(swigCPtr, id, t, v, tabIndex);
    return ret;
  }

  public int SetValue(short id, int t, string v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_13(swigCPtr, id, t, v);
    return ret;
  }

  /// <summary>
  /// Same pattern as the Point3 form: a null material becomes a zero pointer, then a pending native
  /// exception is rethrown.
  /// </summary>
  public int SetValue(short id, int t, Mtl v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_14(swigCPtr, id, t, Mtl.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, Mtl v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_15(swigCPtr, id, t, Mtl.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, Texmap v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_16(swigCPtr, id, t, Texmap.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, Texmap v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_17(swigCPtr, id, t, Texmap.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PBBitmap values are passed by handle like the other object types; a null v is sent as
  /// IntPtr.Zero.
  /// </summary>
  public int SetValue(short id, int t, PBBitmap v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_18(swigCPtr, id, t, PBBitmap.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, PBBitmap v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_19(swigCPtr, id, t, PBBitmap.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, INode v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_20(swigCPtr, id, t, INode.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, INode v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_21(swigCPtr, id, t, INode.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload resolution picks the most specific overload for the static type of v, so an argument
  /// declared as ReferenceTarget reaches this entry point even if another overload matches its
  /// runtime type.
  /// </summary>
  public int SetValue(short id, int t, ReferenceTarget v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_22(swigCPtr, id, t, ReferenceTarget.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, ReferenceTarget v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_23(swigCPtr, id, t, ReferenceTarget.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passing one block as a value of another uses this class's own getCPtr, which maps null to a
  /// zero pointer.
  /// </summary>
  public int SetValue(short id, int t, IParamBlock2 v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_24(swigCPtr, id, t, IParamBlock2.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, IParamBlock2 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_25(swigCPtr, id, t, IParamBlock2.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Matrix3 values cross by handle, and a pending native exception is rethrown before the int
  /// result is returned.
  /// </summary>
  public int SetValue(short id, int t, Matrix3 v, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_26(swigCPtr, id, t, Matrix3.getCPtr(v), tabIndex);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetValue(short id, int t, Matrix3 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_SetValue__SWIG_27(swigCPtr, id, t, Matrix3.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Getters come in three forms, (id, t, tabIndex), (id, t) and (id), each bound to its own native
  /// entry point, so defaults for omitted arguments are supplied natively. Object results are
  /// wrapped with ownership set to true, so each call yields a new wrapper marked as owning what
  /// native code returned.
  /// </summary>
  public Color GetColor(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetColor__SWIG_0(swigCPtr, id, t, tabIndex);
    Color ret = new Color(cPtr, true);
    return ret;
  }

  public Color GetColor(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetColor__SWIG_1(swigCPtr, id, t);
    Color ret = new Color(cPtr, true);
    return ret;
  }

  public Color GetColor(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetColor__SWIG_2(swigCPtr, id);
    Color ret = new Color(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Same three-form pattern as GetColor, producing an AColor wrapper marked as owning its native
  /// value.
  /// </summary>
  public AColor GetAColor(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetAColor__SWIG_0(swigCPtr, id, t, tabIndex);
    AColor ret = new AColor(cPtr, true);
    return ret;
  }

  public AColor GetAColor(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetAColor__SWIG_1(swigCPtr, id, t);
    AColor ret = new AColor(cPtr, true);
    return ret;
  }

  public AColor GetAColor(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetAColor__SWIG_2(swigCPtr, id);
    AColor ret = new AColor(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Each call returns a fresh Point3 wrapper; two calls for the same parameter give two distinct
  /// managed objects.
  /// </summary>
  public Point3 GetPoint3(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetPoint3__SWIG_0(swigCPtr, id, t, tabIndex);
    Point3 ret = new Point3(cPtr, true);
    return ret;
  }

  public Point3 GetPoint3(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetPoint3__SWIG_1(swigCPtr, id, t);
    Point3 ret = new Point3(cPtr, true);
    return ret;
  }

  public Point3 GetPoint3(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetPoint3__SWIG_2(swigCPtr, id);
    Point3 ret = new Point3(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Point4 results follow the same ownership rule as the other object getters.
  /// </summary>
  public Point4 GetPoint4(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetPoint4__SWIG_0(swigCPtr, id, t, tabIndex);
    Point4 ret = new Point4(cPtr, true);
    return ret;
  }

  public Point4 GetPoint4(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetPoint4__SWIG_1(swigCPtr, id, t);
    Point4 ret = new Point4(cPtr, true);
    return ret;
  }

  public Point4 GetPoint4(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetPoint4__SWIG_2(swigCPtr, id);
    Point4 ret = new Point4(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Scalar getters return the native value directly, with no wrapping and no pending-exception
  /// check.
  /// </summary>
  public int GetInt(short id, int t, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetInt__SWIG_0(swigCPtr, id, t, tabIndex);
    return ret;
  }

  public int GetInt(short id, int t) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetInt__SWIG_1(swigCPtr, id, t);
    return ret;
  }

  public int GetInt(short id) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetInt__SWIG_2(swigCPtr, id);
    return ret;
  }

  /// <summary>
  /// The float comes back by value; no managed state is touched.
  /// </summary>
  public float GetFloat(short id, int t, int tabIndex) {
    float ret = MaxPlusPINVOKE.IParamBlock2_GetFloat__SWIG_0(swigCPtr, id, t, tabIndex);
    return ret;
  }

  public float GetFloat(short id, int t) {
    float ret = MaxPlusPINVOKE.IParamBlock2_GetFloat__SWIG_1(swigCPtr, id, t);
    return ret;
  }

  public float GetFloat(short id) {
    float ret = MaxPlusPINVOKE.IParamBlock2_GetFloat__SWIG_2(swigCPtr, id);
    return ret;
  }

  /// <summary>
  /// Returns an int, the same type as the t argument accepted throughout this class.
  /// </summary>
  public int GetTimeValue(short id, int t, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetTimeValue__SWIG_0(swigCPtr, id, t, tabIndex);
    return ret;
  }

  public int GetTimeValue(short id, int t) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetTimeValue__SWIG_1(swigCPtr, id, t);
    return ret;
  }

  public int GetTimeValue(short id) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetTimeValue__SWIG_2(swigCPtr, id);
    return ret;
  }

  /// <summary>
  /// Copied with PtrToStringUni, so a zero native pointer becomes null rather than an empty string,
  /// and the managed copy does not depend on the native buffer afterward.
  /// </summary>
  public string GetStr(short id, int t, int tabIndex) {
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.IParamBlock2_GetStr__SWIG_0(swigCPtr, id, t, tabIndex));
    return ret;
  }

  public string GetStr(short id, int t) {
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.IParamBlock2_GetStr__SWIG_1(swigCPtr, id, t));
    return ret;
  }

  public string GetStr(short id) {
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.IParamBlock2_GetStr__SWIG_2(swigCPtr, id));
    return ret;
  }

  /// <summary>
  /// The wrapper is created even when native code returns a zero pointer, so a missing material
  /// shows up as a non-null Mtl around IntPtr.Zero, not as null.
  /// </summary>
  public Mtl GetMtl(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetMtl__SWIG_0(swigCPtr, id, t, tabIndex);
    Mtl ret = new Mtl(cPtr, true);
    return ret;
  }

  public Mtl GetMtl(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetMtl__SWIG_1(swigCPtr, id, t);
    Mtl ret = new Mtl(cPtr, true);
    return ret;
  }

  public Mtl GetMtl(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetMtl__SWIG_2(swigCPtr, id);
    Mtl ret = new Mtl(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Same as GetMtl: the result is never null in managed code, even for a zero native pointer.
  /// </summary>
  public Texmap GetTexmap(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetTexmap__SWIG_0(swigCPtr, id, t, tabIndex);
    Texmap ret = new Texmap(cPtr, true);
    return ret;
  }

  public Texmap GetTexmap(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetTexmap__SWIG_1(swigCPtr, id, t);
    Texmap ret = new Texmap(cPtr, true);
    return ret;
  }

  public Texmap GetTexmap(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetTexmap__SWIG_2(swigCPtr, id);
    Texmap ret = new Texmap(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Wraps the native bitmap pointer in a PBBitmap marked as owning it.
  /// </summary>
  public PBBitmap GetBitmap(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetBitmap__SWIG_0(swigCPtr, id, t, tabIndex);
    PBBitmap ret = new PBBitmap(cPtr, true);
    return ret;
  }

  public PBBitmap GetBitmap(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetBitmap__SWIG_1(swigCPtr, id, t);
    PBBitmap ret = new PBBitmap(cPtr, true);
    return ret;
  }

  public PBBitmap GetBitmap(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetBitmap__SWIG_2(swigCPtr, id);
    PBBitmap ret = new PBBitmap(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The INode wrapper is marked as owning the node pointer returned by native code.
  /// </summary>
  public INode GetINode(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetINode__SWIG_0(swigCPtr, id, t, tabIndex);
    INode ret = new INode(cPtr, true);
    return ret;
  }

  public INode GetINode(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetINode__SWIG_1(swigCPtr, id, t);
    INode ret = new INode(cPtr, true);
    return ret;
  }

  public INode GetINode(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetINode__SWIG_2(swigCPtr, id);
    INode ret = new INode(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Always yields a plain ReferenceTarget wrapper, whatever the concrete native type of the stored
  /// object.
  /// </summary>
  public ReferenceTarget GetReferenceTarget(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetReferenceTarget__SWIG_0(swigCPtr, id, t, tabIndex);
    ReferenceTarget ret = new ReferenceTarget(cPtr, true);
    return ret;
  }

  public ReferenceTarget GetReferenceTarget(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetReferenceTarget__SWIG_1(swigCPtr, id, t);
    ReferenceTarget ret = new ReferenceTarget(cPtr, true);
    return ret;
  }

  public ReferenceTarget GetReferenceTarget(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetReferenceTarget__SWIG_2(swigCPtr, id);
    ReferenceTarget ret = new ReferenceTarget(cPtr, true);
    return ret;
  }

  /// <summary>
  /// A nested block comes back as a new IParamBlock2 marked as owning its pointer, so disposing it
  /// runs delete_IParamBlock2 on that pointer through the Dispose above.
  /// </summary>
  public IParamBlock2 GetParamBlock2(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetParamBlock2__SWIG_0(swigCPtr, id, t, tabIndex);
    IParamBlock2 ret = new IParamBlock2(cPtr, true);
    return ret;
  }

  public IParamBlock2 GetParamBlock2(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetParamBlock2__SWIG_1(swigCPtr, id, t);
    IParamBlock2 ret = new IParamBlock2(cPtr, true);
    return ret;
  }

  public IParamBlock2 GetParamBlock2(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetParamBlock2__SWIG_2(swigCPtr, id);
    IParamBlock2 ret = new IParamBlock2(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Matrix3 results are wrapped the same way as the other object getters.
  /// </summary>
  public Matrix3 GetMatrix3(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetMatrix3__SWIG_0(swigCPtr, id, t, tabIndex);
    Matrix3 ret = new Matrix3(cPtr, true);
    return ret;
  }

  public Matrix3 GetMatrix3(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetMatrix3__SWIG_1(swigCPtr, id, t);
    Matrix3 ret = new Matrix3(cPtr, true);
    return ret;
  }

  public Matrix3 GetMatrix3(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetMatrix3__SWIG_2(swigCPtr, id);
    Matrix3 ret = new Matrix3(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Asset results are wrapped with ownership set to true, like every other object getter here.
  /// </summary>
  public Asset GetAsset(short id, int t, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetAsset__SWIG_0(swigCPtr, id, t, tabIndex);
    Asset ret = new Asset(cPtr, true);
    return ret;
  }

  public Asset GetAsset(short id, int t) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetAsset__SWIG_1(swigCPtr, id, t);
    Asset ret = new Asset(cPtr, true);
    return ret;
  }

  public Asset GetAsset(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetAsset__SWIG_2(swigCPtr, id);
    Asset ret = new Asset(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Count, ZeroCount, SetCount, Delete, Resize and Shrink work on the length of the table
  /// parameter named by id. Each forwards its arguments unchanged, so no range check on start, num
  /// or n happens in this wrapper.
  /// </summary>
  public int Count(short id) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Count(swigCPtr, id);
    return ret;
  }

  public void ZeroCount(short id) {
    MaxPlusPINVOKE.IParamBlock2_ZeroCount(swigCPtr, id);
  }

  public void SetCount(short id, int n) {
    MaxPlusPINVOKE.IParamBlock2_SetCount(swigCPtr, id, n);
  }

  /// <summary>
  /// start and num are passed as given; the int result is the native return value.
  /// </summary>
  public int Delete(short id, int start, int num) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Delete(swigCPtr, id, start, num);
    return ret;
  }

  public int Resize(short id, int num) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Resize(swigCPtr, id, num);
    return ret;
  }

  public void Shrink(short id) {
    MaxPlusPINVOKE.IParamBlock2_Shrink(swigCPtr, id);
  }

  /// <summary>
  /// Insert places v at position at of the table parameter id and, like SetValue, splits into plain
  /// overloads without an exception check and object overloads that rethrow a pending native
  /// exception. None of them takes a t argument.
  /// </summary>
  public int Insert(short id, int at, float v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_0(swigCPtr, id, at, v);
    return ret;
  }

  public int Insert(short id, int at, int v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_1(swigCPtr, id, at, v);
    return ret;
  }

  public int Insert(short id, int at, Point3 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_2(swigCPtr, id, at, Point3.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Insert(short id, int at, Point4 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_3(swigCPtr, id, at, Point4.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Insert(short id, int at, Color v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_4(swigCPtr, id, at, Color.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Insert(short id, int at, AColor v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_5(swigCPtr, id, at, AColor.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string is handed straight to the native entry point; no pending-exception check follows.
  /// </summary>
  public int Insert(short id, int at, string v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_6(swigCPtr, id, at, v);
    return ret;
  }

  public int Insert(short id, int at, Mtl v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_7(swigCPtr, id, at, Mtl.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Insert(short id, int at, Texmap v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_8(swigCPtr, id, at, Texmap.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Insert(short id, int at, PBBitmap v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_9(swigCPtr, id, at, PBBitmap.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Insert(short id, int at, INode v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_10(swigCPtr, id, at, INode.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Insert(short id, int at, ReferenceTarget v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_11(swigCPtr, id, at, ReferenceTarget.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserting a block as an element passes its handle, or a zero pointer for null.
  /// </summary>
  public int Insert(short id, int at, IParamBlock2 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_12(swigCPtr, id, at, IParamBlock2.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Insert(short id, int at, Matrix3 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Insert__SWIG_13(swigCPtr, id, at, Matrix3.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Append offers the same value types as Insert but no position argument; the int returned is the
  /// native result.
  /// </summary>
  public int Append(short id, float v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_0(swigCPtr, id, v);
    return ret;
  }

  public int Append(short id, int v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_1(swigCPtr, id, v);
    return ret;
  }

  public int Append(short id, Point3 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_2(swigCPtr, id, Point3.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Append(short id, Point4 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_3(swigCPtr, id, Point4.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Append(short id, Color v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_4(swigCPtr, id, Color.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Append(short id, AColor v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_5(swigCPtr, id, AColor.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with Insert, the string form skips the pending-exception check.
  /// </summary>
  public int Append(short id, string v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_6(swigCPtr, id, v);
    return ret;
  }

  public int Append(short id, Mtl v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_7(swigCPtr, id, Mtl.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Append(short id, Texmap v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_8(swigCPtr, id, Texmap.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Append(short id, PBBitmap v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_9(swigCPtr, id, PBBitmap.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Append(short id, INode v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_10(swigCPtr, id, INode.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Append(short id, ReferenceTarget v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_11(swigCPtr, id, ReferenceTarget.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Append(short id, IParamBlock2 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_12(swigCPtr, id, IParamBlock2.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Append(short id, Matrix3 v) {
    int ret = MaxPlusPINVOKE.IParamBlock2_Append__SWIG_13(swigCPtr, id, Matrix3.getCPtr(v));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ByIndex forms take an int index i and the ByID forms a short id; IDtoIndex and IndextoID
  /// convert between them. The overload without tabIndex calls a separate native entry point.
  /// </summary>
  public int KeyFrameAtTimeByIndex(int i, int t, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_KeyFrameAtTimeByIndex__SWIG_0(swigCPtr, i, t, tabIndex);
    return ret;
  }

  public int KeyFrameAtTimeByIndex(int i, int t) {
    int ret = MaxPlusPINVOKE.IParamBlock2_KeyFrameAtTimeByIndex__SWIG_1(swigCPtr, i, t);
    return ret;
  }

  /// <summary>
  /// Addresses the parameter by short id rather than index; otherwise mirrors
  /// KeyFrameAtTimeByIndex.
  /// </summary>
  public int KeyFrameAtTimeByID(short id, int t, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_KeyFrameAtTimeByID__SWIG_0(swigCPtr, id, t, tabIndex);
    return ret;
  }

  public int KeyFrameAtTimeByID(short id, int t) {
    int ret = MaxPlusPINVOKE.IParamBlock2_KeyFrameAtTimeByID__SWIG_1(swigCPtr, id, t);
    return ret;
  }

  /// <summary>
  /// Exists only in an index form and always needs tabIndex.
  /// </summary>
  public void RemoveControllerByIndex(int i, int tabIndex) {
    MaxPlusPINVOKE.IParamBlock2_RemoveControllerByIndex(swigCPtr, i, tabIndex);
  }

  /// <summary>
  /// Returns a Control wrapper marked as owning the native pointer, created even when native code
  /// returns zero.
  /// </summary>
  public Control GetControllerByID(short id, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetControllerByID__SWIG_0(swigCPtr, id, tabIndex);
    Control ret = new Control(cPtr, true);
    return ret;
  }

  public Control GetControllerByID(short id) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetControllerByID__SWIG_1(swigCPtr, id);
    Control ret = new Control(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Index-based counterpart of GetControllerByID with the same wrapping rule.
  /// </summary>
  public Control GetControllerByIndex(int i, int tabIndex) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetControllerByIndex__SWIG_0(swigCPtr, i, tabIndex);
    Control ret = new Control(cPtr, true);
    return ret;
  }

  public Control GetControllerByIndex(int i) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetControllerByIndex__SWIG_1(swigCPtr, i);
    Control ret = new Control(cPtr, true);
    return ret;
  }

  /// <summary>
  /// preserveFrame0Value is passed as an int, not a bool; the three-argument overload leaves it to
  /// the native default. A null c goes across as a zero pointer, and any pending native exception
  /// is then rethrown.
  /// </summary>
  public void SetControllerByIndex(int i, int tabIndex, Control c, int preserveFrame0Value) {
    MaxPlusPINVOKE.IParamBlock2_SetControllerByIndex__SWIG_0(swigCPtr, i, tabIndex, Control.getCPtr(c), preserveFrame0Value);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetControllerByIndex(int i, int tabIndex, Control c) {
    MaxPlusPINVOKE.IParamBlock2_SetControllerByIndex__SWIG_1(swigCPtr, i, tabIndex, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as SetControllerByIndex but addresses the parameter by short id.
  /// </summary>
  public void SetControllerByID(short id, int tabIndex, Control c, int preserveFrame0Value) {
    MaxPlusPINVOKE.IParamBlock2_SetControllerByID__SWIG_0(swigCPtr, id, tabIndex, Control.getCPtr(c), preserveFrame0Value);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetControllerByID(short id, int tabIndex, Control c) {
    MaxPlusPINVOKE.IParamBlock2_SetControllerByID__SWIG_1(swigCPtr, id, tabIndex, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each controller is named by an index and tabIndex pair; only ints cross the boundary, so no
  /// exception check follows.
  /// </summary>
  public void SwapControllers(int i1, int tabIndex1, int i2, int tabIndex2) {
    MaxPlusPINVOKE.IParamBlock2_SwapControllers(swigCPtr, i1, tabIndex1, i2, tabIndex2);
  }

  /// <summary>
  /// Maps a parameter index, optionally with tabIndex, to an int from native code;
  /// GetControllerRefNum below does the same lookup for its controller.
  /// </summary>
  public int GetRefNum(int i, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetRefNum__SWIG_0(swigCPtr, i, tabIndex);
    return ret;
  }

  public int GetRefNum(int i) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetRefNum__SWIG_1(swigCPtr, i);
    return ret;
  }

  public int GetControllerRefNum(int i, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetControllerRefNum__SWIG_0(swigCPtr, i, tabIndex);
    return ret;
  }

  public int GetControllerRefNum(int i) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetControllerRefNum__SWIG_1(swigCPtr, i);
    return ret;
  }

  /// <summary>
  /// Maps a short id, optionally with tabIndex, to an anim number; AnimNumToParamNum goes the other
  /// way.
  /// </summary>
  public int GetAnimNum(short id, int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetAnimNum__SWIG_0(swigCPtr, id, tabIndex);
    return ret;
  }

  public int GetAnimNum(short id) {
    int ret = MaxPlusPINVOKE.IParamBlock2_GetAnimNum__SWIG_1(swigCPtr, id);
    return ret;
  }

  /// <summary>
  /// tabIndex is passed as a pointer to an int rather than by value, so native code can store an
  /// element index there for the caller to read back. A null tabIndex becomes a zero pointer.
  /// </summary>
  public int AnimNumToParamNum(int animNum, SWIGTYPE_p_int tabIndex) {
    int ret = MaxPlusPINVOKE.IParamBlock2_AnimNumToParamNum(swigCPtr, animNum, SWIGTYPE_p_int.getCPtr(tabIndex));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The dimension is wrapped as a ParamDimension marked as owning the returned pointer.
  /// </summary>
  public ParamDimension GetParamDimension(int subAnim) {
    global::System.IntPtr cPtr = MaxPlusPINVOKE.IParamBlock2_GetParamDimension(swigCPtr, subAnim);
    ParamDimension ret = new ParamDimension(cPtr, true);
    return ret;
  }

  /// <summary>
  /// paramNum and tabIndex address the element; the float f is forwarded unchanged.
  /// </summary>
  public void RescaleParam(int paramNum, int tabIndex, float f) {
    MaxPlusPINVOKE.IParamBlock2_RescaleParam(swigCPtr, paramNum, tabIndex, f);
  }

  /// <summary>
  /// The overload without tabIndex calls its own native entry point; ClearSubAnimMap takes no
  /// arguments at all.
  /// </summary>
  public void SetSubAnimNum(short id, int subAnimNum, int tabIndex) {
    MaxPlusPINVOKE.IParamBlock2_SetSubAnimNum__SWIG_0(swigCPtr, id, subAnimNum, tabIndex);
  }

  public void SetSubAnimNum(short id, int subAnimNum) {
    MaxPlusPINVOKE.IParamBlock2_SetSubAnimNum__SWIG_1(swigCPtr, id, subAnimNum);
  }

  public void ClearSubAnimMap() {
    MaxPlusPINVOKE.IParamBlock2_ClearSubAnimMap(swigCPtr);
  }

  /// <summary>
  /// The target parameter is named by id on this block and the source by src_id on src. A null src
  /// becomes a zero pointer, and a pending native exception is rethrown.
  /// </summary>
  public void Assign(short id, IParamBlock2 src, short src_id) {
    MaxPlusPINVOKE.IParamBlock2_Assign(swigCPtr, id, IParamBlock2.getCPtr(src), src_id);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both arguments cross as pointers: arg0 through ReferenceTarget.getCPtr and tabIndex as a
  /// pointer to an int that native code can fill. The short result is returned after the
  /// pending-exception check.
  /// </summary>
  public short FindRefParam(ReferenceTarget arg0, SWIGTYPE_p_int tabIndex) {
    short ret = MaxPlusPINVOKE.IParamBlock2_FindRefParam(swigCPtr, ReferenceTarget.getCPtr(arg0), SWIGTYPE_p_int.getCPtr(tabIndex));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// updateUI and callSetHandlers are int flags, not bools. The shorter overloads call separate
  /// native entry points, so values for omitted flags are chosen natively.
  /// </summary>
  public void ResetAll(int updateUI, int callSetHandlers) {
    MaxPlusPINVOKE.IParamBlock2_ResetAll__SWIG_0(swigCPtr, updateUI, callSetHandlers);
  }

  public void ResetAll(int updateUI) {
    MaxPlusPINVOKE.IParamBlock2_ResetAll__SWIG_1(swigCPtr, updateUI);
  }

  public void ResetAll() {
    MaxPlusPINVOKE.IParamBlock2_ResetAll__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// Four overloads drop trailing arguments one at a time, from (id, tabIndex, updateUI,
  /// callSetHandlers) down to (id), each with its own native entry point.
  /// </summary>
  public void Reset(short id, int tabIndex, int updateUI, int callSetHandlers) {
    MaxPlusPINVOKE.IParamBlock2_Reset__SWIG_0(swigCPtr, id, tabIndex, updateUI, callSetHandlers);
  }

  public void Reset(short id, int tabIndex, int updateUI) {
    MaxPlusPINVOKE.IParamBlock2_Reset__SWIG_1(swigCPtr, id, tabIndex, updateUI);
  }

  public void Reset(short id, int tabIndex) {
    MaxPlusPINVOKE.IParamBlock2_Reset__SWIG_2(swigCPtr, id, tabIndex);
  }

  /// <summary>
  /// With only id given, the choice of element and both flags rests entirely with the native entry
  /// point.
  /// </summary>
  public void Reset(short id) {
    MaxPlusPINVOKE.IParamBlock2_Reset__SWIG_3(swigCPtr, id);
  }

}
}
