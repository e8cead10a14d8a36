/*
 * Wraps a native base-object pointer for managed callers, forwarding each public method to a
 * matching MaxPlusPINVOKE entry point with the stored handle. The wrapper keeps its own HandleRef
 * alongside the upcast pointer held by ReferenceTarget, and Dispose releases this level before
 * calling the base. Calls that pass wrapper arguments check the pending native exception slot
 * afterwards and rethrow from it. Calls taking only numbers and flags return the native result
 * directly. Returned Box3, WStr and InterfaceServer wrappers are created with their ownership flag
 * set.
 */
namespace Autodesk.Max.MaxPlus
{
    using System;
    using System.Runtime.InteropServices;
    using Autodesk.Max;
    public class BaseObject : ReferenceTarget
    {
        /// <summary>
        /// Handle to the native object as this type sees it. It becomes IntPtr.Zero after Dispose,
        /// so any later method call passes a zero handle to native code.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// The base receives the pointer converted by BaseObject_SWIGUpcast, while this class keeps
        /// the unconverted cPtr, so each level holds the pointer form its own native calls expect.
        /// cMemoryOwn decides whether Dispose deletes the native object.
        /// </summary>
        internal BaseObject(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.BaseObject_SWIGUpcast(cPtr), cMemoryOwn)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        /// <summary>
        /// Lets other wrappers pass this object to native calls. A null argument yields a zero
        /// handle rather than throwing NullReferenceException.
        /// </summary>
        internal static HandleRef getCPtr(BaseObject obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        /// <summary>
        /// Reached only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~BaseObject()
        {
            Dispose();
        }
        public override void Dispose()
        {
            // The lock keeps an explicit Dispose and another thread's Dispose on the same object
            // from interleaving.
            lock(this)
            {
                if (swigCPtr.Handle != IntPtr.Zero)
                {
                    // The ownership flag is inherited. Non-owning wrappers skip the delete but
                    // still drop their handle below.
                    if (swigCMemOwn)
                    {
                        // The flag is cleared before deleting, so a repeated Dispose cannot delete
                        // the same native object twice.
                        swigCMemOwn = false;
                        MaxPlusPINVOKE.delete_BaseObject(swigCPtr);
                    }
                    // Zeroing the handle makes later Dispose calls skip this block entirely.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                // The base then releases its own upcast handle, still inside the lock.
                base.Dispose();
            }
        }
  public static BaseObject _CastFrom(InterfaceServer b) {
    // The result is wrapped as an owner even when the native cast returns a zero pointer; that
    // wrapper's Dispose then deletes nothing. Because the wrapper is built before the exception
    // check, on error it is left for the finalizer.
    BaseObject ret = new BaseObject(MaxPlusPINVOKE.BaseObject__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ClearSelection(int selLevel) {
    // Unlike the methods that pass wrapper arguments, this call performs no pending-exception
    // check. The same holds for SelectAll and InvertSelection.
    MaxPlusPINVOKE.BaseObject_ClearSelection(swigCPtr, selLevel);
  }

  public void SelectAll(int selLevel) {
    MaxPlusPINVOKE.BaseObject_SelectAll(swigCPtr, selLevel);
  }

  public void InvertSelection(int selLevel) {
    MaxPlusPINVOKE.BaseObject_InvertSelection(swigCPtr, selLevel);
  }

  public bool SupportsNamedSubSels() {
    return MaxPlusPINVOKE.BaseObject_SupportsNamedSubSels(swigCPtr);
  }

  /// <summary>
  /// WStr.getCPtr turns a null setName into a zero handle. Any error raised natively is rethrown
  /// here from the pending slot.
  /// </summary>
  public void ActivateSubSelSet(WStr setName) {
    MaxPlusPINVOKE.BaseObject_ActivateSubSelSet(swigCPtr, WStr.getCPtr(setName));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void NewSetFromCurSel(WStr setName) {
    MaxPlusPINVOKE.BaseObject_NewSetFromCurSel(swigCPtr, WStr.getCPtr(setName));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveSubSelSet(WStr setName) {
    MaxPlusPINVOKE.BaseObject_RemoveSubSelSet(swigCPtr, WStr.getCPtr(setName));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetupNamedSelDropDown() {
    MaxPlusPINVOKE.BaseObject_SetupNamedSelDropDown(swigCPtr);
  }

  public int GetNumNamedSelSets() {
    return MaxPlusPINVOKE.BaseObject_GetNumNamedSelSets(swigCPtr);
  }

  public WStr GetNamedSelSetName(int i) {
    // The returned WStr is created as owner of its native string. The index i is forwarded without
    // any range check on this side.
    WStr ret = new WStr(MaxPlusPINVOKE.BaseObject_GetNamedSelSetName(swigCPtr, i), true);
    return ret;
  }

  public void SetNamedSelSetName(int i, WStr newName) {
    // Both the index and the name go to native code unchanged. Errors surface only through the
    // pending-exception check that follows.
    MaxPlusPINVOKE.BaseObject_SetNamedSelSetName(swigCPtr, i, WStr.getCPtr(newName));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each of the four HitTest overloads calls its own native entry point. SWIG_1 omits t, SWIG_2
  /// omits mc, and SWIG_3 omits both, so shorter overloads drop trailing arguments rather than
  /// passing placeholder values.
  /// </summary>
  public int HitTest(INode inode, int type, int crossing, int flags, IPoint2 p, Viewport vpt, ModContext mc, int t) {
    int ret = MaxPlusPINVOKE.BaseObject_HitTest__SWIG_0(swigCPtr, INode.getCPtr(inode), type, crossing, flags, IPoint2.getCPtr(p), Viewport.getCPtr(vpt), ModContext.getCPtr(mc), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int HitTest(INode inode, int type, int crossing, int flags, IPoint2 p, Viewport vpt, ModContext mc) {
    int ret = MaxPlusPINVOKE.BaseObject_HitTest__SWIG_1(swigCPtr, INode.getCPtr(inode), type, crossing, flags, IPoint2.getCPtr(p), Viewport.getCPtr(vpt), ModContext.getCPtr(mc));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int HitTest(INode inode, int type, int crossing, int flags, IPoint2 p, Viewport vpt, int t) {
    int ret = MaxPlusPINVOKE.BaseObject_HitTest__SWIG_2(swigCPtr, INode.getCPtr(inode), type, crossing, flags, IPoint2.getCPtr(p), Viewport.getCPtr(vpt), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int HitTest(INode inode, int type, int crossing, int flags, IPoint2 p, Viewport vpt) {
    int ret = MaxPlusPINVOKE.BaseObject_HitTest__SWIG_3(swigCPtr, INode.getCPtr(inode), type, crossing, flags, IPoint2.getCPtr(p), Viewport.getCPtr(vpt));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Box3 GetWorldBoundBox(INode inode, Viewport vp, int t) {
    // Each call returns a new Box3 wrapper owned by the caller. The overload without t uses a
    // separate native entry point.
    Box3 ret = new Box3(MaxPlusPINVOKE.BaseObject_GetWorldBoundBox__SWIG_0(swigCPtr, INode.getCPtr(inode), Viewport.getCPtr(vp), t), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Box3 GetWorldBoundBox(INode inode, Viewport vp) {
    Box3 ret = new Box3(MaxPlusPINVOKE.BaseObject_GetWorldBoundBox__SWIG_1(swigCPtr, INode.getCPtr(inode), Viewport.getCPtr(vp)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Box3 GetLocalBoundBox(INode inode, Viewport vp, int t) {
    // Follows the same pattern as GetWorldBoundBox: a fresh owning Box3, then the exception check.
    Box3 ret = new Box3(MaxPlusPINVOKE.BaseObject_GetLocalBoundBox__SWIG_0(swigCPtr, INode.getCPtr(inode), Viewport.getCPtr(vp), t), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Box3 GetLocalBoundBox(INode inode, Viewport vp) {
    Box3 ret = new Box3(MaxPlusPINVOKE.BaseObject_GetLocalBoundBox__SWIG_1(swigCPtr, INode.getCPtr(inode), Viewport.getCPtr(vp)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetObjectName(bool localized) {
    // PtrToStringUni copies the UTF-16 text into a managed string and returns null for a zero
    // pointer. The native buffer is not released here.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.BaseObject_GetObjectName(swigCPtr, localized));
  }

  public bool OKToChangeTopology(WStr modName) {
    // The boolean is captured before the exception check, so on a native error it is discarded and
    // the exception propagates instead.
    bool ret = MaxPlusPINVOKE.BaseObject_OKToChangeTopology(swigCPtr, WStr.getCPtr(modName));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ChangeTopology() {
    return MaxPlusPINVOKE.BaseObject_ChangeTopology(swigCPtr);
  }

  public void ForceNotify(Interval i) {
    // Interval.getCPtr maps a null interval to a zero handle before the call.
    MaxPlusPINVOKE.BaseObject_ForceNotify(swigCPtr, Interval.getCPtr(i));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Move overloads mirror HitTest: SWIG_1 drops t and SWIG_2 drops both localOrigin and t. All
  /// three rethrow pending native errors.
  /// </summary>
  public void Move(Matrix3 partm, Matrix3 tmAxis, Point3 val, bool localOrigin, int t) {
    MaxPlusPINVOKE.BaseObject_Move__SWIG_0(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val), localOrigin, t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Move(Matrix3 partm, Matrix3 tmAxis, Point3 val, bool localOrigin) {
    MaxPlusPINVOKE.BaseObject_Move__SWIG_1(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val), localOrigin);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Move(Matrix3 partm, Matrix3 tmAxis, Point3 val) {
    MaxPlusPINVOKE.BaseObject_Move__SWIG_2(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Rotate takes a Quat where Move and Scale take a Point3. Its overloads drop trailing arguments
  /// in the same way.
  /// </summary>
  public void Rotate(Matrix3 partm, Matrix3 tmAxis, Quat val, bool localOrigin, int t) {
    MaxPlusPINVOKE.BaseObject_Rotate__SWIG_0(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Quat.getCPtr(val), localOrigin, t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(Matrix3 partm, Matrix3 tmAxis, Quat val, bool localOrigin) {
    MaxPlusPINVOKE.BaseObject_Rotate__SWIG_1(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Quat.getCPtr(val), localOrigin);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(Matrix3 partm, Matrix3 tmAxis, Quat val) {
    MaxPlusPINVOKE.BaseObject_Rotate__SWIG_2(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Quat.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Scale shares Move's signatures and overload layout. Only the native entry points differ.
  /// </summary>
  public void Scale(Matrix3 partm, Matrix3 tmAxis, Point3 val, bool localOrigin, int t) {
    MaxPlusPINVOKE.BaseObject_Scale__SWIG_0(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val), localOrigin, t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(Matrix3 partm, Matrix3 tmAxis, Point3 val, bool localOrigin) {
    MaxPlusPINVOKE.BaseObject_Scale__SWIG_1(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val), localOrigin);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(Matrix3 partm, Matrix3 tmAxis, Point3 val) {
    MaxPlusPINVOKE.BaseObject_Scale__SWIG_2(swigCPtr, Matrix3.getCPtr(partm), Matrix3.getCPtr(tmAxis), Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every Transform* method forwards t unchanged and performs no pending-exception check.
  /// </summary>
  public void TransformStart(int t) {
    MaxPlusPINVOKE.BaseObject_TransformStart(swigCPtr, t);
  }

  public void TransformHoldingStart(int t) {
    MaxPlusPINVOKE.BaseObject_TransformHoldingStart(swigCPtr, t);
  }

  public void TransformHoldingFinish(int t) {
    MaxPlusPINVOKE.BaseObject_TransformHoldingFinish(swigCPtr, t);
  }

  public void TransformFinish(int t) {
    MaxPlusPINVOKE.BaseObject_TransformFinish(swigCPtr, t);
  }

  public void TransformCancel(int t) {
    MaxPlusPINVOKE.BaseObject_TransformCancel(swigCPtr, t);
  }

  public bool HasUVW() {
    // The parameterless form and the mapChannel form call distinct native entry points.
    return MaxPlusPINVOKE.BaseObject_HasUVW__SWIG_0(swigCPtr);
  }

  public bool HasUVW(int mapChannel) {
    return MaxPlusPINVOKE.BaseObject_HasUVW__SWIG_1(swigCPtr, mapChannel);
  }

  public void SetGenUVW(bool sw) {
    // As with HasUVW, the overload with mapChannel uses a separate native function, and neither
    // checks for pending exceptions.
    MaxPlusPINVOKE.BaseObject_SetGenUVW__SWIG_0(swigCPtr, sw);
  }

  public void SetGenUVW(int mapChannel, bool sw) {
    MaxPlusPINVOKE.BaseObject_SetGenUVW__SWIG_1(swigCPtr, mapChannel, sw);
  }

  public int GetNumSubObjTypes() {
    return MaxPlusPINVOKE.BaseObject_GetNumSubObjTypes(swigCPtr);
  }

  public InterfaceServer GetSubObjType(int i) {
    // The result is wrapped with its ownership flag set, even though it comes from an index lookup
    // on this object.
    InterfaceServer ret = new InterfaceServer(MaxPlusPINVOKE.BaseObject_GetSubObjType(swigCPtr, i), true);
    return ret;
  }

  public WStr GetSubObjTypeName(int i) {
    // Like GetNamedSelSetName, this returns an owning WStr. The index is not range-checked here.
    WStr ret = new WStr(MaxPlusPINVOKE.BaseObject_GetSubObjTypeName(swigCPtr, i), true);
    return ret;
  }

  public int GetSubObjectLevel() {
    // Returns the native value directly, without any exception check.
    return MaxPlusPINVOKE.BaseObject_GetSubObjectLevel(swigCPtr);
  }

  public bool HasViewDependentBoundingBox() {
    return MaxPlusPINVOKE.BaseObject_HasViewDependentBoundingBox(swigCPtr);
  }

}
}
