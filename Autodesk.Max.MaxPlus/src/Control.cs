/*
 * Wraps a native controller object so managed code can read and write its animated values, reach
 * its sub-controllers and edit its ease and multiplier curves. Each method passes swigCPtr, along
 * with the native pointers of any wrapper arguments taken through their getCPtr helpers, to a
 * matching MaxPlusPINVOKE entry point and returns the result. Native objects that come back are
 * wrapped in new managed objects flagged as owners. In this class, every method that takes a
 * wrapper argument checks SWIGPendingException afterward and rethrows any error the native call
 * queued; methods taking only primitives or nothing skip that check.
 */
namespace Autodesk.Max.MaxPlus {

/// <summary>
/// Derives from ReferenceTarget but keeps its own handle next to the upcast one the base class
/// holds, so Control calls get the pointer typed for Control while base calls use the base view.
/// </summary>
public class Control : ReferenceTarget {
  /// <summary>
  /// Raw native pointer for this controller; it goes to IntPtr.Zero once Dispose has run, and
  /// getCPtr also yields a zero handle for a null wrapper.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives Control_SWIGUpcast(cPtr), the pointer converted to the base
  /// type's view, while swigCPtr keeps the unconverted cPtr. Building the HandleRef with this keeps
  /// the wrapper reachable for as long as a native call is using the handle.
  /// </summary>
  internal Control(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Control_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a possibly null wrapper into a handle for native calls. Null gives a zero handle, so a
  /// null argument such as Copy(null) or SetPositionController(null) reaches the native side as a
  /// null pointer rather than throwing here.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Control obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path, so an owning wrapper that was never disposed still
  /// frees its native controller when it is collected.
  /// </summary>
  ~Control() {
    Dispose();
  }

  /// <summary>
  /// Tears down under a lock on this wrapper, so a finalizer and an explicit call cannot run the
  /// delete at the same time. It can safely run more than once: after the first call the handle is
  /// zero and the ownership flag is false, so later calls skip the native delete and only go on to
  /// the base class.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Only a wrapper created with cMemoryOwn true, such as every Control returned by this
        // class's getters, deletes the native object. Non-owning wrappers just drop their pointer.
        if (swigCMemOwn) {
          // The flag is cleared before delete_Control runs, so a re-entrant or repeated Dispose
          // cannot free the same native object twice.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Control(swigCPtr);
        }
        // Zeroing the handle here makes later method calls pass a null pointer instead of a freed
        // one, and makes the outer check false on any later Dispose.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Once the native side has been handled, finalization is no longer needed; this also stops
      // an explicit Dispose from being followed by a second pass from the finalizer.
      global::System.GC.SuppressFinalize(this);
      // The base release runs last, still inside the lock, so the base class drops its upcast
      // handle only after this class has deleted the object.
      base.Dispose();
    }
  }

