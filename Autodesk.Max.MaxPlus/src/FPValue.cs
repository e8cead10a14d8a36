/*
 * Wraps one native FPValue behind a managed object, and each Set, Get and query method forwards to
 * a MaxPlusPINVOKE entry point with the handle stored in swigCPtr as its first argument. Values go
 * in through the Set overloads. The compiler picks one from the argument's static type, and the
 * optional int targetType and bool performScaling arguments each select a different native entry
 * point. Values come back out through typed Get methods, which build a new managed wrapper, or a
 * managed string, around what native code returns. GetValueType and the Type property read the
 * native type code, which is how a caller can tell which getter fits the stored value. Dispose or
 * the finalizer deletes the native object only if this wrapper was created as its owner.
 */
namespace Autodesk.Max.MaxPlus {
  using System;
  using System.Runtime.InteropServices;
  
/// <summary>
/// Derives from Wrapper. The ownership flag swigCMemOwn, which Dispose reads and clears, is not
/// declared here, so it is inherited from that base class. The base class also receives the upcast
/// pointer at construction.
/// </summary>
public class FPValue : Wrapper {
  /// <summary>
  /// Handle of this object as an FPValue, used as the first argument of each native call below. The
  /// HandleRef names this wrapper as its owner object, so the wrapper stays reachable until a
  /// native call returns and the finalizer cannot delete the native object during that call.
  /// Dispose replaces it with IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  
  /// <summary>
  /// Adopts an existing native pointer, and cMemoryOwn decides whether Dispose will call
  /// delete_FPValue for it. The base class gets the pointer after FPValue_SWIGUpcast has converted
  /// it to the base view, while swigCPtr keeps the pointer exactly as given. The two classes may
  /// therefore hold different addresses for the same object, and each must use its own.
  /// </summary>
  internal FPValue(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.FPValue_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Static accessor that lets other wrappers pass an FPValue argument to native code. A null
  /// FPValue becomes a HandleRef around IntPtr.Zero, so the null reaches native code as a zero
  /// pointer instead of throwing NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(FPValue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Runs only for wrappers that were never disposed, because Dispose calls GC.SuppressFinalize. It
  /// takes the same path as an explicit Dispose, so an owned native object that nobody disposed is
  /// still deleted when the wrapper is collected.
  /// </summary>
  ~FPValue() {
    Dispose();
  }
  
  /// <summary>
  /// Releases the native object at most once per wrapper. The lock on this serialises concurrent
  /// Dispose calls, so two threads cannot both see a non-zero handle and both delete. A wrapper
  /// created with cMemoryOwn false never deletes, but its handle is still zeroed. A second call
  /// finds IntPtr.Zero, skips the delete and the reset, and only repeats SuppressFinalize and
  /// base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before delete_FPValue runs. If that native call throws, the handle
        // is left non-zero, and a later Dispose sees the cleared flag, does not delete again and
        // just zeroes the handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FPValue(swigCPtr);
        }
        // Marks the wrapper as disposed. Any later call through this object hands IntPtr.Zero to
        // native code as its handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, including repeat calls and calls on wrappers that never owned
      // anything, so the finalizer is switched off once any Dispose has happened.
      GC.SuppressFinalize(this);
      // Lets Wrapper release its own state for the upcast pointer. It is reached on every Dispose,
      // including repeats and the case where this class found nothing to delete.
      base.Dispose();
    }
  }

  /// <summary>
  /// Alias for GetValueType with no caching. Each read is a fresh native call, so a read after a
  /// Set, InitTab or SetValueType sees whatever code native code now reports.
  /// </summary>
  public int Type {
    get {
      return GetValueType();
    }
  }

  /// <summary>
  /// Public constructor: new_FPValue creates a native object, and the true argument makes this
  /// wrapper its owner, so Dispose or the finalizer will call delete_FPValue for it.
  /// </summary>
  public FPValue() : this(MaxPlusPINVOKE.new_FPValue(), true) {
  }

  /// <summary>
  /// Forwards FPValue_Free for the stored native value. Only native state is affected: swigCPtr and
  /// the ownership flag stay as they are, so the wrapper remains usable and Dispose still deletes
  /// the object later if it owns it.
  /// </summary>
  public void Free() {
    MaxPlusPINVOKE.FPValue_Free(swigCPtr);
  }

  /// <summary>
  /// Forwards FPValue_Init on the same handle. Like Free, it leaves swigCPtr and the ownership flag
  /// untouched.
  /// </summary>
  public void Init() {
    MaxPlusPINVOKE.FPValue_Init(swigCPtr);
  }

  /// <summary>
  /// Hands the ParamType2 handle and the size to FPValue_InitTab. The size is passed as given, with
  /// no range check on the managed side, so any int value, negative included, reaches native code.
  /// Afterwards the pending-exception slot is checked, so an error recorded by native code during
  /// the call is thrown from this method.
  /// </summary>
  public void InitTab(SWIGTYPE_p_ParamType2 type, int size) {
    MaxPlusPINVOKE.FPValue_InitTab(swigCPtr, SWIGTYPE_p_ParamType2.getCPtr(type), size);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native predicate on the stored value. Like IsTabType, its answer can change after any Set,
  /// InitTab or SetValueType call, so it should be read again after changing the value.
  /// </summary>
  public bool IsPointerBasedType() {
    return MaxPlusPINVOKE.FPValue_IsPointerBasedType(swigCPtr);
  }

  public bool IsTabType() {
    return MaxPlusPINVOKE.FPValue_IsTabType(swigCPtr);
  }

  /// <summary>
  /// Returns the raw integer type code. Nothing in this class gives the numbers a meaning: they are
  /// only passed through to Type, and SetValueType and the targetType parameters take an int going
  /// the other way.
  /// </summary>
  public int GetValueType() {
    return MaxPlusPINVOKE.FPValue_GetValueType(swigCPtr);
  }

  /// <summary>
  /// Sends only a type code, with no value, so native code alone decides what becomes of the stored
  /// data when the code changes.
  /// </summary>
  public void SetValueType(int type) {
    MaxPlusPINVOKE.FPValue_SetValueType(swigCPtr, type);
  }

  /// <summary>
  /// Forwards FPValue__FixupBacking on the handle. It takes no arguments and returns nothing to the
  /// managed side.
  /// </summary>
  public void _FixupBacking() {
    MaxPlusPINVOKE.FPValue__FixupBacking(swigCPtr);
  }

  /// <summary>
  /// Wraps the result with false as the ownership argument, unlike the typed getters below, which
  /// pass true. A zero pointer comes back as null rather than as a wrapper around IntPtr.Zero. This
  /// is the only getter in the class with that check; the others build a wrapper around whatever
  /// pointer they receive.
  /// </summary>
  public SWIGTYPE_p_ParamDimension GetParamDimension() {
    IntPtr cPtr = MaxPlusPINVOKE.FPValue_GetParamDimension(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_ParamDimension(cPtr, false);
  }

  /// <summary>
  /// Scalar Set overloads come in pairs, one with performScaling and one without. The short form
  /// calls a native entry point of its own instead of supplying a default flag here. The compiler
  /// picks the pair from the argument's static type: Set(5, true) binds here, Set(5L, true) to the
  /// long version, Set(5.0, true) to the double version and Set(5f, true) to the float version.
  /// </summary>
  public void Set(int x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_0(swigCPtr, x, performScaling);
  }

  /// <summary>
  /// A byte, sbyte, short, ushort or char argument also lands here. Each converts implicitly to
  /// int, and C# ranks int above long, float and double because int converts to them, and above
  /// uint because signed beats unsigned.
  /// </summary>
  public void Set(int x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_1(swigCPtr, x);
  }

  /// <summary>
  /// Takes float values such as 1.5f. The literal 1.5 is a double and binds to the double overload
  /// instead, which calls a different native entry point.
  /// </summary>
  public void Set(float x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_2(swigCPtr, x, performScaling);
  }

  /// <summary>
  /// An int argument never reaches this overload while Set(int) exists, because the identity match
  /// beats the int-to-float conversion. Large integers are therefore not rounded through float by
  /// accident.
  /// </summary>
  public void Set(float x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_3(swigCPtr, x);
  }

  /// <summary>
  /// Binds for uint-typed values such as 3u. A plain literal like 3 is an int and binds to Set(int)
  /// even though it would fit a uint, so reaching the unsigned native path needs a uint-typed
  /// argument.
  /// </summary>
  public void Set(uint x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_4(swigCPtr, x, performScaling);
  }

  /// <summary>
  /// A ushort or byte argument binds to Set(int), not here, because of the signed-over-unsigned
  /// ranking, even though both types also convert to uint.
  /// </summary>
  public void Set(uint x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_5(swigCPtr, x);
  }

  /// <summary>
  /// bool has no implicit conversion to any numeric type, so Set(true) and Set(true, false) can
  /// only bind to this pair.
  /// </summary>
  public void Set(bool x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_6(swigCPtr, x, performScaling);
  }

  public void Set(bool x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_7(swigCPtr, x);
  }

  /// <summary>
  /// Carries C# long, a 64-bit integer. An int argument binds to Set(int) instead, so a caller who
  /// wants this entry point for a small value must cast, as in Set((long)count, true).
  /// </summary>
  public void Set(long x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_8(swigCPtr, x, performScaling);
  }

  /// <summary>
  /// A ulong argument has no integral overload to bind to, because its only implicit numeric
  /// conversions here are to float and double. float wins because float converts to double, so
  /// Set(someUlong) reaches Set(float) and can lose precision.
  /// </summary>
  public void Set(long x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_9(swigCPtr, x);
  }

  /// <summary>
  /// Takes double values. decimal has no built-in implicit conversion to int, float or double, so a
  /// decimal needs an explicit cast to reach a numeric overload.
  /// </summary>
  public void Set(double x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_10(swigCPtr, x, performScaling);
  }

  public void Set(double x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_11(swigCPtr, x);
  }

  /// <summary>
  /// From here the argument is a wrapper object. Its class's getCPtr turns it into a handle, and
  /// after the native call the pending-exception slot is checked, so an error recorded by native
  /// code is thrown from this method. Every Set overload whose argument goes through a getCPtr ends
  /// with this check.
  /// </summary>
  public void Set(Point3 x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_12(swigCPtr, Point3.getCPtr(x), performScaling);
    // What Retrieve hands back is thrown at once, so nothing else runs in this method. The FPValue
    // keeps whatever state native code left it in.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The getter with the same return type is GetPoint3, which also comes in flagged and unflagged
  /// forms calling separate native entry points.
  /// </summary>
  public void Set(Point3 x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_13(swigCPtr, Point3.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Point4 follows the Point3 pattern with its own entry points. GetPoint4 is the getter with this
  /// return type.
  /// </summary>
  public void Set(Point4 x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_14(swigCPtr, Point4.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point4 x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_15(swigCPtr, Point4.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A managed string is passed as it is rather than through a getCPtr handle. How it crosses to
  /// native code is set by the MaxPlusPINVOKE declaration, not here.
  /// </summary>
  public void Set(string x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_16(swigCPtr, x, performScaling);
  }

  /// <summary>
  /// A string variable holding null binds here. A bare null literal fits many of these
  /// reference-type overloads at once, so the compiler reports the call as ambiguous unless it is
  /// cast, as in Set((string)null).
  /// </summary>
  public void Set(string x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_17(swigCPtr, x);
  }

  /// <summary>
  /// WStr arrives as a wrapper handle rather than as a managed string. Its getter counterpart is
  /// GetStr, while GetPChar returns text as a managed string.
  /// </summary>
  public void Set(WStr x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_18(swigCPtr, WStr.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(WStr x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_19(swigCPtr, WStr.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These overloads take PBBitmap. The getter with that return type is named GetBitmap, not
  /// GetPBBitmap.
  /// </summary>
  public void Set(PBBitmap x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_20(swigCPtr, PBBitmap.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(PBBitmap x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_21(swigCPtr, PBBitmap.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Mtl is passed by handle through Mtl.getCPtr. GetMtl is the getter returning this type.
  /// </summary>
  public void Set(Mtl x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_22(swigCPtr, Mtl.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Mtl x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_23(swigCPtr, Mtl.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the same pattern as Set(Mtl); only the getCPtr class and the native entry point
  /// differ. GetTexmap returns this type.
  /// </summary>
  public void Set(Texmap x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_24(swigCPtr, Texmap.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Texmap x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_25(swigCPtr, Texmap.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes an INode. The getter returning INode is named GetNode, and the one returning INodeList
  /// is GetNodeList.
  /// </summary>
  public void Set(INode x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_26(swigCPtr, INode.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(INode x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_27(swigCPtr, INode.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ReferenceTarget has its own pair. If an argument's static type is a class with an overload of
  /// its own, that overload wins; otherwise the compiler picks the most derived base-class overload
  /// that fits.
  /// </summary>
  public void Set(ReferenceTarget x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_28(swigCPtr, ReferenceTarget.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ReferenceTarget x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_29(swigCPtr, ReferenceTarget.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Object here is the type of that name in this namespace, not System.Object. A type declared in
  /// the namespace is found before the using System directive, and GetObject's new Object(ptr,
  /// true) only fits that type. Arbitrary managed objects therefore cannot be passed here.
  /// </summary>
  public void Set(Object x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_30(swigCPtr, Object.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Object x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_31(swigCPtr, Object.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Control is the type declared in this namespace, since no UI namespace is imported. GetControl
  /// returns this type.
  /// </summary>
  public void Set(Control x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_32(swigCPtr, Control.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Control x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_33(swigCPtr, Control.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IPoint2 and Point2 are distinct parameter types with separate pairs and separate native entry
  /// points. GetIPoint2 and GetPoint2 return them.
  /// </summary>
  public void Set(IPoint2 x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_34(swigCPtr, IPoint2.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IPoint2 x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_35(swigCPtr, IPoint2.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// An IParamBlock2 goes in by handle and GetIParamBlock2 returns one. IParamBlock2List has its
  /// own pair further down.
  /// </summary>
  public void Set(IParamBlock2 x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_36(swigCPtr, IParamBlock2.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IParamBlock2 x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_37(swigCPtr, IParamBlock2.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Matrix3 follows the same handle-plus-check pattern. GetMatrix3 is the getter with this return
  /// type.
  /// </summary>
  public void Set(Matrix3 x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_38(swigCPtr, Matrix3.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Matrix3 x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_39(swigCPtr, Matrix3.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// AngAxis and Quat are separate overloads with separate native entry points. GetAngAxis and
  /// GetQuat return them.
  /// </summary>
  public void Set(AngAxis x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_40(swigCPtr, AngAxis.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AngAxis x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_41(swigCPtr, AngAxis.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Quat x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_42(swigCPtr, Quat.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Quat x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_43(swigCPtr, Quat.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ray goes through Ray.getCPtr. The getter returning this type is GetRay, and RayList has its
  /// own pair.
  /// </summary>
  public void Set(Ray x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_44(swigCPtr, Ray.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Ray x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_45(swigCPtr, Ray.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point2 x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_46(swigCPtr, Point2.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point2 x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_47(swigCPtr, Point2.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// BitArray resolves to this namespace's type. Only System and System.Runtime.InteropServices are
  /// imported, so System.Collections.BitArray is not in scope under this name.
  /// </summary>
  public void Set(BitArray x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_48(swigCPtr, BitArray.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BitArray x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_49(swigCPtr, BitArray.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ClassDesc goes in by handle like the other wrapper types. GetClassDesc is the getter with this
  /// return type.
  /// </summary>
  public void Set(ClassDesc x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_50(swigCPtr, ClassDesc.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ClassDesc x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_51(swigCPtr, ClassDesc.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Mesh and BezierShape each have their own pair. GetMesh and GetBezierShape are the getters
  /// returning them.
  /// </summary>
  public void Set(Mesh x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_52(swigCPtr, Mesh.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Mesh x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_53(swigCPtr, Mesh.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BezierShape x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_54(swigCPtr, BezierShape.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BezierShape x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_55(swigCPtr, BezierShape.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Interval goes through Interval.getCPtr, and GetInterval returns one.
  /// </summary>
  public void Set(Interval x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_56(swigCPtr, Interval.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Interval x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_57(swigCPtr, Interval.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IObject is a parameter type separate from Object, with its own native entry points and its own
  /// getter, GetIObject.
  /// </summary>
  public void Set(IObject x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_58(swigCPtr, IObject.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IObject x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_59(swigCPtr, IObject.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// FPInterface goes in by handle. GetFPInterface returns this type and GetFPInterfaceList returns
  /// its list form.
  /// </summary>
  public void Set(FPInterface x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_60(swigCPtr, FPInterface.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FPInterface x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_61(swigCPtr, FPInterface.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// System.Drawing is not imported, so the bare name Color means this namespace's type here.
  /// </summary>
  public void Set(Color x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_62(swigCPtr, Color.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Color x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_63(swigCPtr, Color.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// AColor is a separate type from Color with its own pair. GetAColor returns it.
  /// </summary>
  public void Set(AColor x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_64(swigCPtr, AColor.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AColor x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_65(swigCPtr, AColor.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Box3 follows the same pattern. Its list form has no named wrapper class and is taken further
  /// down through a SWIGTYPE_p_ handle type.
  /// </summary>
  public void Set(Box3 x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_66(swigCPtr, Box3.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Box3 x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_67(swigCPtr, Box3.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// MaxGuid is this namespace's type, not System.Guid. GetMaxGuid returns it.
  /// </summary>
  public void Set(MaxGuid x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_68(swigCPtr, MaxGuid.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(MaxGuid x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_69(swigCPtr, MaxGuid.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The list overloads start here. Each takes a list wrapper by handle, and the list's static type
  /// alone selects the native entry point, so an IntList and a DoubleList holding the same numbers
  /// still go down different paths.
  /// </summary>
  public void Set(IntList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_70(swigCPtr, IntList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IntList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_71(swigCPtr, IntList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// FloatList pair. GetFloatList is the getter with this return type.
  /// </summary>
  public void Set(FloatList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_72(swigCPtr, FloatList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FloatList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_73(swigCPtr, FloatList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// GetDWORD returns uint, and GetDWORDList returns this list type, so the two form the unsigned
  /// single-value and list paths.
  /// </summary>
  public void Set(DWORDList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_74(swigCPtr, DWORDList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(DWORDList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_75(swigCPtr, DWORDList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// BoolList pair, read back through GetBoolList.
  /// </summary>
  public void Set(BoolList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_76(swigCPtr, BoolList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BoolList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_77(swigCPtr, BoolList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Int64List is the list form next to the long overloads: GetInt64 returns long and GetInt64List
  /// returns this type.
  /// </summary>
  public void Set(Int64List x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_78(swigCPtr, Int64List.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Int64List x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_79(swigCPtr, Int64List.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// DoubleList pair, with GetDoubleList as the getter with this return type.
  /// </summary>
  public void Set(DoubleList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_80(swigCPtr, DoubleList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(DoubleList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_81(swigCPtr, DoubleList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Point3List goes in by handle. GetPoint3List returns a new Point3List wrapper on each call.
  /// </summary>
  public void Set(Point3List x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_82(swigCPtr, Point3List.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point3List x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_83(swigCPtr, Point3List.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Point4List pair, read back through GetPoint4List.
  /// </summary>
  public void Set(Point4List x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_84(swigCPtr, Point4List.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point4List x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_85(swigCPtr, Point4List.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// PCharList and StrList are distinct list types, mirroring the split between GetPChar and GetStr
  /// for single values.
  /// </summary>
  public void Set(PCharList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_86(swigCPtr, PCharList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(PCharList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_87(swigCPtr, PCharList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(StrList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_88(swigCPtr, StrList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(StrList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_89(swigCPtr, StrList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// BitmapList is returned by GetBitmapList, following the same naming as GetBitmap for single
  /// PBBitmap values.
  /// </summary>
  public void Set(BitmapList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_90(swigCPtr, BitmapList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BitmapList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_91(swigCPtr, BitmapList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IParamBlock2List goes in by handle. Its getter is GetIParamBlock2List.
  /// </summary>
  public void Set(IParamBlock2List x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_92(swigCPtr, IParamBlock2List.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IParamBlock2List x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_93(swigCPtr, IParamBlock2List.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// MtlList and TexmapList each have their own pair and entry points.
  /// </summary>
  public void Set(MtlList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_94(swigCPtr, MtlList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(MtlList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_95(swigCPtr, MtlList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(TexmapList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_96(swigCPtr, TexmapList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(TexmapList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_97(swigCPtr, TexmapList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// INodeList is read back through GetNodeList, not GetINodeList.
  /// </summary>
  public void Set(INodeList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_98(swigCPtr, INodeList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(INodeList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_99(swigCPtr, INodeList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ReferenceTargetList and ObjectList are separate parameter types, so the compiler does not
  /// choose between them by element type.
  /// </summary>
  public void Set(ReferenceTargetList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_100(swigCPtr, ReferenceTargetList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ReferenceTargetList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_101(swigCPtr, ReferenceTargetList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ObjectList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_102(swigCPtr, ObjectList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ObjectList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_103(swigCPtr, ObjectList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ControlList pair. GetControlList returns this type.
  /// </summary>
  public void Set(ControlList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_104(swigCPtr, ControlList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ControlList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_105(swigCPtr, ControlList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IPoint2List is distinct from Point2List, just as IPoint2 is distinct from Point2.
  /// </summary>
  public void Set(IPoint2List x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_106(swigCPtr, IPoint2List.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IPoint2List x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_107(swigCPtr, IPoint2List.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Matrix3List, AngAxisList and QuatList follow the same handle-plus-check pattern.
  /// </summary>
  public void Set(Matrix3List x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_108(swigCPtr, Matrix3List.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Matrix3List x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_109(swigCPtr, Matrix3List.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AngAxisList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_110(swigCPtr, AngAxisList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AngAxisList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_111(swigCPtr, AngAxisList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(QuatList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_112(swigCPtr, QuatList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(QuatList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_113(swigCPtr, QuatList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// RayList and Point2List each have their own pair and getter.
  /// </summary>
  public void Set(RayList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_114(swigCPtr, RayList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(RayList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_115(swigCPtr, RayList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point2List x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_116(swigCPtr, Point2List.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point2List x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_117(swigCPtr, Point2List.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// BitArrayList here is this namespace's type, for the same scope reason as BitArray.
  /// </summary>
  public void Set(BitArrayList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_118(swigCPtr, BitArrayList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BitArrayList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_119(swigCPtr, BitArrayList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ClassDescList and MeshList go in by handle like the other lists.
  /// </summary>
  public void Set(ClassDescList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_120(swigCPtr, ClassDescList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ClassDescList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_121(swigCPtr, ClassDescList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(MeshList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_122(swigCPtr, MeshList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(MeshList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_123(swigCPtr, MeshList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This list type has no named wrapper class, so the parameter is the SWIGTYPE_p_ handle class
  /// named after the native template. Its getCPtr feeds the call exactly as the named list classes
  /// do.
  /// </summary>
  public void Set(SWIGTYPE_p_Autodesk__Max__PointerListT_Autodesk__Max__BezierShape___BezierShape_t x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_124(swigCPtr, SWIGTYPE_p_Autodesk__Max__PointerListT_Autodesk__Max__BezierShape___BezierShape_t.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(SWIGTYPE_p_Autodesk__Max__PointerListT_Autodesk__Max__BezierShape___BezierShape_t x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_125(swigCPtr, SWIGTYPE_p_Autodesk__Max__PointerListT_Autodesk__Max__BezierShape___BezierShape_t.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IntervalList pair. GetIntervalList returns this type.
  /// </summary>
  public void Set(IntervalList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_126(swigCPtr, IntervalList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IntervalList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_127(swigCPtr, IntervalList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IObjectList and FPInterfaceList each have a separate pair and native entry points.
  /// </summary>
  public void Set(IObjectList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_128(swigCPtr, IObjectList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IObjectList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_129(swigCPtr, IObjectList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FPInterfaceList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_130(swigCPtr, FPInterfaceList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FPInterfaceList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_131(swigCPtr, FPInterfaceList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ColorList and AColorList are separate types, matching the separate Color and AColor overloads.
  /// </summary>
  public void Set(ColorList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_132(swigCPtr, ColorList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ColorList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_133(swigCPtr, ColorList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// FPValueList goes in by handle like the other lists. GetFPValueList returns this type.
  /// </summary>
  public void Set(FPValueList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_134(swigCPtr, FPValueList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FPValueList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_135(swigCPtr, FPValueList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AColorList x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_136(swigCPtr, AColorList.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AColorList x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_137(swigCPtr, AColorList.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Box3 lists use the SWIGTYPE_p_ handle class, and GetBox3List returns that same class.
  /// </summary>
  public void Set(SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_138(swigCPtr, SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_139(swigCPtr, SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// MaxGuid lists also use a SWIGTYPE_p_ handle class, which GetMaxGuidList returns.
  /// </summary>
  public void Set(SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t x, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_140(swigCPtr, SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t.getCPtr(x), performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t x) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_141(swigCPtr, SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads from here add an int targetType, passed to native code unchanged between the value
  /// and the optional flag. Set(5, 2, true) binds here and Set(5, 2) binds to the next overload.
  /// Set(5, true) binds to Set(int, bool) above, because bool does not convert to int.
  /// </summary>
  public void Set(int x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_142(swigCPtr, x, targetType, performScaling);
  }

  /// <summary>
  /// Two-int calls such as Set(count, code) bind here, not to Set(uint, int) or Set(long, int),
  /// since int is an exact match for the first argument.
  /// </summary>
  public void Set(int x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_143(swigCPtr, x, targetType);
  }

  /// <summary>
  /// Float values with a type code. Set(1.5, 2) with a double literal binds to the double version
  /// instead.
  /// </summary>
  public void Set(float x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_144(swigCPtr, x, targetType, performScaling);
  }

  public void Set(float x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_145(swigCPtr, x, targetType);
  }

  /// <summary>
  /// uint with a type code. An int first argument binds to Set(int, int) even when it is
  /// non-negative.
  /// </summary>
  public void Set(uint x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_146(swigCPtr, x, targetType, performScaling);
  }

  public void Set(uint x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_147(swigCPtr, x, targetType);
  }

  /// <summary>
  /// Three-argument form for bool, with a type code and the scaling flag.
  /// </summary>
  public void Set(bool x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_148(swigCPtr, x, targetType, performScaling);
  }

  /// <summary>
  /// Set(true, 1) binds here and not to Set(bool, bool), because C# has no int-to-bool conversion,
  /// so the second argument is taken as a type code.
  /// </summary>
  public void Set(bool x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_149(swigCPtr, x, targetType);
  }

  /// <summary>
  /// long with a type code. As with the two-argument forms, an int first argument needs a cast to
  /// reach here.
  /// </summary>
  public void Set(long x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_150(swigCPtr, x, targetType, performScaling);
  }

  public void Set(long x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_151(swigCPtr, x, targetType);
  }

  /// <summary>
  /// double with a type code. A ulong first argument binds to the float version of these overloads,
  /// since float converts to double and is ranked higher.
  /// </summary>
  public void Set(double x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_152(swigCPtr, x, targetType, performScaling);
  }

  public void Set(double x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_153(swigCPtr, x, targetType);
  }

  /// <summary>
  /// Wrapper-typed overloads with a targetType keep the handle-plus-pending-check pattern of the
  /// earlier object overloads, with the type code placed before the flag.
  /// </summary>
  public void Set(Point3 x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_154(swigCPtr, Point3.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point3 x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_155(swigCPtr, Point3.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point4 x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_156(swigCPtr, Point4.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point4 x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_157(swigCPtr, Point4.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// string with a type code. Like the two-argument string overload, it passes the managed string
  /// itself rather than a handle.
  /// </summary>
  public void Set(string x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_158(swigCPtr, x, targetType, performScaling);
  }

  public void Set(string x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_159(swigCPtr, x, targetType);
  }

  /// <summary>
  /// WStr with a type code, still passed by handle through WStr.getCPtr.
  /// </summary>
  public void Set(WStr x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_160(swigCPtr, WStr.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(WStr x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_161(swigCPtr, WStr.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// PBBitmap with a type code. The pending-exception check after the call is the same as in the
  /// two-argument form.
  /// </summary>
  public void Set(PBBitmap x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_162(swigCPtr, PBBitmap.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(PBBitmap x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_163(swigCPtr, PBBitmap.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Mtl x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_164(swigCPtr, Mtl.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Mtl x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_165(swigCPtr, Mtl.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Texmap x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_166(swigCPtr, Texmap.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Texmap x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_167(swigCPtr, Texmap.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// INode with a type code. Each arity has its own native entry point, so adding or dropping the
  /// flag changes which native function runs.
  /// </summary>
  public void Set(INode x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_168(swigCPtr, INode.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(INode x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_169(swigCPtr, INode.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ReferenceTarget x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_170(swigCPtr, ReferenceTarget.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ReferenceTarget x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_171(swigCPtr, ReferenceTarget.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This Object is still this namespace's type, so a System.Object argument does not bind here.
  /// </summary>
  public void Set(Object x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_172(swigCPtr, Object.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Object x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_173(swigCPtr, Object.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Control x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_174(swigCPtr, Control.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Control x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_175(swigCPtr, Control.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IPoint2 x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_176(swigCPtr, IPoint2.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IPoint2 x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_177(swigCPtr, IPoint2.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IParamBlock2 with a type code, passed through IParamBlock2.getCPtr.
  /// </summary>
  public void Set(IParamBlock2 x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_178(swigCPtr, IParamBlock2.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IParamBlock2 x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_179(swigCPtr, IParamBlock2.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Matrix3 x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_180(swigCPtr, Matrix3.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Matrix3 x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_181(swigCPtr, Matrix3.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AngAxis x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_182(swigCPtr, AngAxis.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AngAxis x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_183(swigCPtr, AngAxis.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Quat x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_184(swigCPtr, Quat.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Quat x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_185(swigCPtr, Quat.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Ray x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_186(swigCPtr, Ray.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Ray x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_187(swigCPtr, Ray.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point2 x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_188(swigCPtr, Point2.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point2 x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_189(swigCPtr, Point2.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// BitArray with a type code refers to this namespace's BitArray for the same scope reason as the
  /// overloads without a type code.
  /// </summary>
  public void Set(BitArray x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_190(swigCPtr, BitArray.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BitArray x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_191(swigCPtr, BitArray.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ClassDesc x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_192(swigCPtr, ClassDesc.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ClassDesc x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_193(swigCPtr, ClassDesc.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Mesh x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_194(swigCPtr, Mesh.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Mesh x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_195(swigCPtr, Mesh.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BezierShape x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_196(swigCPtr, BezierShape.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BezierShape x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_197(swigCPtr, BezierShape.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Interval with a type code, using the same handle-plus-check sequence.
  /// </summary>
  public void Set(Interval x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_198(swigCPtr, Interval.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Interval x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_199(swigCPtr, Interval.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IObject x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_200(swigCPtr, IObject.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IObject x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_201(swigCPtr, IObject.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FPInterface x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_202(swigCPtr, FPInterface.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FPInterface x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_203(swigCPtr, FPInterface.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Color with a type code. AColor has its own targetType pair just below.
  /// </summary>
  public void Set(Color x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_204(swigCPtr, Color.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Color x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_205(swigCPtr, Color.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AColor x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_206(swigCPtr, AColor.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AColor x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_207(swigCPtr, AColor.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Box3 x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_208(swigCPtr, Box3.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Box3 x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_209(swigCPtr, Box3.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// MaxGuid with a type code, passed by handle like the other wrapper types.
  /// </summary>
  public void Set(MaxGuid x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_210(swigCPtr, MaxGuid.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(MaxGuid x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_211(swigCPtr, MaxGuid.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wrapper is the base class of FPValue, so an FPValue, or any other class deriving from Wrapper
  /// without a more specific overload, binds here when a target type is given. There is no Wrapper
  /// overload without a targetType.
  /// </summary>
  public void Set(Wrapper arg0, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_212(swigCPtr, Wrapper.getCPtr(arg0), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unflagged form of the Wrapper overload; Wrapper.getCPtr supplies the handle.
  /// </summary>
  public void Set(Wrapper arg0, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_213(swigCPtr, Wrapper.getCPtr(arg0), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Scalar getters read the stored value through native code with no type check on the managed
  /// side. What happens when the stored kind differs from the getter is decided by native code, so
  /// check Type first when the kind is unknown. The flagged and unflagged forms call separate entry
  /// points.
  /// </summary>
  public int GetInt(bool performScaling) {
    return MaxPlusPINVOKE.FPValue_GetInt__SWIG_0(swigCPtr, performScaling);
  }

  public int GetInt() {
    return MaxPlusPINVOKE.FPValue_GetInt__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Returns float straight from the native call, with no conversion on the managed side.
  /// </summary>
  public float GetFloat(bool performScaling) {
    return MaxPlusPINVOKE.FPValue_GetFloat__SWIG_0(swigCPtr, performScaling);
  }

  public float GetFloat() {
    return MaxPlusPINVOKE.FPValue_GetFloat__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// GetDWORD returns uint, the type Set(uint) takes.
  /// </summary>
  public uint GetDWORD(bool performScaling) {
    return MaxPlusPINVOKE.FPValue_GetDWORD__SWIG_0(swigCPtr, performScaling);
  }

  public uint GetDWORD() {
    return MaxPlusPINVOKE.FPValue_GetDWORD__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Returns a C# bool. There is no int-to-bool conversion here, so the native result arrives
  /// already typed as bool.
  /// </summary>
  public bool GetBool(bool performScaling) {
    return MaxPlusPINVOKE.FPValue_GetBool__SWIG_0(swigCPtr, performScaling);
  }

  public bool GetBool() {
    return MaxPlusPINVOKE.FPValue_GetBool__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// GetInt64 returns long, the type Set(long) takes.
  /// </summary>
  public long GetInt64(bool performScaling) {
    return MaxPlusPINVOKE.FPValue_GetInt64__SWIG_0(swigCPtr, performScaling);
  }

  public long GetInt64() {
    return MaxPlusPINVOKE.FPValue_GetInt64__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// GetDouble and GetFloat are separate native calls; neither converts the other's result.
  /// </summary>
  public double GetDouble(bool performScaling) {
    return MaxPlusPINVOKE.FPValue_GetDouble__SWIG_0(swigCPtr, performScaling);
  }

  public double GetDouble() {
    return MaxPlusPINVOKE.FPValue_GetDouble__SWIG_1(swigCPtr);
  }

  public Point3 GetPoint3(bool performScaling) {
    // Object getters wrap the returned pointer in a new managed object built with true as the
    // ownership argument, unlike GetParamDimension's false. There is no zero-pointer check, so
    // each call yields a fresh wrapper even if native code returns the same pointer twice.
    Point3 ret = new Point3(MaxPlusPINVOKE.FPValue_GetPoint3__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Point3 GetPoint3() {
    Point3 ret = new Point3(MaxPlusPINVOKE.FPValue_GetPoint3__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Point4 GetPoint4(bool performScaling) {
    // Same construction as GetPoint3. Two calls give two separate Point4 wrappers.
    Point4 ret = new Point4(MaxPlusPINVOKE.FPValue_GetPoint4__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Point4 GetPoint4() {
    Point4 ret = new Point4(MaxPlusPINVOKE.FPValue_GetPoint4__SWIG_1(swigCPtr), true);
    return ret;
  }

  public string GetPChar(bool performScaling) {
    // The returned pointer is read as a null-terminated UTF-16 string and copied into a new
    // managed string, and IntPtr.Zero gives null rather than an empty string. No call here
    // releases or keeps the native buffer.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.FPValue_GetPChar__SWIG_0(swigCPtr, performScaling));
  }

  public string GetPChar() {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.FPValue_GetPChar__SWIG_1(swigCPtr));
  }

  public WStr GetStr(bool performScaling) {
    // Keeps the text as a WStr wrapper built with ownership true, instead of copying it into a
    // managed string as GetPChar does.
    WStr ret = new WStr(MaxPlusPINVOKE.FPValue_GetStr__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public WStr GetStr() {
    WStr ret = new WStr(MaxPlusPINVOKE.FPValue_GetStr__SWIG_1(swigCPtr), true);
    return ret;
  }

  public PBBitmap GetBitmap(bool performScaling) {
    // Named GetBitmap, but returns PBBitmap, the type Set(PBBitmap) takes.
    PBBitmap ret = new PBBitmap(MaxPlusPINVOKE.FPValue_GetBitmap__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public PBBitmap GetBitmap() {
    PBBitmap ret = new PBBitmap(MaxPlusPINVOKE.FPValue_GetBitmap__SWIG_1(swigCPtr), true);
    return ret;
  }

  public IParamBlock2 GetIParamBlock2(bool performScaling) {
    // Builds an IParamBlock2 wrapper with ownership true around the returned pointer, the same way
    // the other object getters do.
    IParamBlock2 ret = new IParamBlock2(MaxPlusPINVOKE.FPValue_GetIParamBlock2__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public IParamBlock2 GetIParamBlock2() {
    IParamBlock2 ret = new IParamBlock2(MaxPlusPINVOKE.FPValue_GetIParamBlock2__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Mtl GetMtl(bool performScaling) {
    Mtl ret = new Mtl(MaxPlusPINVOKE.FPValue_GetMtl__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Mtl GetMtl() {
    Mtl ret = new Mtl(MaxPlusPINVOKE.FPValue_GetMtl__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Texmap GetTexmap(bool performScaling) {
    Texmap ret = new Texmap(MaxPlusPINVOKE.FPValue_GetTexmap__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Texmap GetTexmap() {
    Texmap ret = new Texmap(MaxPlusPINVOKE.FPValue_GetTexmap__SWIG_1(swigCPtr), true);
    return ret;
  }

  public INode GetNode(bool performScaling) {
    // Returns INode under the name GetNode.
    INode ret = new INode(MaxPlusPINVOKE.FPValue_GetNode__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public INode GetNode() {
    INode ret = new INode(MaxPlusPINVOKE.FPValue_GetNode__SWIG_1(swigCPtr), true);
    return ret;
  }

  public ReferenceTarget GetReferenceTarget(bool performScaling) {
    ReferenceTarget ret = new ReferenceTarget(MaxPlusPINVOKE.FPValue_GetReferenceTarget__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public ReferenceTarget GetReferenceTarget() {
    ReferenceTarget ret = new ReferenceTarget(MaxPlusPINVOKE.FPValue_GetReferenceTarget__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Object GetObject(bool performScaling) {
    // Object here is this namespace's type, the same one Set(Object) takes, which is why new
    // Object(ptr, true) compiles.
    Object ret = new Object(MaxPlusPINVOKE.FPValue_GetObject__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Object GetObject() {
    Object ret = new Object(MaxPlusPINVOKE.FPValue_GetObject__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Control GetControl(bool performScaling) {
    Control ret = new Control(MaxPlusPINVOKE.FPValue_GetControl__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Control GetControl() {
    Control ret = new Control(MaxPlusPINVOKE.FPValue_GetControl__SWIG_1(swigCPtr), true);
    return ret;
  }

  public IPoint2 GetIPoint2(bool performScaling) {
    // IPoint2 getter, separate from GetPoint2 and its entry points.
    IPoint2 ret = new IPoint2(MaxPlusPINVOKE.FPValue_GetIPoint2__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public IPoint2 GetIPoint2() {
    IPoint2 ret = new IPoint2(MaxPlusPINVOKE.FPValue_GetIPoint2__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Matrix3 GetMatrix3(bool performScaling) {
    Matrix3 ret = new Matrix3(MaxPlusPINVOKE.FPValue_GetMatrix3__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Matrix3 GetMatrix3() {
    Matrix3 ret = new Matrix3(MaxPlusPINVOKE.FPValue_GetMatrix3__SWIG_1(swigCPtr), true);
    return ret;
  }

  public AngAxis GetAngAxis(bool performScaling) {
    AngAxis ret = new AngAxis(MaxPlusPINVOKE.FPValue_GetAngAxis__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public AngAxis GetAngAxis() {
    AngAxis ret = new AngAxis(MaxPlusPINVOKE.FPValue_GetAngAxis__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Quat GetQuat(bool performScaling) {
    Quat ret = new Quat(MaxPlusPINVOKE.FPValue_GetQuat__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Quat GetQuat() {
    Quat ret = new Quat(MaxPlusPINVOKE.FPValue_GetQuat__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Ray GetRay(bool performScaling) {
    Ray ret = new Ray(MaxPlusPINVOKE.FPValue_GetRay__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Ray GetRay() {
    Ray ret = new Ray(MaxPlusPINVOKE.FPValue_GetRay__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Point2 GetPoint2(bool performScaling) {
    Point2 ret = new Point2(MaxPlusPINVOKE.FPValue_GetPoint2__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Point2 GetPoint2() {
    Point2 ret = new Point2(MaxPlusPINVOKE.FPValue_GetPoint2__SWIG_1(swigCPtr), true);
    return ret;
  }

  public BitArray GetBitArray(bool performScaling) {
    // Returns this namespace's BitArray wrapper, not System.Collections.BitArray.
    BitArray ret = new BitArray(MaxPlusPINVOKE.FPValue_GetBitArray__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public BitArray GetBitArray() {
    BitArray ret = new BitArray(MaxPlusPINVOKE.FPValue_GetBitArray__SWIG_1(swigCPtr), true);
    return ret;
  }

  public ClassDesc GetClassDesc(bool performScaling) {
    ClassDesc ret = new ClassDesc(MaxPlusPINVOKE.FPValue_GetClassDesc__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public ClassDesc GetClassDesc() {
    ClassDesc ret = new ClassDesc(MaxPlusPINVOKE.FPValue_GetClassDesc__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Mesh GetMesh(bool performScaling) {
    Mesh ret = new Mesh(MaxPlusPINVOKE.FPValue_GetMesh__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Mesh GetMesh() {
    Mesh ret = new Mesh(MaxPlusPINVOKE.FPValue_GetMesh__SWIG_1(swigCPtr), true);
    return ret;
  }

  public BezierShape GetBezierShape(bool performScaling) {
    BezierShape ret = new BezierShape(MaxPlusPINVOKE.FPValue_GetBezierShape__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public BezierShape GetBezierShape() {
    BezierShape ret = new BezierShape(MaxPlusPINVOKE.FPValue_GetBezierShape__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Interval GetInterval(bool performScaling) {
    Interval ret = new Interval(MaxPlusPINVOKE.FPValue_GetInterval__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Interval GetInterval() {
    Interval ret = new Interval(MaxPlusPINVOKE.FPValue_GetInterval__SWIG_1(swigCPtr), true);
    return ret;
  }

  public IObject GetIObject(bool performScaling) {
    // IObject getter, separate from GetObject.
    IObject ret = new IObject(MaxPlusPINVOKE.FPValue_GetIObject__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public IObject GetIObject() {
    IObject ret = new IObject(MaxPlusPINVOKE.FPValue_GetIObject__SWIG_1(swigCPtr), true);
    return ret;
  }

  public FPInterface GetFPInterface(bool performScaling) {
    FPInterface ret = new FPInterface(MaxPlusPINVOKE.FPValue_GetFPInterface__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public FPInterface GetFPInterface() {
    FPInterface ret = new FPInterface(MaxPlusPINVOKE.FPValue_GetFPInterface__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Color GetColor(bool performScaling) {
    Color ret = new Color(MaxPlusPINVOKE.FPValue_GetColor__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Color GetColor() {
    Color ret = new Color(MaxPlusPINVOKE.FPValue_GetColor__SWIG_1(swigCPtr), true);
    return ret;
  }

  public AColor GetAColor(bool performScaling) {
    AColor ret = new AColor(MaxPlusPINVOKE.FPValue_GetAColor__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public AColor GetAColor() {
    AColor ret = new AColor(MaxPlusPINVOKE.FPValue_GetAColor__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Box3 GetBox3(bool performScaling) {
    Box3 ret = new Box3(MaxPlusPINVOKE.FPValue_GetBox3__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Box3 GetBox3() {
    Box3 ret = new Box3(MaxPlusPINVOKE.FPValue_GetBox3__SWIG_1(swigCPtr), true);
    return ret;
  }

  public MaxGuid GetMaxGuid(bool performScaling) {
    MaxGuid ret = new MaxGuid(MaxPlusPINVOKE.FPValue_GetMaxGuid__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public MaxGuid GetMaxGuid() {
    MaxGuid ret = new MaxGuid(MaxPlusPINVOKE.FPValue_GetMaxGuid__SWIG_1(swigCPtr), true);
    return ret;
  }

  public IntList GetIntList(bool performScaling) {
    // List getters follow the object-getter pattern: each call wraps the returned pointer in a new
    // list object constructed with ownership true.
    IntList ret = new IntList(MaxPlusPINVOKE.FPValue_GetIntList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public IntList GetIntList() {
    IntList ret = new IntList(MaxPlusPINVOKE.FPValue_GetIntList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public FloatList GetFloatList(bool performScaling) {
    FloatList ret = new FloatList(MaxPlusPINVOKE.FPValue_GetFloatList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public FloatList GetFloatList() {
    FloatList ret = new FloatList(MaxPlusPINVOKE.FPValue_GetFloatList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public DWORDList GetDWORDList(bool performScaling) {
    DWORDList ret = new DWORDList(MaxPlusPINVOKE.FPValue_GetDWORDList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public DWORDList GetDWORDList() {
    DWORDList ret = new DWORDList(MaxPlusPINVOKE.FPValue_GetDWORDList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public BoolList GetBoolList(bool performScaling) {
    BoolList ret = new BoolList(MaxPlusPINVOKE.FPValue_GetBoolList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public BoolList GetBoolList() {
    BoolList ret = new BoolList(MaxPlusPINVOKE.FPValue_GetBoolList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Int64List GetInt64List(bool performScaling) {
    Int64List ret = new Int64List(MaxPlusPINVOKE.FPValue_GetInt64List__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Int64List GetInt64List() {
    Int64List ret = new Int64List(MaxPlusPINVOKE.FPValue_GetInt64List__SWIG_1(swigCPtr), true);
    return ret;
  }

  public DoubleList GetDoubleList(bool performScaling) {
    DoubleList ret = new DoubleList(MaxPlusPINVOKE.FPValue_GetDoubleList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public DoubleList GetDoubleList() {
    DoubleList ret = new DoubleList(MaxPlusPINVOKE.FPValue_GetDoubleList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Point3List GetPoint3List(bool performScaling) {
    Point3List ret = new Point3List(MaxPlusPINVOKE.FPValue_GetPoint3List__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Point3List GetPoint3List() {
    Point3List ret = new Point3List(MaxPlusPINVOKE.FPValue_GetPoint3List__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Point4List GetPoint4List(bool performScaling) {
    Point4List ret = new Point4List(MaxPlusPINVOKE.FPValue_GetPoint4List__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Point4List GetPoint4List() {
    Point4List ret = new Point4List(MaxPlusPINVOKE.FPValue_GetPoint4List__SWIG_1(swigCPtr), true);
    return ret;
  }

  public PCharList GetPCharList(bool performScaling) {
    // Returns a PCharList wrapper. Unlike GetPChar, nothing here converts its contents into
    // managed strings.
    PCharList ret = new PCharList(MaxPlusPINVOKE.FPValue_GetPCharList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public PCharList GetPCharList() {
    PCharList ret = new PCharList(MaxPlusPINVOKE.FPValue_GetPCharList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public StrList GetStrList(bool performScaling) {
    StrList ret = new StrList(MaxPlusPINVOKE.FPValue_GetStrList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public StrList GetStrList() {
    StrList ret = new StrList(MaxPlusPINVOKE.FPValue_GetStrList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public BitmapList GetBitmapList(bool performScaling) {
    BitmapList ret = new BitmapList(MaxPlusPINVOKE.FPValue_GetBitmapList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public BitmapList GetBitmapList() {
    BitmapList ret = new BitmapList(MaxPlusPINVOKE.FPValue_GetBitmapList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public IParamBlock2List GetIParamBlock2List(bool performScaling) {
    IParamBlock2List ret = new IParamBlock2List(MaxPlusPINVOKE.FPValue_GetIParamBlock2List__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public IParamBlock2List GetIParamBlock2List() {
    IParamBlock2List ret = new IParamBlock2List(MaxPlusPINVOKE.FPValue_GetIParamBlock2List__SWIG_1(swigCPtr), true);
    return ret;
  }

  public MtlList GetMtlList(bool performScaling) {
    MtlList ret = new MtlList(MaxPlusPINVOKE.FPValue_GetMtlList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public MtlList GetMtlList() {
    MtlList ret = new MtlList(MaxPlusPINVOKE.FPValue_GetMtlList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public TexmapList GetTexmapList(bool performScaling) {
    TexmapList ret = new TexmapList(MaxPlusPINVOKE.FPValue_GetTexmapList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public TexmapList GetTexmapList() {
    TexmapList ret = new TexmapList(MaxPlusPINVOKE.FPValue_GetTexmapList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public INodeList GetNodeList(bool performScaling) {
    // Returns INodeList under the name GetNodeList.
    INodeList ret = new INodeList(MaxPlusPINVOKE.FPValue_GetNodeList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public INodeList GetNodeList() {
    INodeList ret = new INodeList(MaxPlusPINVOKE.FPValue_GetNodeList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public ReferenceTargetList GetReferenceTargetList(bool performScaling) {
    ReferenceTargetList ret = new ReferenceTargetList(MaxPlusPINVOKE.FPValue_GetReferenceTargetList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public ReferenceTargetList GetReferenceTargetList() {
    ReferenceTargetList ret = new ReferenceTargetList(MaxPlusPINVOKE.FPValue_GetReferenceTargetList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public ObjectList GetObjectList(bool performScaling) {
    ObjectList ret = new ObjectList(MaxPlusPINVOKE.FPValue_GetObjectList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public ObjectList GetObjectList() {
    ObjectList ret = new ObjectList(MaxPlusPINVOKE.FPValue_GetObjectList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public ControlList GetControlList(bool performScaling) {
    ControlList ret = new ControlList(MaxPlusPINVOKE.FPValue_GetControlList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public ControlList GetControlList() {
    ControlList ret = new ControlList(MaxPlusPINVOKE.FPValue_GetControlList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public IPoint2List GetIPoint2List(bool performScaling) {
    IPoint2List ret = new IPoint2List(MaxPlusPINVOKE.FPValue_GetIPoint2List__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public IPoint2List GetIPoint2List() {
    IPoint2List ret = new IPoint2List(MaxPlusPINVOKE.FPValue_GetIPoint2List__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Matrix3List GetMatrix3List(bool performScaling) {
    Matrix3List ret = new Matrix3List(MaxPlusPINVOKE.FPValue_GetMatrix3List__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Matrix3List GetMatrix3List() {
    Matrix3List ret = new Matrix3List(MaxPlusPINVOKE.FPValue_GetMatrix3List__SWIG_1(swigCPtr), true);
    return ret;
  }

  public AngAxisList GetAngAxisList(bool performScaling) {
    AngAxisList ret = new AngAxisList(MaxPlusPINVOKE.FPValue_GetAngAxisList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public AngAxisList GetAngAxisList() {
    AngAxisList ret = new AngAxisList(MaxPlusPINVOKE.FPValue_GetAngAxisList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public QuatList GetQuatList(bool performScaling) {
    QuatList ret = new QuatList(MaxPlusPINVOKE.FPValue_GetQuatList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public QuatList GetQuatList() {
    QuatList ret = new QuatList(MaxPlusPINVOKE.FPValue_GetQuatList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public RayList GetRayList(bool performScaling) {
    RayList ret = new RayList(MaxPlusPINVOKE.FPValue_GetRayList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public RayList GetRayList() {
    RayList ret = new RayList(MaxPlusPINVOKE.FPValue_GetRayList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public Point2List GetPoint2List(bool performScaling) {
    Point2List ret = new Point2List(MaxPlusPINVOKE.FPValue_GetPoint2List__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public Point2List GetPoint2List() {
    Point2List ret = new Point2List(MaxPlusPINVOKE.FPValue_GetPoint2List__SWIG_1(swigCPtr), true);
    return ret;
  }

  public BitArrayList GetBitArrayList(bool performScaling) {
    BitArrayList ret = new BitArrayList(MaxPlusPINVOKE.FPValue_GetBitArrayList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public BitArrayList GetBitArrayList() {
    BitArrayList ret = new BitArrayList(MaxPlusPINVOKE.FPValue_GetBitArrayList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public ClassDescList GetClassDescList(bool performScaling) {
    ClassDescList ret = new ClassDescList(MaxPlusPINVOKE.FPValue_GetClassDescList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public ClassDescList GetClassDescList() {
    ClassDescList ret = new ClassDescList(MaxPlusPINVOKE.FPValue_GetClassDescList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public MeshList GetMeshList(bool performScaling) {
    MeshList ret = new MeshList(MaxPlusPINVOKE.FPValue_GetMeshList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public MeshList GetMeshList() {
    MeshList ret = new MeshList(MaxPlusPINVOKE.FPValue_GetMeshList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public IntervalList GetIntervalList(bool performScaling) {
    IntervalList ret = new IntervalList(MaxPlusPINVOKE.FPValue_GetIntervalList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public IntervalList GetIntervalList() {
    IntervalList ret = new IntervalList(MaxPlusPINVOKE.FPValue_GetIntervalList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public IObjectList GetIObjectList(bool performScaling) {
    IObjectList ret = new IObjectList(MaxPlusPINVOKE.FPValue_GetIObjectList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public IObjectList GetIObjectList() {
    IObjectList ret = new IObjectList(MaxPlusPINVOKE.FPValue_GetIObjectList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public FPInterfaceList GetFPInterfaceList(bool performScaling) {
    FPInterfaceList ret = new FPInterfaceList(MaxPlusPINVOKE.FPValue_GetFPInterfaceList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public FPInterfaceList GetFPInterfaceList() {
    FPInterfaceList ret = new FPInterfaceList(MaxPlusPINVOKE.FPValue_GetFPInterfaceList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public ColorList GetColorList(bool performScaling) {
    ColorList ret = new ColorList(MaxPlusPINVOKE.FPValue_GetColorList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public ColorList GetColorList() {
    ColorList ret = new ColorList(MaxPlusPINVOKE.FPValue_GetColorList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public FPValueList GetFPValueList(bool performScaling) {
    // Returns an FPValueList wrapper built with ownership true.
    FPValueList ret = new FPValueList(MaxPlusPINVOKE.FPValue_GetFPValueList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public FPValueList GetFPValueList() {
    FPValueList ret = new FPValueList(MaxPlusPINVOKE.FPValue_GetFPValueList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public AColorList GetAColorList(bool performScaling) {
    AColorList ret = new AColorList(MaxPlusPINVOKE.FPValue_GetAColorList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public AColorList GetAColorList() {
    AColorList ret = new AColorList(MaxPlusPINVOKE.FPValue_GetAColorList__SWIG_1(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t GetBox3List(bool performScaling) {
    // Box3 lists come back as the same SWIGTYPE_p_ handle class that the Box3-list Set overloads
    // take, constructed with ownership true like the other getters.
    SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t ret = new SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t(MaxPlusPINVOKE.FPValue_GetBox3List__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t GetBox3List() {
    SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t ret = new SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t(MaxPlusPINVOKE.FPValue_GetBox3List__SWIG_1(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t GetMaxGuidList(bool performScaling) {
    // MaxGuid lists come back as their SWIGTYPE_p_ handle class, also with ownership true.
    SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t ret = new SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t(MaxPlusPINVOKE.FPValue_GetMaxGuidList__SWIG_0(swigCPtr, performScaling), true);
    return ret;
  }

  public SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t GetMaxGuidList() {
    SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t ret = new SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t(MaxPlusPINVOKE.FPValue_GetMaxGuidList__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// List overloads with a targetType: the type code sits between the list handle and the flag in
  /// the native call, and the pending check follows as in the other handle-based Set overloads.
  /// </summary>
  public void Set(IntList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_214(swigCPtr, IntList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IntList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_215(swigCPtr, IntList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FloatList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_216(swigCPtr, FloatList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FloatList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_217(swigCPtr, FloatList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(DWORDList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_218(swigCPtr, DWORDList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(DWORDList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_219(swigCPtr, DWORDList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BoolList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_220(swigCPtr, BoolList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BoolList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_221(swigCPtr, BoolList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Int64List x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_222(swigCPtr, Int64List.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Int64List x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_223(swigCPtr, Int64List.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(DoubleList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_224(swigCPtr, DoubleList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(DoubleList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_225(swigCPtr, DoubleList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Point3List with a type code, using its own native entry point rather than the one without a
  /// type code.
  /// </summary>
  public void Set(Point3List x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_226(swigCPtr, Point3List.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point3List x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_227(swigCPtr, Point3List.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point4List x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_228(swigCPtr, Point4List.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point4List x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_229(swigCPtr, Point4List.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(PCharList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_230(swigCPtr, PCharList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(PCharList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_231(swigCPtr, PCharList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// StrList with a type code. PCharList has its own targetType pair just above.
  /// </summary>
  public void Set(StrList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_232(swigCPtr, StrList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(StrList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_233(swigCPtr, StrList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BitmapList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_234(swigCPtr, BitmapList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BitmapList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_235(swigCPtr, BitmapList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IParamBlock2List x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_236(swigCPtr, IParamBlock2List.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IParamBlock2List x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_237(swigCPtr, IParamBlock2List.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(MtlList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_238(swigCPtr, MtlList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(MtlList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_239(swigCPtr, MtlList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(TexmapList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_240(swigCPtr, TexmapList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(TexmapList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_241(swigCPtr, TexmapList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// INodeList with a type code, passed through INodeList.getCPtr.
  /// </summary>
  public void Set(INodeList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_242(swigCPtr, INodeList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(INodeList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_243(swigCPtr, INodeList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ReferenceTargetList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_244(swigCPtr, ReferenceTargetList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ReferenceTargetList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_245(swigCPtr, ReferenceTargetList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ObjectList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_246(swigCPtr, ObjectList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ObjectList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_247(swigCPtr, ObjectList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ControlList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_248(swigCPtr, ControlList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ControlList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_249(swigCPtr, ControlList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IPoint2List x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_250(swigCPtr, IPoint2List.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IPoint2List x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_251(swigCPtr, IPoint2List.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Matrix3List x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_252(swigCPtr, Matrix3List.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Matrix3List x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_253(swigCPtr, Matrix3List.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AngAxisList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_254(swigCPtr, AngAxisList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AngAxisList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_255(swigCPtr, AngAxisList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(QuatList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_256(swigCPtr, QuatList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(QuatList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_257(swigCPtr, QuatList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(RayList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_258(swigCPtr, RayList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(RayList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_259(swigCPtr, RayList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Point2List with a type code. IPoint2List has a separate targetType pair above.
  /// </summary>
  public void Set(Point2List x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_260(swigCPtr, Point2List.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(Point2List x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_261(swigCPtr, Point2List.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BitArrayList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_262(swigCPtr, BitArrayList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(BitArrayList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_263(swigCPtr, BitArrayList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ClassDescList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_264(swigCPtr, ClassDescList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ClassDescList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_265(swigCPtr, ClassDescList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(MeshList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_266(swigCPtr, MeshList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(MeshList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_267(swigCPtr, MeshList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IntervalList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_268(swigCPtr, IntervalList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IntervalList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_269(swigCPtr, IntervalList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IObjectList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_270(swigCPtr, IObjectList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(IObjectList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_271(swigCPtr, IObjectList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FPInterfaceList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_272(swigCPtr, FPInterfaceList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FPInterfaceList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_273(swigCPtr, FPInterfaceList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ColorList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_274(swigCPtr, ColorList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(ColorList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_275(swigCPtr, ColorList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// FPValueList with a type code, using the same handle-plus-check sequence.
  /// </summary>
  public void Set(FPValueList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_276(swigCPtr, FPValueList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(FPValueList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_277(swigCPtr, FPValueList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AColorList x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_278(swigCPtr, AColorList.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(AColorList x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_279(swigCPtr, AColorList.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Box3 list with a type code, still using the SWIGTYPE_p_ handle class as its parameter.
  /// </summary>
  public void Set(SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_280(swigCPtr, SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_281(swigCPtr, SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__Box3___Box3_t.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t x, int targetType, bool performScaling) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_282(swigCPtr, SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t.getCPtr(x), targetType, performScaling);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// MaxGuid list with a type code and no flag, calling the last Set entry point in this class.
  /// </summary>
  public void Set(SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t x, int targetType) {
    MaxPlusPINVOKE.FPValue_Set__SWIG_283(swigCPtr, SWIGTYPE_p_Autodesk__Max__ListT_Autodesk__Max__MaxGuid_MaxSDK__MaxGuid_t.getCPtr(x), targetType);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
