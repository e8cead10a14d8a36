/*
 * Exposes a native scene node to managed code as a wrapper that holds the node's native pointer
 * and forwards each property and method to a matching entry point on MaxPlusPINVOKE. Properties
 * are thin shims over Get/Set method pairs, so every read or write crosses into native code, and
 * every object-valued read builds a fresh owning wrapper. Calls that take other wrappers turn them
 * into raw handles with their getCPtr helpers, then check SWIGPendingException and rethrow
 * anything the native layer left pending. Native memory is released through Dispose, reached
 * explicitly or from the finalizer, and only when the wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The node keeps its own typed pointer in swigCPtr, while the ReferenceTarget base is given the
/// upcast pointer. INode members pass swigCPtr and inherited members use the base's handle, so the
/// two pointers must not be swapped when members are added.
/// </summary>
public class INode : ReferenceTarget {
  /// <summary>
  /// Native node pointer for this wrapper. HandleRef keeps the wrapper reachable for the length of
  /// each P/Invoke call, so the finalizer cannot run in the middle of a call. Dispose sets it to a
  /// zero handle, and Dispose checks for that zero handle to skip repeated releases.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Internal, so only this assembly builds wrappers straight from raw pointers. cMemoryOwn decides
  /// whether Dispose deletes the native node, and every factory and getter in this class passes
  /// true. The base is given the pointer converted by INode_SWIGUpcast, while this class stores the
  /// unconverted cPtr for its own calls.
  /// </summary>
  internal INode(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.INode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a possibly null wrapper into the handle native calls expect. A null wrapper becomes a
  /// zero pointer with no owner, so passing null to SetParent, AttachChild and similar methods
  /// sends a null node to native code instead of throwing in C#.
  /// </summary>
  internal static HandleRef getCPtr(INode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when the wrapper was never disposed, because Dispose suppresses finalization. It
  /// goes through the same Dispose path, so an owned native node is still deleted exactly once.
  /// </summary>
  ~INode() {
    Dispose();
  }

  /// <summary>
  /// Releases the native node at most once per wrapper, then always hands over to base.Dispose,
  /// even when this level had nothing left to release.
  /// </summary>
  public override void Dispose() {
    // Locking on the wrapper keeps an explicit Dispose and the finalizer, or two threads, from
    // both passing the handle check and deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before delete_INode, so any later call sees it false. A
        // wrapper built with cMemoryOwn false only drops its handle here and leaves the native
        // node alive.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_INode(swigCPtr);
        }
        // After the handle is zeroed, later Dispose calls skip straight to the base, and any
        // further INode method on this wrapper passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once released, this wrapper needs no finalization. The base then disposes its own upcast
      // handle under the same lock.
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each access makes a native call. The getter converts the returned UTF-16 pointer with
  /// Marshal.PtrToStringUni, which gives null, not an empty string, for a zero pointer.
  /// </summary>
  public string Name { get { return GetName(); } set { SetName(value); } }

  /// <summary>
  /// Every read wraps the native material in a new owning Mtl, so two reads of the same material
  /// give two distinct objects, and reference equality between them is false.
  /// </summary>
  public Mtl Material { get { return GetMaterial(); } set { SetMaterial(value); } }

  /// <summary>
  /// Read-only, because only a native getter is exposed. It is marshalled the same way as Name.
  /// </summary>
  public string LayerName { get { return GetLayerName(); } }

  /// <summary>
  /// FaceCount and VertexCount use the native overloads that take no time argument. Call
  /// GetFaceCount(t) or GetVertexCount(t) to ask about a specific time.
  /// </summary>
  public int FaceCount { get { return GetFaceCount(); } }

  public int VertexCount { get { return GetVertexCount(); } }

  /// <summary>
  /// The getter returns a new owning Color on each read. The setter passes the Color's handle and
  /// rethrows any exception the native call left pending.
  /// </summary>
  public Color WireColor { get { return GetWireColor(); } set { SetWireColor(value); } }

  /// <summary>
  /// Object and BaseObject go to separate native calls, GetObject and GetBaseObject. Both setters
  /// run a pending-exception check after the call.
  /// </summary>
  public Autodesk.Max.MaxPlus.Object Object { get { return GetObject(); } set { SetObject(value); } }

  public Autodesk.Max.MaxPlus.Object BaseObject { get { return GetBaseObject(); } set { SetBaseObject(value); } }

  /// <summary>
  /// The unprefixed transform properties use the world-space accessors with no time argument. For
  /// example, Position reads GetWorldPosition(), not GetLocalPosition().
  /// </summary>
  public Point3 Position { get { return GetWorldPosition(); } set { SetWorldPosition(value); } }

  public Quat Rotation { get { return GetWorldRotation(); } set { SetWorldRotation(value); } }

  public Point3 Scaling { get { return GetWorldScale(); } set { SetWorldScale(value); } }

  /// <summary>
  /// Transform works on the whole world matrix, while Position, Rotation and Scaling each use their
  /// own native call. Writing Position therefore does not pass through a Matrix3.
  /// </summary>
  public Matrix3 Transform { get { return GetWorldTM(); } set { SetWorldTM(value); } }

  /// <summary>
  /// The Local* properties go through the Get/SetLocal* methods, which are native entry points
  /// separate from the world ones, again without a time argument.
  /// </summary>
  public Point3 LocalPosition { get { return GetLocalPosition(); } set { SetLocalPosition(value); } }

  public Quat LocalRotation { get { return GetLocalRotation(); } set { SetLocalRotation(value); } }

  public Point3 LocalScaling { get { return GetLocalScale(); } set { SetLocalScale(value); } }

  public Matrix3 LocalTransform { get { return GetLocalTM(); } set { SetLocalTM(value); } }

  /// <summary>
  /// Setting Parent calls the one-argument SetParent, so the native default for the time argument
  /// applies. A null value reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public INode Parent { get { return GetParent(); } set { SetParent(value); } }

  public int NumChildren { get { return GetNumChildren(); } }

  public int NumModifiers { get { return GetNumModifiers(); } }

  public bool IsRoot { get { return GetIsRoot(); } }

  /// <summary>
  /// X, Y and Z call per-axis native getters and setters instead of reading or writing Position.
  /// Setting X alone makes one native call and does not touch Y or Z on the managed side.
  /// </summary>
  public float X { get { return GetPositionX(); } set { SetPositionX(value); } }

  public float Y { get { return GetPositionY(); } set { SetPositionY(value); } }

  public float Z { get { return GetPositionZ(); } set { SetPositionZ(value); } }

  /// <summary>
  /// Enumeration is lazy: the iterator body does not run until the first MoveNext, so creating the
  /// enumerable makes no native call.
  /// </summary>
  public System.Collections.Generic.IEnumerable<INode> Children {
    get {
      // n is read once, when iteration starts. With 3 children the loop yields GetChild(0),
      // GetChild(1) and GetChild(2), each a new owning wrapper, and it keeps that range even if
      // the hierarchy changes during iteration.
      int n = GetNumChildren();
      for (int i = 0; i < n; i++)
        yield return GetChild(i);
    }
  }

  /// <summary>
  /// Works the same way as Children: the modifier count is read once at the first MoveNext, and
  /// each Modifier is fetched by index only when it is yielded.
  /// </summary>
  public System.Collections.Generic.IEnumerable<Modifier> Modifiers {
    get {
      int n = GetNumModifiers();
      for (int i = 0; i < n; i++)
        yield return GetModifier(i);
    }
  }

  /// <summary>
  /// The getter calls IsNodeHidden() with its native defaults, but the setter writes through
  /// SetHidden. The two directions therefore use different native calls, and IsHidden or
  /// IsObjectHidden can report differently.
  /// </summary>
  public bool Hide { get { return IsNodeHidden(); } set { SetHidden(value); } }

  /// <summary>
  /// As with Hide, reading goes through IsFrozen while writing goes through SetFrozen.
  /// UnfreezeObjectAndLayer is a separate path that this property does not use.
  /// </summary>
  public bool Freeze { get { return IsFrozen(); } set { SetFrozen(value); } }

  /// <summary>
  /// The display flags from here to ShadeVertexColors each map one-to-one to a native getter and
  /// setter pair. Nothing is cached in the wrapper, so every access reflects the native state at
  /// that moment.
  /// </summary>
  public bool SeeThrough { get { return GetSeeThrough(); } set { SetSeeThrough(value); } }

  public bool BoxMode { get { return GetBoxMode(); } set { SetBoxMode(value); } }

  public bool BackfaceCull { get { return GetBackCull(); } set { SetBackCull(value); } }

  public bool AllEdges { get { return GetAllEdges(); } set { SetAllEdges(value); } }

  public bool VertexTicks { get { return GetVertTicks(); } set { SetVertTicks(value); } }

  public bool Trajectory { get { return GetTrajectoryON(); } set { SetTrajectoryON(value); } }

  public bool IgnoreExtents { get { return GetIgnoreExtents(); } set { SetIgnoreExtents(value); } }

  public bool ShowFrozenWithMtl { get { return GetShowFrozenWithMtl(); } set { SetShowFrozenWithMtl(value); } }

  public bool NeverDegrade { get { return GetNeverDegrade(); } set { SetNeverDegrade(value); } }

  public bool VertexColorMode { get { return GetVertexColorMode(); } set { SetVertexColorMode(value); } }

  public bool ShadeVertexColors { get { return GetShadeVertexColors(); } set { SetShadeVertexColors(value); } }

  /// <summary>
  /// VertexColorType and VertexColorMapChannel pass raw ints straight through. No range or enum
  /// check happens in C#.
  /// </summary>
  public int VertexColorType { get { return GetVertexColorType(); } set { SetVertexColorType(value); } }

  public int VertexColorMapChannel { get { return GetVertexColorMapChannel(); } set { SetVertexColorMapChannel(value); } }

  /// <summary>
  /// Visibility uses the time-less GetVisibility/SetVisibility overloads. Use the overloads that
  /// take t to read or set the value at a particular time.
  /// </summary>
  public float Visibility { get { return GetVisibility(); } set { SetVisibility(value); } }

  /// <summary>
  /// The render and visibility flags from here to RenderOccluded are plain bool pass-throughs to
  /// native getter and setter pairs.
  /// </summary>
  public bool Renderable { get { return GetRenderable(); } set { SetRenderable(value); } }

  public bool InheritVisibility { get { return GetInheritVisibility(); } set { SetInheritVisibility(value); } }

  public bool PrimaryVisibility { get { return GetPrimaryVisibility(); } set { SetPrimaryVisibility(value); } }

  public bool SecondaryVisibility { get { return GetSecondaryVisibility(); } set { SetSecondaryVisibility(value); } }

  public bool CastShadows { get { return GetCastShadows(); } set { SetCastShadows(value); } }

  public bool ReceiveShadows { get { return GetReceiveShadows(); } set { SetReceiveShadows(value); } }

  public bool ApplyAtmospherics { get { return GetApplyAtmospherics(); } set { SetApplyAtmospherics(value); } }

  public bool RenderOccluded { get { return GetRenderOccluded(); } set { SetRenderOccluded(value); } }

  /// <summary>
  /// The G-buffer ID is carried as an unsigned 32-bit value in both directions with no conversion.
  /// </summary>
  public uint GBufferID { get { return GetGBufID(); } set { SetGBufID(value); } }

  public bool MotionBlurEnabled { get { return GetMotionBlurOnOff(); } set { SetMotionBlurOnOff(value); } }

  /// <summary>
  /// MotionBlurMultiplier maps to the image blur multiplier accessors, using their time-less
  /// overloads, while MotionBlurType passes an int unchanged.
  /// </summary>
  public float MotionBlurMultiplier { get { return GetImageBlurMultiplier(); } set { SetImageBlurMultiplier(value); } }

  public int MotionBlurType { get { return GetMotionBlurType(); } set { SetMotionBlurType(value); } }

  /// <summary>
  /// The native layer casts the InterfaceServer's handle to a node. The owning wrapper is built
  /// before the pending check, so if an exception is thrown that wrapper is dropped and is released
  /// later by its finalizer.
  /// </summary>
  public static INode _CastFrom(InterfaceServer b) {
    INode ret = new INode(MaxPlusPINVOKE.INode__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps a raw node pointer the caller already holds. The pointer stored here is the one
  /// INode__CreateWrapper returns, and because the wrapper owns it, Dispose deletes that returned
  /// pointer rather than inode_pointer itself.
  /// </summary>
  public static INode _CreateWrapper(IntPtr inode_pointer) {
    return new INode(MaxPlusPINVOKE.INode__CreateWrapper(inode_pointer), true);
  }

  /// <summary>
  /// Same as _CreateWrapper, but the input pointer refers to an FPValue, and the native call
  /// supplies the node pointer that the new owning wrapper holds.
  /// </summary>
  public static INode _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new INode(MaxPlusPINVOKE.INode__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  /// <summary>
  /// The raw pointer is handed to native code together with this wrapper's handle. swigCPtr itself
  /// is not reassigned, so Dispose still acts on the pointer the wrapper was built with.
  /// </summary>
  public void _SetValue(IntPtr inode_pointer) {
    MaxPlusPINVOKE.INode__SetValue(swigCPtr, inode_pointer);
  }

  /// <summary>
  /// Overrides the base's _ToString. It returns an owning SWIGTYPE_p_WStr, so the caller is
  /// responsible for disposing it.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.INode__ToString(swigCPtr), true);
  }

  public string GetName() {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.INode_GetName(swigCPtr));
  }

  /// <summary>
  /// The string is marshalled by the P/Invoke declaration on MaxPlusPINVOKE, and no
  /// pending-exception check follows the call.
  /// </summary>
  public void SetName(string s) {
    MaxPlusPINVOKE.INode_SetName(swigCPtr, s);
  }

  /// <summary>
  /// Each call wraps the result in a new owning Mtl, and Material reads through this method.
  /// </summary>
  public Mtl GetMaterial() {
    return new Mtl(MaxPlusPINVOKE.INode_GetMaterial(swigCPtr), true);
  }

  /// <summary>
  /// The material's handle comes from Mtl.getCPtr, so a null argument arrives at native code as a
  /// zero pointer. Any pending exception is rethrown before returning.
  /// </summary>
  public void SetMaterial(Mtl matl) {
    MaxPlusPINVOKE.INode_SetMaterial(swigCPtr, Mtl.getCPtr(matl));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetLayerName() {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.INode_GetLayerName(swigCPtr));
  }

  /// <summary>
  /// The overload with t asks for the count at that time value. The parameterless overload calls a
  /// separate native entry that applies its own default, and no default is filled in here.
  /// </summary>
  public int GetFaceCount(int t) {
    return MaxPlusPINVOKE.INode_GetFaceCount__SWIG_0(swigCPtr, t);
  }

  public int GetFaceCount() {
    return MaxPlusPINVOKE.INode_GetFaceCount__SWIG_1(swigCPtr);
  }

  public int GetVertexCount(int t) {
    return MaxPlusPINVOKE.INode_GetVertexCount__SWIG_0(swigCPtr, t);
  }

  public int GetVertexCount() {
    return MaxPlusPINVOKE.INode_GetVertexCount__SWIG_1(swigCPtr);
  }

  public Color GetWireColor() {
    return new Color(MaxPlusPINVOKE.INode_GetWireColor(swigCPtr), true);
  }

  public void SetWireColor(Color newcolor) {
    MaxPlusPINVOKE.INode_SetWireColor(swigCPtr, Color.getCPtr(newcolor));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes the node's own hidden flag. UnhideObjectAndLayer is a separate entry point whose
  /// dolayer argument chooses whether the layer is included.
  /// </summary>
  public void SetHidden(bool onOff) {
    MaxPlusPINVOKE.INode_SetHidden(swigCPtr, onOff);
  }

  /// <summary>
  /// dolayer is forwarded unchanged. The parameterless overload below calls its own native entry
  /// with whatever default that entry supplies.
  /// </summary>
  public void UnhideObjectAndLayer(bool dolayer) {
    MaxPlusPINVOKE.INode_UnhideObjectAndLayer__SWIG_0(swigCPtr, dolayer);
  }

  public void UnhideObjectAndLayer() {
    MaxPlusPINVOKE.INode_UnhideObjectAndLayer__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Object-level hidden query, separate from IsHidden and IsNodeHidden. The three can be combined
  /// to tell where a hide comes from.
  /// </summary>
  public bool IsObjectHidden() {
    return MaxPlusPINVOKE.INode_IsObjectHidden(swigCPtr);
  }

  /// <summary>
  /// hflags is passed through as a raw bit mask and forRenderer as a flag. The shorter overloads
  /// leave those values to separate native entries.
  /// </summary>
  public bool IsHidden(uint hflags, bool forRenderer) {
    return MaxPlusPINVOKE.INode_IsHidden__SWIG_0(swigCPtr, hflags, forRenderer);
  }

  public bool IsHidden(uint hflags) {
    return MaxPlusPINVOKE.INode_IsHidden__SWIG_1(swigCPtr, hflags);
  }

  public bool IsHidden() {
    return MaxPlusPINVOKE.INode_IsHidden__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// IsNodeHidden() with no argument is what the Hide property reads. This overload lets a caller
  /// pass forRenderer explicitly.
  /// </summary>
  public bool IsNodeHidden(bool forRenderer) {
    return MaxPlusPINVOKE.INode_IsNodeHidden__SWIG_0(swigCPtr, forRenderer);
  }

  public bool IsNodeHidden() {
    return MaxPlusPINVOKE.INode_IsNodeHidden__SWIG_1(swigCPtr);
  }

  public void SetFrozen(bool onOff) {
    MaxPlusPINVOKE.INode_SetFrozen(swigCPtr, onOff);
  }

  /// <summary>
  /// Follows the same pattern as UnhideObjectAndLayer: dolayer is forwarded, and the parameterless
  /// form uses its own native entry.
  /// </summary>
  public void UnfreezeObjectAndLayer(bool dolayer) {
    MaxPlusPINVOKE.INode_UnfreezeObjectAndLayer__SWIG_0(swigCPtr, dolayer);
  }

  public void UnfreezeObjectAndLayer() {
    MaxPlusPINVOKE.INode_UnfreezeObjectAndLayer__SWIG_1(swigCPtr);
  }

  public bool IsObjectFrozen() {
    return MaxPlusPINVOKE.INode_IsObjectFrozen(swigCPtr);
  }

  public bool IsFrozen() {
    return MaxPlusPINVOKE.INode_IsFrozen(swigCPtr);
  }

  public void SetSeeThrough(bool onOff) {
    MaxPlusPINVOKE.INode_SetSeeThrough(swigCPtr, onOff);
  }

  /// <summary>
  /// GetSeeThroughObject and GetSeeThrough are distinct native queries. The SeeThrough property
  /// uses only GetSeeThrough.
  /// </summary>
  public bool GetSeeThroughObject() {
    return MaxPlusPINVOKE.INode_GetSeeThroughObject(swigCPtr);
  }

  public bool GetSeeThrough() {
    return MaxPlusPINVOKE.INode_GetSeeThrough(swigCPtr);
  }

  public void SetBoxMode(bool onOff) {
    MaxPlusPINVOKE.INode_SetBoxMode(swigCPtr, onOff);
  }

  public bool GetBoxMode() {
    return MaxPlusPINVOKE.INode_GetBoxMode(swigCPtr);
  }

  public void SetBackCull(bool onOff) {
    MaxPlusPINVOKE.INode_SetBackCull(swigCPtr, onOff);
  }

  public bool GetBackCull() {
    return MaxPlusPINVOKE.INode_GetBackCull(swigCPtr);
  }

  public void SetAllEdges(bool onOff) {
    MaxPlusPINVOKE.INode_SetAllEdges(swigCPtr, onOff);
  }

  public bool GetAllEdges() {
    return MaxPlusPINVOKE.INode_GetAllEdges(swigCPtr);
  }

  public void SetVertTicks(bool onOff) {
    MaxPlusPINVOKE.INode_SetVertTicks(swigCPtr, onOff);
  }

  public bool GetVertTicks() {
    return MaxPlusPINVOKE.INode_GetVertTicks(swigCPtr);
  }

  public void SetTrajectoryON(bool onOff) {
    MaxPlusPINVOKE.INode_SetTrajectoryON(swigCPtr, onOff);
  }

  public bool GetTrajectoryON() {
    return MaxPlusPINVOKE.INode_GetTrajectoryON(swigCPtr);
  }

  public void SetIgnoreExtents(bool onOff) {
    MaxPlusPINVOKE.INode_SetIgnoreExtents(swigCPtr, onOff);
  }

  public bool GetIgnoreExtents() {
    return MaxPlusPINVOKE.INode_GetIgnoreExtents(swigCPtr);
  }

  public void SetShowFrozenWithMtl(bool onOff) {
    MaxPlusPINVOKE.INode_SetShowFrozenWithMtl(swigCPtr, onOff);
  }

  public bool GetShowFrozenWithMtl() {
    return MaxPlusPINVOKE.INode_GetShowFrozenWithMtl(swigCPtr);
  }

  public bool GetNeverDegrade() {
    return MaxPlusPINVOKE.INode_GetNeverDegrade(swigCPtr);
  }

  public void SetNeverDegrade(bool onOff) {
    MaxPlusPINVOKE.INode_SetNeverDegrade(swigCPtr, onOff);
  }

  public void SetVertexColorMode(bool onOff) {
    MaxPlusPINVOKE.INode_SetVertexColorMode(swigCPtr, onOff);
  }

  public bool GetVertexColorMode() {
    return MaxPlusPINVOKE.INode_GetVertexColorMode(swigCPtr);
  }

  public void SetShadeVertexColors(bool onOff) {
    MaxPlusPINVOKE.INode_SetShadeVertexColors(swigCPtr, onOff);
  }

  public bool GetShadeVertexColors() {
    return MaxPlusPINVOKE.INode_GetShadeVertexColors(swigCPtr);
  }

  /// <summary>
  /// The vertex colour type and map channel are untyped ints here, and callers must supply values
  /// the native side accepts.
  /// </summary>
  public int GetVertexColorType() {
    return MaxPlusPINVOKE.INode_GetVertexColorType(swigCPtr);
  }

  public void SetVertexColorType(int nvct) {
    MaxPlusPINVOKE.INode_SetVertexColorType(swigCPtr, nvct);
  }

  public int GetVertexColorMapChannel() {
    return MaxPlusPINVOKE.INode_GetVertexColorMapChannel(swigCPtr);
  }

  public void SetVertexColorMapChannel(int vcmc) {
    MaxPlusPINVOKE.INode_SetVertexColorMapChannel(swigCPtr, vcmc);
  }

  /// <summary>
  /// The time argument t is passed through as an int. The overload without it lets the native entry
  /// pick the time.
  /// </summary>
  public float GetVisibility(int t) {
    return MaxPlusPINVOKE.INode_GetVisibility__SWIG_0(swigCPtr, t);
  }

  public float GetVisibility() {
    return MaxPlusPINVOKE.INode_GetVisibility__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Value first, then time. The one-argument overload is what the Visibility property setter
  /// calls.
  /// </summary>
  public void SetVisibility(float vis, int t) {
    MaxPlusPINVOKE.INode_SetVisibility__SWIG_0(swigCPtr, vis, t);
  }

  public void SetVisibility(float vis) {
    MaxPlusPINVOKE.INode_SetVisibility__SWIG_1(swigCPtr, vis);
  }

  /// <summary>
  /// Installs a visibility controller. A null controller reaches native code as a zero pointer, and
  /// any pending exception is rethrown.
  /// </summary>
  public void SetVisibilityController(Autodesk.Max.MaxPlus.Control cont) {
    MaxPlusPINVOKE.INode_SetVisibilityController(swigCPtr, Autodesk.Max.MaxPlus.Control.getCPtr(cont));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning Control wrapper on every call, even when the same controller is returned
  /// twice.
  /// </summary>
  public Autodesk.Max.MaxPlus.Control GetVisibilityController() {
    return new Autodesk.Max.MaxPlus.Control(MaxPlusPINVOKE.INode_GetVisibilityController(swigCPtr), true);
  }

  public void SetRenderable(bool onOff) {
    MaxPlusPINVOKE.INode_SetRenderable(swigCPtr, onOff);
  }

  public bool GetRenderable() {
    return MaxPlusPINVOKE.INode_GetRenderable(swigCPtr);
  }

  public void SetInheritVisibility(bool onOff) {
    MaxPlusPINVOKE.INode_SetInheritVisibility(swigCPtr, onOff);
  }

  public bool GetInheritVisibility() {
    return MaxPlusPINVOKE.INode_GetInheritVisibility(swigCPtr);
  }

  public void SetPrimaryVisibility(bool onOff) {
    MaxPlusPINVOKE.INode_SetPrimaryVisibility(swigCPtr, onOff);
  }

  public bool GetPrimaryVisibility() {
    return MaxPlusPINVOKE.INode_GetPrimaryVisibility(swigCPtr);
  }

  public void SetSecondaryVisibility(bool onOff) {
    MaxPlusPINVOKE.INode_SetSecondaryVisibility(swigCPtr, onOff);
  }

  public bool GetSecondaryVisibility() {
    return MaxPlusPINVOKE.INode_GetSecondaryVisibility(swigCPtr);
  }

  /// <summary>
  /// The shadow, atmospherics, occlusion and G-buffer accessors below are plain pass-throughs, each
  /// backing one of the properties near the top of the class.
  /// </summary>
  public void SetReceiveShadows(bool onOff) {
    MaxPlusPINVOKE.INode_SetReceiveShadows(swigCPtr, onOff);
  }

  public bool GetReceiveShadows() {
    return MaxPlusPINVOKE.INode_GetReceiveShadows(swigCPtr);
  }

  public void SetCastShadows(bool onOff) {
    MaxPlusPINVOKE.INode_SetCastShadows(swigCPtr, onOff);
  }

  public bool GetCastShadows() {
    return MaxPlusPINVOKE.INode_GetCastShadows(swigCPtr);
  }

  public void SetApplyAtmospherics(bool onOff) {
    MaxPlusPINVOKE.INode_SetApplyAtmospherics(swigCPtr, onOff);
  }

  public bool GetApplyAtmospherics() {
    return MaxPlusPINVOKE.INode_GetApplyAtmospherics(swigCPtr);
  }

  public void SetRenderOccluded(bool onOff) {
    MaxPlusPINVOKE.INode_SetRenderOccluded(swigCPtr, onOff);
  }

  public bool GetRenderOccluded() {
    return MaxPlusPINVOKE.INode_GetRenderOccluded(swigCPtr);
  }

  public uint GetGBufID() {
    return MaxPlusPINVOKE.INode_GetGBufID(swigCPtr);
  }

  public void SetGBufID(uint id) {
    MaxPlusPINVOKE.INode_SetGBufID(swigCPtr, id);
  }

  /// <summary>
  /// Returns nothing, and the caller's WStr handle is the only object passed in, so any result can
  /// only come back through that argument. A pending native exception is rethrown.
  /// </summary>
  public void GetUserPropBuffer(WStr buf) {
    MaxPlusPINVOKE.INode_GetUserPropBuffer(swigCPtr, WStr.getCPtr(buf));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the caller's WStr handle as the new user property buffer and rethrows any pending
  /// native exception.
  /// </summary>
  public void SetUserPropBuffer(WStr buf) {
    MaxPlusPINVOKE.INode_SetUserPropBuffer(swigCPtr, WStr.getCPtr(buf));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMotionBlurOnOff(bool onOff) {
    MaxPlusPINVOKE.INode_SetMotionBlurOnOff(swigCPtr, onOff);
  }

  public bool GetMotionBlurOnOff() {
    return MaxPlusPINVOKE.INode_GetMotionBlurOnOff(swigCPtr);
  }

  /// <summary>
  /// Backs MotionBlurMultiplier. The t overloads read or write the multiplier at a given time,
  /// while the others use native defaults.
  /// </summary>
  public float GetImageBlurMultiplier(int t) {
    return MaxPlusPINVOKE.INode_GetImageBlurMultiplier__SWIG_0(swigCPtr, t);
  }

  public float GetImageBlurMultiplier() {
    return MaxPlusPINVOKE.INode_GetImageBlurMultiplier__SWIG_1(swigCPtr);
  }

  public void SetImageBlurMultiplier(float m, int t) {
    MaxPlusPINVOKE.INode_SetImageBlurMultiplier__SWIG_0(swigCPtr, m, t);
  }

  public void SetImageBlurMultiplier(float m) {
    MaxPlusPINVOKE.INode_SetImageBlurMultiplier__SWIG_1(swigCPtr, m);
  }

  /// <summary>
  /// The blur type is an int with no enum mapping on the managed side.
  /// </summary>
  public void SetMotionBlurType(int kind) {
    MaxPlusPINVOKE.INode_SetMotionBlurType(swigCPtr, kind);
  }

  public int GetMotionBlurType() {
    return MaxPlusPINVOKE.INode_GetMotionBlurType(swigCPtr);
  }

  /// <summary>
  /// The caustics and global illumination flags have getters and setters here but no matching
  /// properties.
  /// </summary>
  public void SetGenerateCaustics(bool onOff) {
    MaxPlusPINVOKE.INode_SetGenerateCaustics(swigCPtr, onOff);
  }

  public bool GetGenerateCaustics() {
    return MaxPlusPINVOKE.INode_GetGenerateCaustics(swigCPtr);
  }

  public void SetReceiveCaustics(bool onOff) {
    MaxPlusPINVOKE.INode_SetReceiveCaustics(swigCPtr, onOff);
  }

  public bool GetReceiveCaustics() {
    return MaxPlusPINVOKE.INode_GetReceiveCaustics(swigCPtr);
  }

  public void SetGenerateGlobalIllum(bool onOff) {
    MaxPlusPINVOKE.INode_SetGenerateGlobalIllum(swigCPtr, onOff);
  }

  public bool GetGenerateGlobalIllum() {
    return MaxPlusPINVOKE.INode_GetGenerateGlobalIllum(swigCPtr);
  }

  public void SetReceiveGlobalIllum(bool onOff) {
    MaxPlusPINVOKE.INode_SetReceiveGlobalIllum(swigCPtr, onOff);
  }

  public bool GetReceiveGlobalIllum() {
    return MaxPlusPINVOKE.INode_GetReceiveGlobalIllum(swigCPtr);
  }

  /// <summary>
  /// Valid child indexes for GetChild run from 0 to this count minus one. Children relies on that
  /// range.
  /// </summary>
  public int GetNumChildren() {
    return MaxPlusPINVOKE.INode_GetNumChildren(swigCPtr);
  }

  /// <summary>
  /// Always returns a new owning wrapper and never a C# null, whatever the native side returns.
  /// </summary>
  public INode GetParent() {
    return new INode(MaxPlusPINVOKE.INode_GetParent(swigCPtr), true);
  }

  /// <summary>
  /// The t overload applies the reparenting at that time, and the one-argument form is what the
  /// Parent property uses. Both rethrow pending native exceptions.
  /// </summary>
  public void SetParent(INode node, int t) {
    MaxPlusPINVOKE.INode_SetParent__SWIG_0(swigCPtr, INode.getCPtr(node), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetParent(INode node) {
    MaxPlusPINVOKE.INode_SetParent__SWIG_1(swigCPtr, INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// keepTM is an int flag passed unchanged. The one-argument overload uses the native default for
  /// it.
  /// </summary>
  public void AttachChild(INode node, int keepTM) {
    MaxPlusPINVOKE.INode_AttachChild__SWIG_0(swigCPtr, INode.getCPtr(node), keepTM);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AttachChild(INode node) {
    MaxPlusPINVOKE.INode_AttachChild__SWIG_1(swigCPtr, INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// None of the Detach overloads checks for a pending exception, unlike SetParent and AttachChild.
  /// </summary>
  public void Detach(int t, int keepTM) {
    MaxPlusPINVOKE.INode_Detach__SWIG_0(swigCPtr, t, keepTM);
  }

  public void Detach(int t) {
    MaxPlusPINVOKE.INode_Detach__SWIG_1(swigCPtr, t);
  }

  public void Detach() {
    MaxPlusPINVOKE.INode_Detach__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// No bounds check happens in C#, so i is passed straight to native code. Each call yields a new
  /// owning wrapper.
  /// </summary>
  public INode GetChild(int i) {
    return new INode(MaxPlusPINVOKE.INode_GetChild(swigCPtr, i), true);
  }

  /// <summary>
  /// Static, so no node handle is involved. The setting lives on the native side rather than in any
  /// wrapper.
  /// </summary>
  public static bool GetAffectChildren() {
    return MaxPlusPINVOKE.INode_GetAffectChildren();
  }

  public static void SetAffectChildren(bool bAffectChildren) {
    MaxPlusPINVOKE.INode_SetAffectChildren(bAffectChildren);
  }

  /// <summary>
  /// Deleting the native node does not change swigCPtr or the ownership flag of this wrapper.
  /// Dispose still runs its own release path later.
  /// </summary>
  public void Delete(int t, int keepChildPosition) {
    MaxPlusPINVOKE.INode_Delete__SWIG_0(swigCPtr, t, keepChildPosition);
  }

  public void Delete(int t) {
    MaxPlusPINVOKE.INode_Delete__SWIG_1(swigCPtr, t);
  }

  public void Delete() {
    MaxPlusPINVOKE.INode_Delete__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// The overloads from here on drop trailing bool arguments from the right, and each calls its own
  /// native entry. The native uint result is returned only after the pending-exception check.
  /// </summary>
  public static uint DeleteNodes(INodeTab aNodes, bool aKeepChildTM, bool aRedraw, bool overrideDrivenTM) {
    uint ret = MaxPlusPINVOKE.INode_DeleteNodes__SWIG_0(INodeTab.getCPtr(aNodes), aKeepChildTM, aRedraw, overrideDrivenTM);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint DeleteNodes(INodeTab aNodes, bool aKeepChildTM, bool aRedraw) {
    uint ret = MaxPlusPINVOKE.INode_DeleteNodes__SWIG_1(INodeTab.getCPtr(aNodes), aKeepChildTM, aRedraw);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint DeleteNodes(INodeTab aNodes, bool aKeepChildTM) {
    uint ret = MaxPlusPINVOKE.INode_DeleteNodes__SWIG_2(INodeTab.getCPtr(aNodes), aKeepChildTM);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint DeleteNodes(INodeTab aNodes) {
    uint ret = MaxPlusPINVOKE.INode_DeleteNodes__SWIG_3(INodeTab.getCPtr(aNodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Selection state is queried and changed natively. The Select overload without replaceSelection
  /// leaves that choice to its native entry.
  /// </summary>
  public bool GetSelected() {
    return MaxPlusPINVOKE.INode_GetSelected(swigCPtr);
  }

  public void Select(bool replaceSelection) {
    MaxPlusPINVOKE.INode_Select__SWIG_0(swigCPtr, replaceSelection);
  }

  public void Select() {
    MaxPlusPINVOKE.INode_Select__SWIG_1(swigCPtr);
  }

  public void Deselect() {
    MaxPlusPINVOKE.INode_Deselect(swigCPtr);
  }

  /// <summary>
  /// Static, and it takes the nodes as an INodeTab handle. A pending native exception is rethrown.
  /// </summary>
  public static void FlashNodes(INodeTab nodes) {
    MaxPlusPINVOKE.INode_FlashNodes(INodeTab.getCPtr(nodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTargetNodePair(bool onOff) {
    MaxPlusPINVOKE.INode_SetTargetNodePair(swigCPtr, onOff);
  }

  public bool GetTargetNodePair() {
    return MaxPlusPINVOKE.INode_GetTargetNodePair(swigCPtr);
  }

  /// <summary>
  /// Pairs with GetINodeByHandle, which looks a node up again from this uint.
  /// </summary>
  public uint GetHandle() {
    return MaxPlusPINVOKE.INode_GetHandle(swigCPtr);
  }

  public bool GetIsRoot() {
    return MaxPlusPINVOKE.INode_GetIsRoot(swigCPtr);
  }

  public bool IsDependent() {
    return MaxPlusPINVOKE.INode_IsDependent(swigCPtr);
  }

  public bool IsActiveGrid() {
    return MaxPlusPINVOKE.INode_IsActiveGrid(swigCPtr);
  }

  public bool IsTarget() {
    return MaxPlusPINVOKE.INode_IsTarget(swigCPtr);
  }

  public void SetIsTarget(bool b) {
    MaxPlusPINVOKE.INode_SetIsTarget(swigCPtr, b);
  }

  /// <summary>
  /// The notify flag is forwarded. The one-argument overload lets the native entry decide.
  /// </summary>
  public void FlagForeground(int t, bool notify) {
    MaxPlusPINVOKE.INode_FlagForeground__SWIG_0(swigCPtr, t, notify);
  }

  public void FlagForeground(int t) {
    MaxPlusPINVOKE.INode_FlagForeground__SWIG_1(swigCPtr, t);
  }

  /// <summary>
  /// GetTarget and GetLookatNode both always return a new owning INode wrapper.
  /// </summary>
  public INode GetTarget() {
    return new INode(MaxPlusPINVOKE.INode_GetTarget(swigCPtr), true);
  }

  public INode GetLookatNode() {
    return new INode(MaxPlusPINVOKE.INode_GetLookatNode(swigCPtr), true);
  }

  /// <summary>
  /// Returns a new owning Matrix3. The t overload evaluates at that time, and the other uses the
  /// native default.
  /// </summary>
  public Matrix3 GetParentTM(int t) {
    return new Matrix3(MaxPlusPINVOKE.INode_GetParentTM__SWIG_0(swigCPtr, t), true);
  }

  public Matrix3 GetParentTM() {
    return new Matrix3(MaxPlusPINVOKE.INode_GetParentTM__SWIG_1(swigCPtr), true);
  }

  /// <summary>
  /// The result is always a new wrapper object and never null, so a null check cannot detect a
  /// missing name. The same holds for the handle and render-ID lookups below.
  /// </summary>
  public static INode GetINodeByName(string name) {
    return new INode(MaxPlusPINVOKE.INode_GetINodeByName(name), true);
  }

  public static INode GetINodeByHandle(uint handle) {
    return new INode(MaxPlusPINVOKE.INode_GetINodeByHandle(handle), true);
  }

  /// <summary>
  /// The render ID is a 16-bit unsigned value, passed as-is.
  /// </summary>
  public static INode GetINodeFromRenderID(ushort id) {
    return new INode(MaxPlusPINVOKE.INode_GetINodeFromRenderID(id), true);
  }

  /// <summary>
  /// The lookup is keyed by a ReferenceTarget handle. The wrapper is built before the pending
  /// check, so it is dropped to its finalizer if an exception is thrown.
  /// </summary>
  public static INode FindNodeFromBaseObject(ReferenceTarget obj) {
    INode ret = new INode(MaxPlusPINVOKE.INode_FindNodeFromBaseObject(ReferenceTarget.getCPtr(obj)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There are two overloads, one for a node table and one for a single node. whatAttrib and onOff
  /// are raw ints passed unchanged, and both overloads rethrow pending exceptions.
  /// </summary>
  public static void SetNodeAttribute(INodeTab nodes, int whatAttrib, int onOff) {
    MaxPlusPINVOKE.INode_SetNodeAttribute__SWIG_0(INodeTab.getCPtr(nodes), whatAttrib, onOff);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SetNodeAttribute(INode node, int whatAttrib, int onOff) {
    MaxPlusPINVOKE.INode_SetNodeAttribute__SWIG_1(INode.getCPtr(node), whatAttrib, onOff);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The window and the colour slot are opaque pointer wrappers. Only their handles are passed, and
  /// the bool result is returned after the pending check.
  /// </summary>
  public static bool NodeColorPicker(SWIGTYPE_p_HWND hWnd, SWIGTYPE_p_unsigned_long col) {
    bool ret = MaxPlusPINVOKE.INode_NodeColorPicker(SWIGTYPE_p_HWND.getCPtr(hWnd), SWIGTYPE_p_unsigned_long.getCPtr(col));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each overload returns a new owning ObjectState. evalHidden and time are forwarded, and shorter
  /// forms call separate native entries.
  /// </summary>
  public ObjectState EvalWorldState(int time, bool evalHidden) {
    return new ObjectState(MaxPlusPINVOKE.INode_EvalWorldState__SWIG_0(swigCPtr, time, evalHidden), true);
  }

  public ObjectState EvalWorldState(int time) {
    return new ObjectState(MaxPlusPINVOKE.INode_EvalWorldState__SWIG_1(swigCPtr, time), true);
  }

  public ObjectState EvalWorldState() {
    return new ObjectState(MaxPlusPINVOKE.INode_EvalWorldState__SWIG_2(swigCPtr), true);
  }

  /// <summary>
  /// Backs the Object property, and each call yields a new owning wrapper.
  /// </summary>
  public Autodesk.Max.MaxPlus.Object GetObject() {
    return new Autodesk.Max.MaxPlus.Object(MaxPlusPINVOKE.INode_GetObject(swigCPtr), true);
  }

  public void SetObject(Autodesk.Max.MaxPlus.Object obj) {
    MaxPlusPINVOKE.INode_SetObject(swigCPtr, Autodesk.Max.MaxPlus.Object.getCPtr(obj));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Autodesk.Max.MaxPlus.Object GetBaseObject() {
    return new Autodesk.Max.MaxPlus.Object(MaxPlusPINVOKE.INode_GetBaseObject(swigCPtr), true);
  }

  public void SetBaseObject(Autodesk.Max.MaxPlus.Object obj) {
    MaxPlusPINVOKE.INode_SetBaseObject(swigCPtr, Autodesk.Max.MaxPlus.Object.getCPtr(obj));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Makes only a native call: swigCPtr and the ownership flag are left as they are, so Dispose
  /// still follows its usual path afterwards.
  /// </summary>
  public void DisposeTemporary() {
    MaxPlusPINVOKE.INode_DisposeTemporary(swigCPtr);
  }

  /// <summary>
  /// Returns another node wrapper from the native call. It is a separate owning object even if it
  /// refers to the same node as this one.
  /// </summary>
  public INode GetActualINode() {
    return new INode(MaxPlusPINVOKE.INode_GetActualINode(swigCPtr), true);
  }

  /// <summary>
  /// GetObjectRef, GetObjOrWSMRef, GetObject and GetBaseObject are four distinct native queries.
  /// Pick the one whose native meaning is needed.
  /// </summary>
  public Autodesk.Max.MaxPlus.Object GetObjectRef() {
    return new Autodesk.Max.MaxPlus.Object(MaxPlusPINVOKE.INode_GetObjectRef(swigCPtr), true);
  }

  public void SetObjectRef(Autodesk.Max.MaxPlus.Object o) {
    MaxPlusPINVOKE.INode_SetObjectRef(swigCPtr, Autodesk.Max.MaxPlus.Object.getCPtr(o));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Autodesk.Max.MaxPlus.Object GetObjOrWSMRef() {
    return new Autodesk.Max.MaxPlus.Object(MaxPlusPINVOKE.INode_GetObjOrWSMRef(swigCPtr), true);
  }

  public void InvalidateObjectCache() {
    MaxPlusPINVOKE.INode_InvalidateObjectCache(swigCPtr);
  }

  /// <summary>
  /// Returns the native success flag only after checking for a pending exception.
  /// </summary>
  public bool BindToTarget(INode targNode) {
    bool ret = MaxPlusPINVOKE.INode_BindToTarget(swigCPtr, INode.getCPtr(targNode));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNodeTMRelConstPlane(Matrix3 mat) {
    MaxPlusPINVOKE.INode_SetNodeTMRelConstPlane(swigCPtr, Matrix3.getCPtr(mat));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// noWarning is forwarded. The parameterless overload uses its native default, and neither
  /// overload checks for a pending exception.
  /// </summary>
  public void Collapse(bool noWarning) {
    MaxPlusPINVOKE.INode_Collapse__SWIG_0(swigCPtr, noWarning);
  }

  public void Collapse() {
    MaxPlusPINVOKE.INode_Collapse__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// modIndex is passed unchecked. The bool result comes straight from native code with no pending
  /// check.
  /// </summary>
  public bool CollapseTo(int modIndex, bool noWarning) {
    return MaxPlusPINVOKE.INode_CollapseTo__SWIG_0(swigCPtr, modIndex, noWarning);
  }

  public bool CollapseTo(int modIndex) {
    return MaxPlusPINVOKE.INode_CollapseTo__SWIG_1(swigCPtr, modIndex);
  }

  /// <summary>
  /// The target class is given by a Class_ID handle. The bool result is returned after the pending
  /// check.
  /// </summary>
  public bool Convert(Class_ID cid) {
    bool ret = MaxPlusPINVOKE.INode_Convert(swigCPtr, Class_ID.getCPtr(cid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IDerivedObject GetDerivedObject() {
    return new IDerivedObject(MaxPlusPINVOKE.INode_GetDerivedObject(swigCPtr), true);
  }

  /// <summary>
  /// The native int result is cast to ResCode.Type. A C# enum cast accepts any int, so an unnamed
  /// code still comes through as a value rather than an error.
  /// </summary>
  public ResCode.Type AddModifier(Modifier m) {
    int ret = MaxPlusPINVOKE.INode_AddModifier(swigCPtr, Modifier.getCPtr(m));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return (ResCode.Type)ret;
  }

  /// <summary>
  /// n is the insertion index, passed unchecked, and the result is cast to ResCode.Type as in
  /// AddModifier.
  /// </summary>
  public ResCode.Type InsertModifier(Modifier m, int n) {
    int ret = MaxPlusPINVOKE.INode_InsertModifier(swigCPtr, Modifier.getCPtr(m), n);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return (ResCode.Type)ret;
  }

  /// <summary>
  /// Unlike AddModifier and InsertModifier, this path has no pending-exception check because no
  /// wrapper argument is passed.
  /// </summary>
  public ResCode.Type DeleteModifier(int n) {
    return (ResCode.Type)MaxPlusPINVOKE.INode_DeleteModifier(swigCPtr, n);
  }

  public int GetNumModifiers() {
    return MaxPlusPINVOKE.INode_GetNumModifiers(swigCPtr);
  }

  /// <summary>
  /// Valid indexes run from 0 to GetNumModifiers() minus one. Modifiers walks that range.
  /// </summary>
  public Modifier GetModifier(int n) {
    return new Modifier(MaxPlusPINVOKE.INode_GetModifier(swigCPtr, n), true);
  }

  public Autodesk.Max.MaxPlus.Control GetTMController() {
    return new Autodesk.Max.MaxPlus.Control(MaxPlusPINVOKE.INode_GetTMController(swigCPtr), true);
  }

  /// <summary>
  /// Replaces the transform controller and returns the native bool after the pending check.
  /// </summary>
  public bool SetTMController(Autodesk.Max.MaxPlus.Control m3cont) {
    bool ret = MaxPlusPINVOKE.INode_SetTMController(swigCPtr, Autodesk.Max.MaxPlus.Control.getCPtr(m3cont));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Full form of Move; the six shorter overloads below drop trailing arguments and call their own
  /// native entries. pivMode is cast to int for the call, and every overload rethrows pending
  /// exceptions.
  /// </summary>
  public void Move(Point3 val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids, PivotMode.Type pivMode, bool ignoreLocks) {
    MaxPlusPINVOKE.INode_Move__SWIG_0(swigCPtr, Point3.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids, (int)pivMode, ignoreLocks);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Move(Point3 val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids, PivotMode.Type pivMode) {
    MaxPlusPINVOKE.INode_Move__SWIG_1(swigCPtr, Point3.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids, (int)pivMode);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Move(Point3 val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids) {
    MaxPlusPINVOKE.INode_Move__SWIG_2(swigCPtr, Point3.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Move(Point3 val, int t, Matrix3 tmAxis, bool localOrigin) {
    MaxPlusPINVOKE.INode_Move__SWIG_3(swigCPtr, Point3.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Move(Point3 val, int t, Matrix3 tmAxis) {
    MaxPlusPINVOKE.INode_Move__SWIG_4(swigCPtr, Point3.getCPtr(val), t, Matrix3.getCPtr(tmAxis));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Move(Point3 val, int t) {
    MaxPlusPINVOKE.INode_Move__SWIG_5(swigCPtr, Point3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The shortest Move overload passes only the offset, leaving time, axis and flags to the native
  /// entry's defaults.
  /// </summary>
  public void Move(Point3 val) {
    MaxPlusPINVOKE.INode_Move__SWIG_6(swigCPtr, Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// There are seven Quat-based Rotate overloads shaped like Move, followed by seven AngAxis-based
  /// ones. Each has its own native entry, numbered 0 to 13.
  /// </summary>
  public void Rotate(Quat val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids, PivotMode.Type pivMode, bool ignoreLocks) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_0(swigCPtr, Quat.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids, (int)pivMode, ignoreLocks);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(Quat val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids, PivotMode.Type pivMode) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_1(swigCPtr, Quat.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids, (int)pivMode);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(Quat val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_2(swigCPtr, Quat.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(Quat val, int t, Matrix3 tmAxis, bool localOrigin) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_3(swigCPtr, Quat.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(Quat val, int t, Matrix3 tmAxis) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_4(swigCPtr, Quat.getCPtr(val), t, Matrix3.getCPtr(tmAxis));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(Quat val, int t) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_5(swigCPtr, Quat.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(Quat val) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_6(swigCPtr, Quat.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The AngAxis family mirrors the Quat family argument for argument. Only the rotation's type and
  /// handle differ.
  /// </summary>
  public void Rotate(AngAxis val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids, PivotMode.Type pivMode, bool ignoreLocks) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_7(swigCPtr, AngAxis.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids, (int)pivMode, ignoreLocks);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(AngAxis val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids, PivotMode.Type pivMode) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_8(swigCPtr, AngAxis.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids, (int)pivMode);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(AngAxis val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_9(swigCPtr, AngAxis.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(AngAxis val, int t, Matrix3 tmAxis, bool localOrigin) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_10(swigCPtr, AngAxis.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(AngAxis val, int t, Matrix3 tmAxis) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_11(swigCPtr, AngAxis.getCPtr(val), t, Matrix3.getCPtr(tmAxis));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(AngAxis val, int t) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_12(swigCPtr, AngAxis.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(AngAxis val) {
    MaxPlusPINVOKE.INode_Rotate__SWIG_13(swigCPtr, AngAxis.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Scale uses the same seven-overload layout as Move, with a Point3 scale value and pivMode cast
  /// to int.
  /// </summary>
  public void Scale(Point3 val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids, PivotMode.Type pivMode, bool ignoreLocks) {
    MaxPlusPINVOKE.INode_Scale__SWIG_0(swigCPtr, Point3.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids, (int)pivMode, ignoreLocks);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(Point3 val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids, PivotMode.Type pivMode) {
    MaxPlusPINVOKE.INode_Scale__SWIG_1(swigCPtr, Point3.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids, (int)pivMode);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(Point3 val, int t, Matrix3 tmAxis, bool localOrigin, bool affectKids) {
    MaxPlusPINVOKE.INode_Scale__SWIG_2(swigCPtr, Point3.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin, affectKids);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(Point3 val, int t, Matrix3 tmAxis, bool localOrigin) {
    MaxPlusPINVOKE.INode_Scale__SWIG_3(swigCPtr, Point3.getCPtr(val), t, Matrix3.getCPtr(tmAxis), localOrigin);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(Point3 val, int t, Matrix3 tmAxis) {
    MaxPlusPINVOKE.INode_Scale__SWIG_4(swigCPtr, Point3.getCPtr(val), t, Matrix3.getCPtr(tmAxis));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(Point3 val, int t) {
    MaxPlusPINVOKE.INode_Scale__SWIG_5(swigCPtr, Point3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(Point3 val) {
    MaxPlusPINVOKE.INode_Scale__SWIG_6(swigCPtr, Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The per-axis getters back X, Y and Z. The t overloads read at that time, and the others use
  /// native defaults.
  /// </summary>
  public float GetPositionX(int t) {
    return MaxPlusPINVOKE.INode_GetPositionX__SWIG_0(swigCPtr, t);
  }

  public float GetPositionX() {
    return MaxPlusPINVOKE.INode_GetPositionX__SWIG_1(swigCPtr);
  }

  public float GetPositionY(int t) {
    return MaxPlusPINVOKE.INode_GetPositionY__SWIG_0(swigCPtr, t);
  }

  public float GetPositionY() {
    return MaxPlusPINVOKE.INode_GetPositionY__SWIG_1(swigCPtr);
  }

  public float GetPositionZ(int t) {
    return MaxPlusPINVOKE.INode_GetPositionZ__SWIG_0(swigCPtr, t);
  }

  public float GetPositionZ() {
    return MaxPlusPINVOKE.INode_GetPositionZ__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Per-axis setters write one coordinate each. Without t the native entry picks the time.
  /// </summary>
  public void SetPositionX(float x, int t) {
    MaxPlusPINVOKE.INode_SetPositionX__SWIG_0(swigCPtr, x, t);
  }

  public void SetPositionX(float x) {
    MaxPlusPINVOKE.INode_SetPositionX__SWIG_1(swigCPtr, x);
  }

  public void SetPositionY(float y, int t) {
    MaxPlusPINVOKE.INode_SetPositionY__SWIG_0(swigCPtr, y, t);
  }

  public void SetPositionY(float y) {
    MaxPlusPINVOKE.INode_SetPositionY__SWIG_1(swigCPtr, y);
  }

  public void SetPositionZ(float z, int t) {
    MaxPlusPINVOKE.INode_SetPositionZ__SWIG_0(swigCPtr, z, t);
  }

  public void SetPositionZ(float z) {
    MaxPlusPINVOKE.INode_SetPositionZ__SWIG_1(swigCPtr, z);
  }

  /// <summary>
  /// The world getters each return a new owning wrapper: a Point3, Quat or Matrix3.
  /// </summary>
  public Point3 GetWorldPosition(int t) {
    return new Point3(MaxPlusPINVOKE.INode_GetWorldPosition__SWIG_0(swigCPtr, t), true);
  }

  public Point3 GetWorldPosition() {
    return new Point3(MaxPlusPINVOKE.INode_GetWorldPosition__SWIG_1(swigCPtr), true);
  }

  public Quat GetWorldRotation(int t) {
    return new Quat(MaxPlusPINVOKE.INode_GetWorldRotation__SWIG_0(swigCPtr, t), true);
  }

  public Quat GetWorldRotation() {
    return new Quat(MaxPlusPINVOKE.INode_GetWorldRotation__SWIG_1(swigCPtr), true);
  }

  public Point3 GetWorldScale(int t) {
    return new Point3(MaxPlusPINVOKE.INode_GetWorldScale__SWIG_0(swigCPtr, t), true);
  }

  public Point3 GetWorldScale() {
    return new Point3(MaxPlusPINVOKE.INode_GetWorldScale__SWIG_1(swigCPtr), true);
  }

  public Matrix3 GetWorldTM(int t) {
    return new Matrix3(MaxPlusPINVOKE.INode_GetWorldTM__SWIG_0(swigCPtr, t), true);
  }

  public Matrix3 GetWorldTM() {
    return new Matrix3(MaxPlusPINVOKE.INode_GetWorldTM__SWIG_1(swigCPtr), true);
  }

  /// <summary>
  /// The world setters pass the value's handle and rethrow pending exceptions. The time-less forms
  /// back Position, Rotation, Scaling and Transform.
  /// </summary>
  public void SetWorldPosition(Point3 val, int t) {
    MaxPlusPINVOKE.INode_SetWorldPosition__SWIG_0(swigCPtr, Point3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWorldPosition(Point3 val) {
    MaxPlusPINVOKE.INode_SetWorldPosition__SWIG_1(swigCPtr, Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWorldRotation(Quat val, int t) {
    MaxPlusPINVOKE.INode_SetWorldRotation__SWIG_0(swigCPtr, Quat.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWorldRotation(Quat val) {
    MaxPlusPINVOKE.INode_SetWorldRotation__SWIG_1(swigCPtr, Quat.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWorldScale(Point3 val, int t) {
    MaxPlusPINVOKE.INode_SetWorldScale__SWIG_0(swigCPtr, Point3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWorldScale(Point3 val) {
    MaxPlusPINVOKE.INode_SetWorldScale__SWIG_1(swigCPtr, Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWorldTM(Matrix3 val, int t) {
    MaxPlusPINVOKE.INode_SetWorldTM__SWIG_0(swigCPtr, Matrix3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWorldTM(Matrix3 val) {
    MaxPlusPINVOKE.INode_SetWorldTM__SWIG_1(swigCPtr, Matrix3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The local getters mirror the world getters, each returning a new owning wrapper.
  /// </summary>
  public Point3 GetLocalPosition(int t) {
    return new Point3(MaxPlusPINVOKE.INode_GetLocalPosition__SWIG_0(swigCPtr, t), true);
  }

  public Point3 GetLocalPosition() {
    return new Point3(MaxPlusPINVOKE.INode_GetLocalPosition__SWIG_1(swigCPtr), true);
  }

  public Quat GetLocalRotation(int t) {
    return new Quat(MaxPlusPINVOKE.INode_GetLocalRotation__SWIG_0(swigCPtr, t), true);
  }

  public Quat GetLocalRotation() {
    return new Quat(MaxPlusPINVOKE.INode_GetLocalRotation__SWIG_1(swigCPtr), true);
  }

  public Point3 GetLocalScale(int t) {
    return new Point3(MaxPlusPINVOKE.INode_GetLocalScale__SWIG_0(swigCPtr, t), true);
  }

  public Point3 GetLocalScale() {
    return new Point3(MaxPlusPINVOKE.INode_GetLocalScale__SWIG_1(swigCPtr), true);
  }

  public Matrix3 GetLocalTM(int t) {
    return new Matrix3(MaxPlusPINVOKE.INode_GetLocalTM__SWIG_0(swigCPtr, t), true);
  }

  public Matrix3 GetLocalTM() {
    return new Matrix3(MaxPlusPINVOKE.INode_GetLocalTM__SWIG_1(swigCPtr), true);
  }

  /// <summary>
  /// The local setters mirror the world setters, with the same pending-exception check after every
  /// call.
  /// </summary>
  public void SetLocalPosition(Point3 val, int t) {
    MaxPlusPINVOKE.INode_SetLocalPosition__SWIG_0(swigCPtr, Point3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLocalPosition(Point3 val) {
    MaxPlusPINVOKE.INode_SetLocalPosition__SWIG_1(swigCPtr, Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLocalRotation(Quat val, int t) {
    MaxPlusPINVOKE.INode_SetLocalRotation__SWIG_0(swigCPtr, Quat.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLocalRotation(Quat val) {
    MaxPlusPINVOKE.INode_SetLocalRotation__SWIG_1(swigCPtr, Quat.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLocalScale(Point3 val, int t) {
    MaxPlusPINVOKE.INode_SetLocalScale__SWIG_0(swigCPtr, Point3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLocalScale(Point3 val) {
    MaxPlusPINVOKE.INode_SetLocalScale__SWIG_1(swigCPtr, Point3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLocalTM(Matrix3 val, int t) {
    MaxPlusPINVOKE.INode_SetLocalTM__SWIG_0(swigCPtr, Matrix3.getCPtr(val), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLocalTM(Matrix3 val) {
    MaxPlusPINVOKE.INode_SetLocalTM__SWIG_1(swigCPtr, Matrix3.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The object offset is set and read separately for position, rotation and scale. Scale uses a
  /// ScaleValue rather than a Point3.
  /// </summary>
  public void SetObjOffsetPosition(Point3 p) {
    MaxPlusPINVOKE.INode_SetObjOffsetPosition(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3 GetObjOffsetPosition() {
    return new Point3(MaxPlusPINVOKE.INode_GetObjOffsetPosition(swigCPtr), true);
  }

  public void SetObjOffsetRotation(Quat q) {
    MaxPlusPINVOKE.INode_SetObjOffsetRotation(swigCPtr, Quat.getCPtr(q));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Quat GetObjOffsetRotation() {
    return new Quat(MaxPlusPINVOKE.INode_GetObjOffsetRotation(swigCPtr), true);
  }

  public void SetObjOffsetScale(ScaleValue sv) {
    MaxPlusPINVOKE.INode_SetObjOffsetScale(swigCPtr, ScaleValue.getCPtr(sv));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public ScaleValue GetObjOffsetScale() {
    return new ScaleValue(MaxPlusPINVOKE.INode_GetObjOffsetScale(swigCPtr), true);
  }

  /// <summary>
  /// The invalidation calls take no arguments except InvalidateRect, and none of them check for a
  /// pending exception.
  /// </summary>
  public void InvalidateTreeTM() {
    MaxPlusPINVOKE.INode_InvalidateTreeTM(swigCPtr);
  }

  public void InvalidateTM() {
    MaxPlusPINVOKE.INode_InvalidateTM(swigCPtr);
  }

  public void InvalidateWS() {
    MaxPlusPINVOKE.INode_InvalidateWS(swigCPtr);
  }

  /// <summary>
  /// oldRect is forwarded. The shorter overloads call native entries with their own defaults.
  /// </summary>
  public void InvalidateRect(int t, bool oldRect) {
    MaxPlusPINVOKE.INode_InvalidateRect__SWIG_0(swigCPtr, t, oldRect);
  }

  public void InvalidateRect(int t) {
    MaxPlusPINVOKE.INode_InvalidateRect__SWIG_1(swigCPtr, t);
  }

  public void InvalidateRect() {
    MaxPlusPINVOKE.INode_InvalidateRect__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// The object transform has three variants (plain, before WSM, after WSM). Each returns a new
  /// owning Matrix3, with or without an explicit time.
  /// </summary>
  public Matrix3 GetObjectTM(int time) {
    return new Matrix3(MaxPlusPINVOKE.INode_GetObjectTM__SWIG_0(swigCPtr, time), true);
  }

  public Matrix3 GetObjectTM() {
    return new Matrix3(MaxPlusPINVOKE.INode_GetObjectTM__SWIG_1(swigCPtr), true);
  }

  public Matrix3 GetObjTMBeforeWSM(int time) {
    return new Matrix3(MaxPlusPINVOKE.INode_GetObjTMBeforeWSM__SWIG_0(swigCPtr, time), true);
  }

  public Matrix3 GetObjTMBeforeWSM() {
    return new Matrix3(MaxPlusPINVOKE.INode_GetObjTMBeforeWSM__SWIG_1(swigCPtr), true);
  }

  public Matrix3 GetObjTMAfterWSM(int time) {
    return new Matrix3(MaxPlusPINVOKE.INode_GetObjTMAfterWSM__SWIG_0(swigCPtr, time), true);
  }

  public Matrix3 GetObjTMAfterWSM() {
    return new Matrix3(MaxPlusPINVOKE.INode_GetObjTMAfterWSM__SWIG_1(swigCPtr), true);
  }

  /// <summary>
  /// type and axis are raw ints chosen by the caller. No mapping to named values happens here.
  /// </summary>
  public bool GetTransformLock(int type, int axis) {
    return MaxPlusPINVOKE.INode_GetTransformLock(swigCPtr, type, axis);
  }

  public void SetTransformLock(int type, int axis, bool onOff) {
    MaxPlusPINVOKE.INode_SetTransformLock(swigCPtr, type, axis, onOff);
  }

  /// <summary>
  /// The caller supplies the Matrix3 by handle along with t. The bool result is returned after the
  /// pending check.
  /// </summary>
  public bool GetTargetTM(int t, Matrix3 m) {
    bool ret = MaxPlusPINVOKE.INode_GetTargetTM(swigCPtr, t, Matrix3.getCPtr(m));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CenterPivot, AlignPivot and WorldAlignPivot each take a time and a moveObject flag that is
  /// forwarded unchanged.
  /// </summary>
  public void CenterPivot(int t, bool moveObject) {
    MaxPlusPINVOKE.INode_CenterPivot(swigCPtr, t, moveObject);
  }

  public void AlignPivot(int t, bool moveObject) {
    MaxPlusPINVOKE.INode_AlignPivot(swigCPtr, t, moveObject);
  }

  public void WorldAlignPivot(int t, bool moveObject) {
    MaxPlusPINVOKE.INode_WorldAlignPivot(swigCPtr, t, moveObject);
  }

  public void AlignToParent(int t) {
    MaxPlusPINVOKE.INode_AlignToParent(swigCPtr, t);
  }

  public void AlignToWorld(int t) {
    MaxPlusPINVOKE.INode_AlignToWorld(swigCPtr, t);
  }

  /// <summary>
  /// scaleOnly is forwarded. MayResetTransform below is the native query for whether a reset is
  /// allowed.
  /// </summary>
  public void ResetTransform(int t, bool scaleOnly) {
    MaxPlusPINVOKE.INode_ResetTransform(swigCPtr, t, scaleOnly);
  }

  public void ResetPivot(int t) {
    MaxPlusPINVOKE.INode_ResetPivot(swigCPtr, t);
  }

  public bool MayResetTransform() {
    return MaxPlusPINVOKE.INode_MayResetTransform(swigCPtr);
  }

  /// <summary>
  /// Static, and it uses a plain int, while Move, Rotate and Scale take PivotMode.Type and cast it
  /// to int.
  /// </summary>
  public static int GetPivotMode() {
    return MaxPlusPINVOKE.INode_GetPivotMode();
  }

  public static void SetPivotMode(int pivMode) {
    MaxPlusPINVOKE.INode_SetPivotMode(pivMode);
  }

  /// <summary>
  /// The task weights are floats passed through in both directions, with no clamping on the managed
  /// side.
  /// </summary>
  public float GetPositionTaskWeight() {
    return MaxPlusPINVOKE.INode_GetPositionTaskWeight(swigCPtr);
  }

  public void SetPositionTaskWeight(float w) {
    MaxPlusPINVOKE.INode_SetPositionTaskWeight(swigCPtr, w);
  }

  public float GetRotationTaskWeight() {
    return MaxPlusPINVOKE.INode_GetRotationTaskWeight(swigCPtr);
  }

  public void SetRotationTaskWeight(float w) {
    MaxPlusPINVOKE.INode_SetRotationTaskWeight(swigCPtr, w);
  }

  /// <summary>
  /// which and axis select the state as raw ints. GetTaskAxisStateBits returns the combined state
  /// as one uint.
  /// </summary>
  public bool GetTaskAxisState(int which, int axis) {
    return MaxPlusPINVOKE.INode_GetTaskAxisState(swigCPtr, which, axis);
  }

  public void SetTaskAxisState(int which, int axis, bool onOff) {
    MaxPlusPINVOKE.INode_SetTaskAxisState(swigCPtr, which, axis, onOff);
  }

  public uint GetTaskAxisStateBits() {
    return MaxPlusPINVOKE.INode_GetTaskAxisStateBits(swigCPtr);
  }

  /// <summary>
  /// XRef files are addressed by index i from 0 to GetXRefFileCount() minus one. No bounds check
  /// happens in C#.
  /// </summary>
  public Asset GetXRefFile(int i) {
    return new Asset(MaxPlusPINVOKE.INode_GetXRefFile(swigCPtr, i), true);
  }

  public void SetXRefFile(int i, Asset file, bool reload) {
    MaxPlusPINVOKE.INode_SetXRefFile(swigCPtr, i, Asset.getCPtr(file), reload);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetXRefFileCount() {
    return MaxPlusPINVOKE.INode_GetXRefFileCount(swigCPtr);
  }

  /// <summary>
  /// Three overloads drop hideInManagerUI and then loadNow in turn. Each checks for a pending
  /// exception before returning the bool.
  /// </summary>
  public bool AddNewXRefFile(Asset file, bool loadNow, bool hideInManagerUI) {
    bool ret = MaxPlusPINVOKE.INode_AddNewXRefFile__SWIG_0(swigCPtr, Asset.getCPtr(file), loadNow, hideInManagerUI);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddNewXRefFile(Asset file, bool loadNow) {
    bool ret = MaxPlusPINVOKE.INode_AddNewXRefFile__SWIG_1(swigCPtr, Asset.getCPtr(file), loadNow);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddNewXRefFile(Asset file) {
    bool ret = MaxPlusPINVOKE.INode_AddNewXRefFile__SWIG_2(swigCPtr, Asset.getCPtr(file));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DeleteXRefFile, BindXRefFile and ReloadXRef return the native bool directly, with no pending
  /// check.
  /// </summary>
  public bool DeleteXRefFile(int i) {
    return MaxPlusPINVOKE.INode_DeleteXRefFile(swigCPtr, i);
  }

  public bool BindXRefFile(int i) {
    return MaxPlusPINVOKE.INode_BindXRefFile(swigCPtr, i);
  }

  public void DeleteAllXRefs() {
    MaxPlusPINVOKE.INode_DeleteAllXRefs(swigCPtr);
  }

  public bool ReloadXRef(int i) {
    return MaxPlusPINVOKE.INode_ReloadXRef(swigCPtr, i);
  }

  public void FlagXrefChanged(int i) {
    MaxPlusPINVOKE.INode_FlagXrefChanged(swigCPtr, i);
  }

  public bool UpdateChangedXRefs(bool redraw) {
    return MaxPlusPINVOKE.INode_UpdateChangedXRefs__SWIG_0(swigCPtr, redraw);
  }

  public bool UpdateChangedXRefs() {
    return MaxPlusPINVOKE.INode_UpdateChangedXRefs__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// GetXRefTree and GetXRefParent both return a new owning INode for the XRef at index i.
  /// </summary>
  public INode GetXRefTree(int i) {
    return new INode(MaxPlusPINVOKE.INode_GetXRefTree(swigCPtr, i), true);
  }

  public INode GetXRefParent(int i) {
    return new INode(MaxPlusPINVOKE.INode_GetXRefParent(swigCPtr, i), true);
  }

  /// <summary>
  /// autoOffset is forwarded. The shorter overload uses its native default, and both rethrow
  /// pending exceptions.
  /// </summary>
  public void SetXRefParent(int i, INode par, bool autoOffset) {
    MaxPlusPINVOKE.INode_SetXRefParent__SWIG_0(swigCPtr, i, INode.getCPtr(par), autoOffset);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetXRefParent(int i, INode par) {
    MaxPlusPINVOKE.INode_SetXRefParent__SWIG_1(swigCPtr, i, INode.getCPtr(par));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetXRefFlags(int i) {
    return MaxPlusPINVOKE.INode_GetXRefFlags(swigCPtr, i);
  }

  /// <summary>
  /// flag is a raw bit mask that is set or cleared according to onOff. GetXRefFlags returns the
  /// whole mask.
  /// </summary>
  public void SetXRefFlags(int i, uint flag, bool onOff) {
    MaxPlusPINVOKE.INode_SetXRefFlags(swigCPtr, i, flag, onOff);
  }

  public bool IsSceneXRef() {
    return MaxPlusPINVOKE.INode_IsSceneXRef(swigCPtr);
  }

  /// <summary>
  /// The bone setters below have matching getters further down, except ShowBone and BoneAsLine,
  /// which are queried through IsBoneShowing and IsBoneOnly.
  /// </summary>
  public void ShowBone(bool boneVis) {
    MaxPlusPINVOKE.INode_ShowBone(swigCPtr, boneVis);
  }

  public void BoneAsLine(bool onOff) {
    MaxPlusPINVOKE.INode_BoneAsLine(swigCPtr, onOff);
  }

  public bool IsBoneShowing() {
    return MaxPlusPINVOKE.INode_IsBoneShowing(swigCPtr);
  }

  public bool IsBoneOnly() {
    return MaxPlusPINVOKE.INode_IsBoneOnly(swigCPtr);
  }

  public void SetBoneNodeOnOff(bool onOff, int t) {
    MaxPlusPINVOKE.INode_SetBoneNodeOnOff(swigCPtr, onOff, t);
  }

  public void SetBoneAutoAlign(bool onOff) {
    MaxPlusPINVOKE.INode_SetBoneAutoAlign(swigCPtr, onOff);
  }

  public void SetBoneFreezeLen(bool onOff) {
    MaxPlusPINVOKE.INode_SetBoneFreezeLen(swigCPtr, onOff);
  }

  public void SetBoneScaleType(int which) {
    MaxPlusPINVOKE.INode_SetBoneScaleType(swigCPtr, which);
  }

  public void SetBoneAxis(int which) {
    MaxPlusPINVOKE.INode_SetBoneAxis(swigCPtr, which);
  }

  public void SetBoneAxisFlip(bool onOff) {
    MaxPlusPINVOKE.INode_SetBoneAxisFlip(swigCPtr, onOff);
  }

  public bool GetBoneNodeOnOff() {
    return MaxPlusPINVOKE.INode_GetBoneNodeOnOff(swigCPtr);
  }

  /// <summary>
  /// The time-aware counterpart of GetBoneNodeOnOff. It has a distinct name rather than being an
  /// overload.
  /// </summary>
  public bool GetBoneNodeOnOff_T(int t) {
    return MaxPlusPINVOKE.INode_GetBoneNodeOnOff_T(swigCPtr, t);
  }

  public bool GetBoneAutoAlign() {
    return MaxPlusPINVOKE.INode_GetBoneAutoAlign(swigCPtr);
  }

  public bool GetBoneFreezeLen() {
    return MaxPlusPINVOKE.INode_GetBoneFreezeLen(swigCPtr);
  }

  public int GetBoneScaleType() {
    return MaxPlusPINVOKE.INode_GetBoneScaleType(swigCPtr);
  }

  public int GetBoneAxis() {
    return MaxPlusPINVOKE.INode_GetBoneAxis(swigCPtr);
  }

  public bool GetBoneAxisFlip() {
    return MaxPlusPINVOKE.INode_GetBoneAxisFlip(swigCPtr);
  }

  public void RealignBoneToChild(int t) {
    MaxPlusPINVOKE.INode_RealignBoneToChild(swigCPtr, t);
  }

  public void ResetBoneStretch(int t) {
    MaxPlusPINVOKE.INode_ResetBoneStretch(swigCPtr, t);
  }

  /// <summary>
  /// Requires a time value and returns a new owning Matrix3.
  /// </summary>
  public Matrix3 GetStretchTM(int t) {
    return new Matrix3(MaxPlusPINVOKE.INode_GetStretchTM(swigCPtr, t), true);
  }

  /// <summary>
  /// The source node is given by handle, and a pending native exception is rethrown.
  /// </summary>
  public void CopyProperties(INode other) {
    MaxPlusPINVOKE.INode_CopyProperties(swigCPtr, INode.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each Create* method returns a new owning wrapper for whatever node the native call produces.
  /// None of them check for a pending exception.
  /// </summary>
  public INode CreateCopy() {
    return new INode(MaxPlusPINVOKE.INode_CreateCopy(swigCPtr), true);
  }

  public INode CreateInstance() {
    return new INode(MaxPlusPINVOKE.INode_CreateInstance(swigCPtr), true);
  }

  public INode CreateReference() {
    return new INode(MaxPlusPINVOKE.INode_CreateReference(swigCPtr), true);
  }

  public INode CreateTreeCopy() {
    return new INode(MaxPlusPINVOKE.INode_CreateTreeCopy(swigCPtr), true);
  }

  public INode CreateTreeInstance() {
    return new INode(MaxPlusPINVOKE.INode_CreateTreeInstance(swigCPtr), true);
  }

  public INode CreateTreeReference() {
    return new INode(MaxPlusPINVOKE.INode_CreateTreeReference(swigCPtr), true);
  }

  /// <summary>
  /// The assembly flags are set one bool at a time. The Is* queries below read each flag back.
  /// </summary>
  public void SetAssemblyMember(bool b) {
    MaxPlusPINVOKE.INode_SetAssemblyMember(swigCPtr, b);
  }

  public void SetAssemblyMemberOpen(bool b) {
    MaxPlusPINVOKE.INode_SetAssemblyMemberOpen(swigCPtr, b);
  }

  public void SetAssemblyHead(bool b) {
    MaxPlusPINVOKE.INode_SetAssemblyHead(swigCPtr, b);
  }

  public void SetAssemblyHeadOpen(bool b) {
    MaxPlusPINVOKE.INode_SetAssemblyHeadOpen(swigCPtr, b);
  }

  public bool IsAssemblyMember() {
    return MaxPlusPINVOKE.INode_IsAssemblyMember(swigCPtr);
  }

  public bool IsAssemblyHead() {
    return MaxPlusPINVOKE.INode_IsAssemblyHead(swigCPtr);
  }

  public bool IsAssemblyMemberOpen() {
    return MaxPlusPINVOKE.INode_IsAssemblyMemberOpen(swigCPtr);
  }

  public bool IsAssemblyHeadOpen() {
    return MaxPlusPINVOKE.INode_IsAssemblyHeadOpen(swigCPtr);
  }

  public bool IsAssemblyHeadMemberOf(INode asmHeadNode) {
    // The unqualified getCPtr is the same static INode helper, so a null head arrives at native
    // code as a zero pointer.
    bool ret = MaxPlusPINVOKE.INode_IsAssemblyHeadMemberOf(swigCPtr, getCPtr(asmHeadNode));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAssemblyBBoxDisplay(bool b) {
    MaxPlusPINVOKE.INode_SetAssemblyBBoxDisplay(swigCPtr, b);
  }

  public bool GetAssemblyBBoxDisplay() {
    return MaxPlusPINVOKE.INode_GetAssemblyBBoxDisplay(swigCPtr);
  }

  /// <summary>
  /// The overloads drop selGroup and then name. The returned owning wrapper is built before the
  /// pending check.
  /// </summary>
  public static INode GroupNodes(INodeTab nodes, WStr name, bool selGroup) {
    INode ret = new INode(MaxPlusPINVOKE.INode_GroupNodes__SWIG_0(INodeTab.getCPtr(nodes), WStr.getCPtr(name), selGroup), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static INode GroupNodes(INodeTab nodes, WStr name) {
    INode ret = new INode(MaxPlusPINVOKE.INode_GroupNodes__SWIG_1(INodeTab.getCPtr(nodes), WStr.getCPtr(name)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static INode GroupNodes(INodeTab nodes) {
    INode ret = new INode(MaxPlusPINVOKE.INode_GroupNodes__SWIG_2(INodeTab.getCPtr(nodes)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless forms of UngroupNodes and ExplodeNodes pass no node list and skip the
  /// pending check. What they act on is left to native code.
  /// </summary>
  public static void UngroupNodes(INodeTab nodes) {
    MaxPlusPINVOKE.INode_UngroupNodes__SWIG_0(INodeTab.getCPtr(nodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void UngroupNodes() {
    MaxPlusPINVOKE.INode_UngroupNodes__SWIG_1();
  }

  public static void ExplodeNodes(INodeTab nodes) {
    MaxPlusPINVOKE.INode_ExplodeNodes__SWIG_0(INodeTab.getCPtr(nodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void ExplodeNodes() {
    MaxPlusPINVOKE.INode_ExplodeNodes__SWIG_1();
  }

  /// <summary>
  /// There are four overloads, with or without a node table and with or without clearSel. Only the
  /// overloads that take a table check for a pending exception.
  /// </summary>
  public static void OpenGroup(INodeTab nodes, bool clearSel) {
    MaxPlusPINVOKE.INode_OpenGroup__SWIG_0(INodeTab.getCPtr(nodes), clearSel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void OpenGroup(INodeTab nodes) {
    MaxPlusPINVOKE.INode_OpenGroup__SWIG_1(INodeTab.getCPtr(nodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void OpenGroup(bool clearSel) {
    MaxPlusPINVOKE.INode_OpenGroup__SWIG_2(clearSel);
  }

  public static void OpenGroup() {
    MaxPlusPINVOKE.INode_OpenGroup__SWIG_3();
  }

  /// <summary>
  /// Follows the same four-overload pattern as OpenGroup, with selGroup in place of clearSel.
  /// </summary>
  public static void CloseGroup(INodeTab nodes, bool selGroup) {
    MaxPlusPINVOKE.INode_CloseGroup__SWIG_0(INodeTab.getCPtr(nodes), selGroup);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void CloseGroup(INodeTab nodes) {
    MaxPlusPINVOKE.INode_CloseGroup__SWIG_1(INodeTab.getCPtr(nodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void CloseGroup(bool selGroup) {
    MaxPlusPINVOKE.INode_CloseGroup__SWIG_2(selGroup);
  }

  public static void CloseGroup() {
    MaxPlusPINVOKE.INode_CloseGroup__SWIG_3();
  }

  /// <summary>
  /// The nodes and the target are both passed by handle. The native bool is returned after the
  /// pending check.
  /// </summary>
  public static bool AttachNodesToGroup(INodeTab nodes, INode pTargetNode) {
    bool ret = MaxPlusPINVOKE.INode_AttachNodesToGroup(INodeTab.getCPtr(nodes), INode.getCPtr(pTargetNode));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool DetachNodesFromGroup(INodeTab nodes) {
    bool ret = MaxPlusPINVOKE.INode_DetachNodesFromGroup(INodeTab.getCPtr(nodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The group flag queries pair with the SetGroup* setters below, each a separate native call.
  /// </summary>
  public bool IsGroupMember() {
    return MaxPlusPINVOKE.INode_IsGroupMember(swigCPtr);
  }

  public bool IsGroupHead() {
    return MaxPlusPINVOKE.INode_IsGroupHead(swigCPtr);
  }

  public bool IsOpenGroupMember() {
    return MaxPlusPINVOKE.INode_IsOpenGroupMember(swigCPtr);
  }

  public bool IsOpenGroupHead() {
    return MaxPlusPINVOKE.INode_IsOpenGroupHead(swigCPtr);
  }

  public void SetGroupMember(bool b) {
    MaxPlusPINVOKE.INode_SetGroupMember(swigCPtr, b);
  }

  public void SetGroupHead(bool b) {
    MaxPlusPINVOKE.INode_SetGroupHead(swigCPtr, b);
  }

  public void SetGroupMemberOpen(bool b) {
    MaxPlusPINVOKE.INode_SetGroupMemberOpen(swigCPtr, b);
  }

  public void SetGroupHeadOpen(bool b) {
    MaxPlusPINVOKE.INode_SetGroupHeadOpen(swigCPtr, b);
  }

  /// <summary>
  /// Returns a new owning Layer wrapper. The by-layer flags below are set and read independently.
  /// </summary>
  public Layer GetLayer() {
    return new Layer(MaxPlusPINVOKE.INode_GetLayer(swigCPtr), true);
  }

  public void SetDisplayByLayer(bool onOff) {
    MaxPlusPINVOKE.INode_SetDisplayByLayer(swigCPtr, onOff);
  }

  public void SetRenderByLayer(bool onOff) {
    MaxPlusPINVOKE.INode_SetRenderByLayer(swigCPtr, onOff);
  }

  public void SetMotionByLayer(bool onOff) {
    MaxPlusPINVOKE.INode_SetMotionByLayer(swigCPtr, onOff);
  }

  public bool GetDisplayByLayer() {
    return MaxPlusPINVOKE.INode_GetDisplayByLayer(swigCPtr);
  }

  public bool GetRenderByLayer() {
    return MaxPlusPINVOKE.INode_GetRenderByLayer(swigCPtr);
  }

  public bool GetMotionByLayer() {
    return MaxPlusPINVOKE.INode_GetMotionByLayer(swigCPtr);
  }

  /// <summary>
  /// The ray is passed by handle and the result is a new owning Ray, with or without an explicit
  /// time. Both overloads rethrow pending exceptions.
  /// </summary>
  public Ray IntersectRay(Ray ray, int t) {
    Ray ret = new Ray(MaxPlusPINVOKE.INode_IntersectRay__SWIG_0(swigCPtr, Ray.getCPtr(ray), t), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Ray IntersectRay(Ray ray) {
    Ray ret = new Ray(MaxPlusPINVOKE.INode_IntersectRay__SWIG_1(swigCPtr, Ray.getCPtr(ray)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