  /// <summary>
  /// Hides the base class's _CastFrom through new, so calling it on Control gives a Control. The
  /// native cast result is wrapped with ownership true. A failed cast shows up through the
  /// pending-exception check or through whatever pointer the native side returns, since no null
  /// check happens here.
  /// </summary>
  new public static Control _CastFrom(InterfaceServer b) {
    Control ret = new Control(MaxPlusPINVOKE.Control__CastFrom(InterfaceServer.getCPtr(b)), true);
    // The wrapper has already been built when this check runs, so an exception here leaves that
    // new wrapper to the finalizer.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes other through getCPtr, so a null argument arrives natively as a zero pointer. Any error
  /// the native side queues is rethrown after the call.
  /// </summary>
  public void Copy(Control other) {
    MaxPlusPINVOKE.Control_Copy(swigCPtr, Control.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overload without a time argument calls a separate entry point (suffix _SWIG_1) from the
  /// one taking t (suffix _SWIG_0); no pending-exception check follows either one.
  /// </summary>
  public void CommitValue() {
    MaxPlusPINVOKE.Control_CommitValue__SWIG_1(swigCPtr);
  }

  public void CommitValue(int t) {
    MaxPlusPINVOKE.Control_CommitValue__SWIG_0(swigCPtr, t);
  }

  /// <summary>
  /// Mirrors CommitValue: one entry point with a time argument and one without, and neither is
  /// checked for pending exceptions.
  /// </summary>
  public void RestoreValue() {
    MaxPlusPINVOKE.Control_RestoreValue__SWIG_1(swigCPtr);
  }

  public void RestoreValue(int t) {
    MaxPlusPINVOKE.Control_RestoreValue__SWIG_0(swigCPtr, t);
  }

  /// <summary>
  /// Every call creates a new owning INode wrapper, so two calls give two separate managed objects,
  /// and each should be disposed on its own.
  /// </summary>
  public INode GetTarget() {
    return new INode(MaxPlusPINVOKE.Control_GetTarget(swigCPtr), true);
  }

  /// <summary>
  /// The result comes back as the opaque SWIGTYPE_p_RefResult wrapper, also owning. Callers cannot
  /// read it as a plain value from this class.
  /// </summary>
  public SWIGTYPE_p_RefResult SetTarget(INode targ) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.Control_SetTarget(swigCPtr, INode.getCPtr(targ)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position, rotation and scale getters each return a new owning Control on every call. Disposing
  /// one wrapper deletes only through its own handle and does not affect other wrappers taken from
  /// the same sub-controller.
  /// </summary>
  public Control GetPositionController() {
    return new Control(MaxPlusPINVOKE.Control_GetPositionController(swigCPtr), true);
  }

  public Control GetRotationController() {
    return new Control(MaxPlusPINVOKE.Control_GetRotationController(swigCPtr), true);
  }

  public Control GetScaleController() {
    return new Control(MaxPlusPINVOKE.Control_GetScaleController(swigCPtr), true);
  }

  /// <summary>
  /// Returns the native bool unchanged. A null c is passed as a zero pointer through getCPtr, and
  /// any queued native error is rethrown before the bool is returned.
  /// </summary>
  public bool SetPositionController(Control c) {
    bool ret = MaxPlusPINVOKE.Control_SetPositionController(swigCPtr, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetRotationController(Control c) {
    bool ret = MaxPlusPINVOKE.Control_SetRotationController(swigCPtr, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetScaleController(Control c) {
    bool ret = MaxPlusPINVOKE.Control_SetScaleController(swigCPtr, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The X, Y, Z and W getters follow the same pattern as the position getter: a new owning Control
  /// for each call and no pending-exception check.
  /// </summary>
  public Control GetXController() {
    return new Control(MaxPlusPINVOKE.Control_GetXController(swigCPtr), true);
  }

  public Control GetYController() {
    return new Control(MaxPlusPINVOKE.Control_GetYController(swigCPtr), true);
  }

  public Control GetZController() {
    return new Control(MaxPlusPINVOKE.Control_GetZController(swigCPtr), true);
  }

  public Control GetWController() {
    return new Control(MaxPlusPINVOKE.Control_GetWController(swigCPtr), true);
  }

  /// <summary>
  /// Roll has both a getter and a setter here, like position, rotation and scale, while X, Y, Z and
  /// W have getters only.
  /// </summary>
  public Control GetRollController() {
    return new Control(MaxPlusPINVOKE.Control_GetRollController(swigCPtr), true);
  }

  public bool SetRollController(Control c) {
    bool ret = MaxPlusPINVOKE.Control_SetRollController(swigCPtr, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flags come back as a raw uint; this class defines no named bits for them.
  /// </summary>
  public uint GetInheritanceFlags() {
    uint ret = MaxPlusPINVOKE.Control_GetInheritanceFlags(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both f and keepPos go straight to the native call. The bool result is the only report of
  /// failure, since no pending-exception check follows.
  /// </summary>
  public bool SetInheritanceFlags(uint f, bool keepPos) {
    bool ret = MaxPlusPINVOKE.Control_SetInheritanceFlags(swigCPtr, f, keepPos);
    return ret;
  }

  /// <summary>
  /// IsLeaf, IsKeyable and IsReplaceable are plain native queries with no arguments and no
  /// exception check.
  /// </summary>
  public bool IsLeaf() {
    bool ret = MaxPlusPINVOKE.Control_IsLeaf(swigCPtr);
    return ret;
  }

  public bool IsKeyable() {
    bool ret = MaxPlusPINVOKE.Control_IsKeyable(swigCPtr);
    return ret;
  }

  public bool IsReplaceable() {
    bool ret = MaxPlusPINVOKE.Control_IsReplaceable(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The four-argument form passes the time t; the three-argument form calls a different entry
  /// point (_SWIG_1) without it. All three matrices go as native pointers, and a null one becomes a
  /// zero pointer.
  /// </summary>
  public bool ChangeParents(Matrix3 oldP, Matrix3 newP, Matrix3 tm, int t) {
    bool ret = MaxPlusPINVOKE.Control_ChangeParents__SWIG_0(swigCPtr, Matrix3.getCPtr(oldP), Matrix3.getCPtr(newP), Matrix3.getCPtr(tm), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ChangeParents(Matrix3 oldP, Matrix3 newP, Matrix3 tm) {
    bool ret = MaxPlusPINVOKE.Control_ChangeParents__SWIG_1(swigCPtr, Matrix3.getCPtr(oldP), Matrix3.getCPtr(newP), Matrix3.getCPtr(tm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Is...Controller queries each ask the native side about one value type. Use them to choose
  /// which Get/Set...Value pair fits this controller; this class does not stop a mismatched call.
  /// </summary>
  public bool IsColorController() {
    bool ret = MaxPlusPINVOKE.Control_IsColorController(swigCPtr);
    return ret;
  }

  public bool IsFloatController() {
    bool ret = MaxPlusPINVOKE.Control_IsFloatController(swigCPtr);
    return ret;
  }

  public bool IsPoint3Controller() {
    bool ret = MaxPlusPINVOKE.Control_IsPoint3Controller(swigCPtr);
    return ret;
  }

  public bool IsQuatController() {
    bool ret = MaxPlusPINVOKE.Control_IsQuatController(swigCPtr);
    return ret;
  }

  public bool IsMatrixController() {
    bool ret = MaxPlusPINVOKE.Control_IsMatrixController(swigCPtr);
    return ret;
  }

  public bool IsScaleController() {
    bool ret = MaxPlusPINVOKE.Control_IsScaleController(swigCPtr);
    return ret;
  }

  public bool IsPoint2Controller() {
    bool ret = MaxPlusPINVOKE.Control_IsPoint2Controller(swigCPtr);
    return ret;
  }

  public bool IsPoint4Controller() {
    bool ret = MaxPlusPINVOKE.Control_IsPoint4Controller(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A float comes back by value. The other typed getters below wrap a returned native pointer in a
  /// new owning object instead.
  /// </summary>
  public float GetFloatValue() {
    float ret = MaxPlusPINVOKE.Control_GetFloatValue__SWIG_1(swigCPtr);
    return ret;
  }

  public float GetFloatValue(int t) {
    float ret = MaxPlusPINVOKE.Control_GetFloatValue__SWIG_0(swigCPtr, t);
    return ret;
  }

  /// <summary>
  /// Each value getter has a timeless overload bound to the _SWIG_1 entry point and a timed
  /// overload bound to _SWIG_0. Every call allocates a new owning Point2.
  /// </summary>
  public Point2 GetPoint2Value() {
    Point2 ret = new Point2(MaxPlusPINVOKE.Control_GetPoint2Value__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Point2 GetPoint2Value(int t) {
    Point2 ret = new Point2(MaxPlusPINVOKE.Control_GetPoint2Value__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  /// <summary>
  /// Returns a new owning Point3 on each call; otherwise it follows the same overload split as
  /// GetPoint2Value.
  /// </summary>
  public Point3 GetPoint3Value() {
    Point3 ret = new Point3(MaxPlusPINVOKE.Control_GetPoint3Value__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Point3 GetPoint3Value(int t) {
    Point3 ret = new Point3(MaxPlusPINVOKE.Control_GetPoint3Value__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public Point4 GetPoint4Value() {
    Point4 ret = new Point4(MaxPlusPINVOKE.Control_GetPoint4Value__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Point4 GetPoint4Value(int t) {
    Point4 ret = new Point4(MaxPlusPINVOKE.Control_GetPoint4Value__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  /// <summary>
  /// Same pattern for quaternions: a new owning Quat per call, timed and timeless entry points.
  /// </summary>
  public Quat GetQuatValue() {
    Quat ret = new Quat(MaxPlusPINVOKE.Control_GetQuatValue__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Quat GetQuatValue(int t) {
    Quat ret = new Quat(MaxPlusPINVOKE.Control_GetQuatValue__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public ScaleValue GetScaleValue() {
    ScaleValue ret = new ScaleValue(MaxPlusPINVOKE.Control_GetScaleValue__SWIG_1(swigCPtr), true);
    return ret;
  }

  public ScaleValue GetScaleValue(int t) {
    ScaleValue ret = new ScaleValue(MaxPlusPINVOKE.Control_GetScaleValue__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  /// <summary>
  /// Returns a new owning Matrix3; the two overloads differ only in whether t is forwarded.
  /// </summary>
  public Matrix3 GetMatrixValue() {
    Matrix3 ret = new Matrix3(MaxPlusPINVOKE.Control_GetMatrixValue__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Matrix3 GetMatrixValue(int t) {
    Matrix3 ret = new Matrix3(MaxPlusPINVOKE.Control_GetMatrixValue__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  /// <summary>
  /// The three overloads grow by t and then commit. The shortest maps to _SWIG_2 and the longest to
  /// _SWIG_0, so the suffix counts down as arguments are added. Float setters skip the
  /// pending-exception check.
  /// </summary>
  public void SetFloatValue(float val) {
    MaxPlusPINVOKE.Control_SetFloatValue__SWIG_2(swigCPtr, val);
  }

  public void SetFloatValue(float val, int t) {
    MaxPlusPINVOKE.Control_SetFloatValue__SWIG_1(swigCPtr, val, t);
  }

  public void SetFloatValue(float val, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetFloatValue__SWIG_0(swigCPtr, val, t, commit);
  }

  /// <summary>
  /// Unlike SetFloatValue, the point setters pass a wrapper, so each overload checks for and
  /// rethrows a queued native error.
  /// </summary>
  public void SetPoint2Value(Point2 val) {
    MaxPlusPINVOKE.Control_SetPoint2Value__SWIG_2(swigCPtr, Point2.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPoint2Value(Point2 val, int t) {
    MaxPlusPINVOKE.Control_SetPoint2Value__SWIG_1(swigCPtr, Point2.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPoint2Value(Point2 val, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetPoint2Value__SWIG_0(swigCPtr, Point2.getCPtr(val), t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same three-overload scheme as SetPoint2Value, with val sent as a native Point3 pointer.
  /// </summary>
  public void SetPoint3Value(Point3 val) {
    MaxPlusPINVOKE.Control_SetPoint3Value__SWIG_2(swigCPtr, Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPoint3Value(Point3 val, int t) {
    MaxPlusPINVOKE.Control_SetPoint3Value__SWIG_1(swigCPtr, Point3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPoint3Value(Point3 val, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetPoint3Value__SWIG_0(swigCPtr, Point3.getCPtr(val), t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same scheme again for Point4 values.
  /// </summary>
  public void SetPoint4Value(Point4 val) {
    MaxPlusPINVOKE.Control_SetPoint4Value__SWIG_2(swigCPtr, Point4.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPoint4Value(Point4 val, int t) {
    MaxPlusPINVOKE.Control_SetPoint4Value__SWIG_1(swigCPtr, Point4.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPoint4Value(Point4 val, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetPoint4Value__SWIG_0(swigCPtr, Point4.getCPtr(val), t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Quat setters follow the same pattern: value only, plus t, plus t and commit.
  /// </summary>
  public void SetQuatValue(Quat val) {
    MaxPlusPINVOKE.Control_SetQuatValue__SWIG_2(swigCPtr, Quat.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetQuatValue(Quat val, int t) {
    MaxPlusPINVOKE.Control_SetQuatValue__SWIG_1(swigCPtr, Quat.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetQuatValue(Quat val, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetQuatValue__SWIG_0(swigCPtr, Quat.getCPtr(val), t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ScaleValue setters use the same layout; a null val is passed as a zero pointer.
  /// </summary>
  public void SetScaleValue(ScaleValue val) {
    MaxPlusPINVOKE.Control_SetScaleValue__SWIG_2(swigCPtr, ScaleValue.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetScaleValue(ScaleValue val, int t) {
    MaxPlusPINVOKE.Control_SetScaleValue__SWIG_1(swigCPtr, ScaleValue.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetScaleValue(ScaleValue val, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetScaleValue__SWIG_0(swigCPtr, ScaleValue.getCPtr(val), t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This group takes a SetXFormPacket and uses entry points _SWIG_2 to _SWIG_0. The Matrix3
  /// overloads below use _SWIG_5 to _SWIG_3 of the same native name, so the argument type alone
  /// picks the native overload.
  /// </summary>
  public void SetMatrixValue(SetXFormPacket val) {
    MaxPlusPINVOKE.Control_SetMatrixValue__SWIG_2(swigCPtr, SetXFormPacket.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValue(SetXFormPacket val, int t) {
    MaxPlusPINVOKE.Control_SetMatrixValue__SWIG_1(swigCPtr, SetXFormPacket.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValue(SetXFormPacket val, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetMatrixValue__SWIG_0(swigCPtr, SetXFormPacket.getCPtr(val), t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Matrix3 form of SetMatrixValue. With only val it calls _SWIG_5, with t it calls _SWIG_4, and
  /// with t and commit it calls _SWIG_3.
  /// </summary>
  public void SetMatrixValue(Matrix3 val) {
    MaxPlusPINVOKE.Control_SetMatrixValue__SWIG_5(swigCPtr, Matrix3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValue(Matrix3 val, int t) {
    MaxPlusPINVOKE.Control_SetMatrixValue__SWIG_4(swigCPtr, Matrix3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValue(Matrix3 val, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetMatrixValue__SWIG_3(swigCPtr, Matrix3.getCPtr(val), t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets only the position part of a matrix controller from a Point3, using the same value, time
  /// and commit overload layout.
  /// </summary>
  public void SetMatrixValuePosition(Point3 val) {
    MaxPlusPINVOKE.Control_SetMatrixValuePosition__SWIG_2(swigCPtr, Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValuePosition(Point3 val, int t) {
    MaxPlusPINVOKE.Control_SetMatrixValuePosition__SWIG_1(swigCPtr, Point3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValuePosition(Point3 val, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetMatrixValuePosition__SWIG_0(swigCPtr, Point3.getCPtr(val), t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The local flag comes right after the rotation value and before t. Callers passing a time must
  /// supply local first, as in SetMatrixValueRotate(q, false, t).
  /// </summary>
  public void SetMatrixValueRotate(Quat val, bool local) {
    MaxPlusPINVOKE.Control_SetMatrixValueRotate__SWIG_2(swigCPtr, Quat.getCPtr(val), local);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValueRotate(Quat val, bool local, int t) {
    MaxPlusPINVOKE.Control_SetMatrixValueRotate__SWIG_1(swigCPtr, Quat.getCPtr(val), local, t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValueRotate(Quat val, bool local, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetMatrixValueRotate__SWIG_0(swigCPtr, Quat.getCPtr(val), local, t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// AngAxis overloads use entry points _SWIG_5 to _SWIG_3, so they do not share native calls with
  /// the Quat forms above.
  /// </summary>
  public void SetMatrixValueRotate(AngAxis val, bool local) {
    MaxPlusPINVOKE.Control_SetMatrixValueRotate__SWIG_5(swigCPtr, AngAxis.getCPtr(val), local);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValueRotate(AngAxis val, bool local, int t) {
    MaxPlusPINVOKE.Control_SetMatrixValueRotate__SWIG_4(swigCPtr, AngAxis.getCPtr(val), local, t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValueRotate(AngAxis val, bool local, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetMatrixValueRotate__SWIG_3(swigCPtr, AngAxis.getCPtr(val), local, t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Scale is given as a Point3 with the same local, t and commit ordering as the rotate overloads.
  /// </summary>
  public void SetMatrixValueScale(Point3 val, bool local) {
    MaxPlusPINVOKE.Control_SetMatrixValueScale__SWIG_2(swigCPtr, Point3.getCPtr(val), local);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValueScale(Point3 val, bool local, int t) {
    MaxPlusPINVOKE.Control_SetMatrixValueScale__SWIG_1(swigCPtr, Point3.getCPtr(val), local, t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMatrixValueScale(Point3 val, bool local, int t, bool commit) {
    MaxPlusPINVOKE.Control_SetMatrixValueScale__SWIG_0(swigCPtr, Point3.getCPtr(val), local, t, commit);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetInheritsParentTransform() {
    bool ret = MaxPlusPINVOKE.Control_GetInheritsParentTransform(swigCPtr);
    return ret;
  }

  /// <summary>
  /// GetORT takes the type selector and returns the ORT setting as an int. SetORT takes the setting
  /// first and the type second, so mixing up the argument order swaps them silently.
  /// </summary>
  public int GetORT(int type) {
    int ret = MaxPlusPINVOKE.Control_GetORT(swigCPtr, type);
    return ret;
  }

  public void SetORT(int ort, int type) {
    MaxPlusPINVOKE.Control_SetORT(swigCPtr, ort, type);
  }

  /// <summary>
  /// A single native call with a bool; there is no managed state to keep in step with it.
  /// </summary>
  public void EnableORTs(bool enable) {
    MaxPlusPINVOKE.Control_EnableORTs(swigCPtr, enable);
  }

  /// <summary>
  /// dofs and ptm are passed as native pointers, so callers must pass live wrappers; a null dofs
  /// goes through as a zero pointer. The version with t calls _SWIG_0, the version without calls
  /// _SWIG_1.
  /// </summary>
  public bool GetDOFParams(Matrix3 ptm, DOFParams dofs, bool nodeSel) {
    bool ret = MaxPlusPINVOKE.Control_GetDOFParams__SWIG_1(swigCPtr, Matrix3.getCPtr(ptm), DOFParams.getCPtr(dofs), nodeSel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetDOFParams(Matrix3 ptm, DOFParams dofs, bool nodeSel, int t) {
    bool ret = MaxPlusPINVOKE.Control_GetDOFParams__SWIG_0(swigCPtr, Matrix3.getCPtr(ptm), DOFParams.getCPtr(dofs), nodeSel, t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only primitive arguments, so no exception check follows; the bool result is the only outcome
  /// reported.
  /// </summary>
  public bool CreateLockKey(int which) {
    bool ret = MaxPlusPINVOKE.Control_CreateLockKey__SWIG_1(swigCPtr, which);
    return ret;
  }

  public bool CreateLockKey(int which, int t) {
    bool ret = MaxPlusPINVOKE.Control_CreateLockKey__SWIG_0(swigCPtr, which, t);
    return ret;
  }

  /// <summary>
  /// node is passed through getCPtr; the native answer comes back as a bool after any queued error
  /// is rethrown.
  /// </summary>
  public bool OKToBindToNode(INode node) {
    bool ret = MaxPlusPINVOKE.Control_OKToBindToNode(swigCPtr, INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CanApplyEaseMultCurves() {
    bool ret = MaxPlusPINVOKE.Control_CanApplyEaseMultCurves(swigCPtr);
    return ret;
  }

  /// <summary>
  /// valid is passed as a native Interval pointer alongside the optional time, and the int result
  /// is returned unchanged.
  /// </summary>
  public int ApplyEase(Interval valid) {
    int ret = MaxPlusPINVOKE.Control_ApplyEase__SWIG_1(swigCPtr, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int ApplyEase(Interval valid, int t) {
    int ret = MaxPlusPINVOKE.Control_ApplyEase__SWIG_0(swigCPtr, Interval.getCPtr(valid), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Appending passes the curve controller by pointer and checks for errors. DeleteEaseCurve takes
  /// a bare index with no range check on this side, so count with GetNumEaseCurves first.
  /// </summary>
  public void AppendEaseCurve(Control cont) {
    MaxPlusPINVOKE.Control_AppendEaseCurve(swigCPtr, Control.getCPtr(cont));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteEaseCurve(int i) {
    MaxPlusPINVOKE.Control_DeleteEaseCurve(swigCPtr, i);
  }

  public int GetNumEaseCurves() {
    int ret = MaxPlusPINVOKE.Control_GetNumEaseCurves(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a float by value after the error check. valid is handed over as a native Interval
  /// pointer in both overloads.
  /// </summary>
  public float GetMultVal(Interval valid) {
    float ret = MaxPlusPINVOKE.Control_GetMultVal__SWIG_1(swigCPtr, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetMultVal(Interval valid, int t) {
    float ret = MaxPlusPINVOKE.Control_GetMultVal__SWIG_0(swigCPtr, Interval.getCPtr(valid), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Multiplier curves mirror the ease-curve trio: append by controller, delete by int index with
  /// no managed bounds check, and count.
  /// </summary>
  public void AppendMultCurve(Control cont) {
    MaxPlusPINVOKE.Control_AppendMultCurve(swigCPtr, Control.getCPtr(cont));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteMultCurve(int i) {
    MaxPlusPINVOKE.Control_DeleteMultCurve(swigCPtr, i);
  }

  public int GetNumMultCurves() {
    int ret = MaxPlusPINVOKE.Control_GetNumMultCurves(swigCPtr);
    return ret;
  }

  public bool IsVisibleInViewports() {
    bool ret = MaxPlusPINVOKE.Control_IsVisibleInViewports(swigCPtr);
    return ret;
  }

  /// <summary>
  /// CanInstanceController is a plain native query with no arguments and no exception check.
  /// </summary>
  public bool CanInstanceController() {
    bool ret = MaxPlusPINVOKE.Control_CanInstanceController(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ClearSelection, SelectAll and InvertSelection each forward selLevel unchanged and report
  /// nothing back.
  /// </summary>
  public void ClearSelection(int selLevel) {
    MaxPlusPINVOKE.Control_ClearSelection(swigCPtr, selLevel);
  }

  public void SelectAll(int selLevel) {
    MaxPlusPINVOKE.Control_SelectAll(swigCPtr, selLevel);
  }

  public void InvertSelection(int selLevel) {
    MaxPlusPINVOKE.Control_InvertSelection(swigCPtr, selLevel);
  }

  /// <summary>
  /// The three SubMove overloads add t and then localOrigin, mapping to _SWIG_2, _SWIG_1 and
  /// _SWIG_0. All three matrix or point arguments go as native pointers.
  /// </summary>
  public void SubMove(Matrix3 partm, Matrix3 tmAxis, Point3 val) {
    MaxPlusPINVOKE.Control_SubMove__SWIG_2(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SubMove(Matrix3 partm, Matrix3 tmAxis, Point3 val, int t) {
    MaxPlusPINVOKE.Control_SubMove__SWIG_1(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SubMove(Matrix3 partm, Matrix3 tmAxis, Point3 val, int t, bool localOrigin) {
    MaxPlusPINVOKE.Control_SubMove__SWIG_0(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val), t, localOrigin);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same argument layout as SubMove, with the change given as a Quat.
  /// </summary>
  public void SubRotate(Matrix3 partm, Matrix3 tmAxis, Quat val) {
    MaxPlusPINVOKE.Control_SubRotate__SWIG_2(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Quat.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SubRotate(Matrix3 partm, Matrix3 tmAxis, Quat val, int t) {
    MaxPlusPINVOKE.Control_SubRotate__SWIG_1(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Quat.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SubRotate(Matrix3 partm, Matrix3 tmAxis, Quat val, int t, bool localOrigin) {
    MaxPlusPINVOKE.Control_SubRotate__SWIG_0(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Quat.getCPtr(val), t, localOrigin);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same layout again, with the scale given as a Point3.
  /// </summary>
  public void SubScale(Matrix3 partm, Matrix3 tmAxis, Point3 val) {
    MaxPlusPINVOKE.Control_SubScale__SWIG_2(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SubScale(Matrix3 partm, Matrix3 tmAxis, Point3 val, int t) {
    MaxPlusPINVOKE.Control_SubScale__SWIG_1(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SubScale(Matrix3 partm, Matrix3 tmAxis, Point3 val, int t, bool localOrigin) {
    MaxPlusPINVOKE.Control_SubScale__SWIG_0(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val), t, localOrigin);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both intervals are passed as native pointers. The bool result is returned only after any
  /// queued native error has been rethrown.
  /// </summary>
  public bool RescaleTime(Interval oseg, Interval nseg) {
    bool ret = MaxPlusPINVOKE.Control_RescaleTime(swigCPtr, Interval.getCPtr(oseg), Interval.getCPtr(nseg));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
