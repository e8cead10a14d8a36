/*
 * Creates native scene, animation, material, bitmap and helper objects by calling entry points on
 * MaxPlusPINVOKE and wrapping each returned pointer in a managed wrapper built with its ownership
 * flag set to true. Every factory method is static and keeps no managed state between calls, so
 * calls can come in any order. A method that passes a wrapper pointer obtained through getCPtr
 * checks MaxPlusPINVOKE.SWIGPendingException after the native call and rethrows any exception
 * recorded there. Methods with no arguments, or with only numeric arguments, skip that check. The
 * Factory instance members only manage one native pointer and its release through Dispose or the
 * finalizer.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Apart from the handle, the ownership flag, Dispose and the finalizer, every member is static, so
/// an instance exists only when internal code builds one around a native pointer.
/// </summary>
public class Factory : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so that the wrapper stays reachable while a
  /// P/Invoke call that takes this HandleRef is running. Dispose resets it to IntPtr.Zero, and that
  /// zero value is how Dispose recognises a wrapper that has already been released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose calls delete_Factory. It is false for borrowed pointers and is cleared
  /// just before deletion, so the native object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the ownership flag before building the HandleRef. Passing cMemoryOwn as false makes
  /// this wrapper only a view, so releasing it never deletes the native object.
  /// </summary>
  internal Factory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so native code receives IntPtr.Zero rather than a
  /// NullReferenceException being raised here. For example, getCPtr(null).Handle is IntPtr.Zero.
  /// </summary>
  internal static HandleRef getCPtr(Factory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs only for wrappers that were never disposed, because Dispose suppresses
  /// finalization. It reuses the same release path, so an owned pointer is freed even if the caller
  /// forgets to dispose.
  /// </summary>
  ~Factory() {
    Dispose();
  }

  /// <summary>
  /// Virtual so that derived wrappers can extend the release path. Calling it twice is harmless:
  /// the second call finds a zero handle and only repeats SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    // Locking on the instance keeps an explicit Dispose and any other thread calling Dispose from
    // both passing the zero-handle test and deleting the same pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the native delete means a call that re-enters Dispose during
          // deletion sees no ownership and does not delete again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Factory(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the pointer, so a borrowed wrapper
        // also stops referring to the native object after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when the handle was already zero, so an already-released wrapper never reaches
      // the finalizer queue.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The single-argument and named overloads map to separate native entry points (__SWIG_0 and
  /// __SWIG_1). The returned INode is marked as owning its pointer.
  /// </summary>
  public static INode CreateNode(Object arg0 ) {
    // The INode is constructed before the pending-exception check, so when the native side
    // recorded an error the wrapper is discarded and the caller receives the retrieved exception
    // instead.
    INode ret = new INode(MaxPlusPINVOKE.Factory_CreateNode__SWIG_0(Object.getCPtr(arg0)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name string goes to the native call unchanged through P/Invoke marshalling. No check for
  /// null or empty names is made here.
  /// </summary>
  public static INode CreateNode(Object arg0, string name) {
    INode ret = new INode(MaxPlusPINVOKE.Factory_CreateNode__SWIG_1(Object.getCPtr(arg0), name), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// throwOnError is forwarded as-is to the native call. The overload without it calls a different
  /// entry point and supplies no value from the managed side.
  /// </summary>
  public static Animatable CreateAnimatable(uint sid, Class_ID ci, bool throwOnError) {
    Animatable ret = new Animatable(MaxPlusPINVOKE.Factory_CreateAnimatable__SWIG_0(sid, Class_ID.getCPtr(ci), throwOnError), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Animatable CreateAnimatable(uint sid, Class_ID ci) {
    Animatable ret = new Animatable(MaxPlusPINVOKE.Factory_CreateAnimatable__SWIG_1(sid, Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sid and Class_ID pair is passed straight through. Whatever native pointer comes back,
  /// including zero, is wrapped with ownership set to true.
  /// </summary>
  public static Object CreateObject(uint sid, Class_ID ci) {
    Object ret = new Object(MaxPlusPINVOKE.Factory_CreateObject(sid, Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method and CreateWorldSpaceModifier differ only in which native entry point receives the
  /// Class_ID; both return a Modifier that owns its pointer.
  /// </summary>
  public static Modifier CreateObjectModifier(Class_ID ci) {
    Modifier ret = new Modifier(MaxPlusPINVOKE.Factory_CreateObjectModifier(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Modifier CreateWorldSpaceModifier(Class_ID ci) {
    Modifier ret = new Modifier(MaxPlusPINVOKE.Factory_CreateWorldSpaceModifier(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static HelperObject CreateHelperObject(Class_ID ci) {
    HelperObject ret = new HelperObject(MaxPlusPINVOKE.Factory_CreateHelperObject(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static GeomObject CreateGeomObject(Class_ID ci) {
    GeomObject ret = new GeomObject(MaxPlusPINVOKE.Factory_CreateGeomObject(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ShapeObject CreateShapeObject(Class_ID ci) {
    ShapeObject ret = new ShapeObject(MaxPlusPINVOKE.Factory_CreateShapeObject(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no wrapper argument, so the pending-exception check is left out, the same as for every
  /// parameterless factory below.
  /// </summary>
  public static DummyObject CreateDummyObject() {
    DummyObject ret = new DummyObject(MaxPlusPINVOKE.Factory_CreateDummyObject(), true);
    return ret;
  }

  public static GizmoObject CreateGizmoObject(Class_ID ci) {
    GizmoObject ret = new GizmoObject(MaxPlusPINVOKE.Factory_CreateGizmoObject(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The box, sphere and cylinder variants each use their own parameterless entry point and return
  /// a GizmoObject marked as owning its pointer.
  /// </summary>
  public static GizmoObject CreateBoxGizmoObject() {
    GizmoObject ret = new GizmoObject(MaxPlusPINVOKE.Factory_CreateBoxGizmoObject(), true);
    return ret;
  }

  public static GizmoObject CreateSphereGizmoObject() {
    GizmoObject ret = new GizmoObject(MaxPlusPINVOKE.Factory_CreateSphereGizmoObject(), true);
    return ret;
  }

  public static GizmoObject CreateCylGizmoObject() {
    GizmoObject ret = new GizmoObject(MaxPlusPINVOKE.Factory_CreateCylGizmoObject(), true);
    return ret;
  }

  /// <summary>
  /// Chooses the camera class by Class_ID, while the free, targeted and parallel variants below
  /// need no identifier and return the more specific GenCamera wrapper.
  /// </summary>
  public static CameraObject CreateCamera(Class_ID ci) {
    CameraObject ret = new CameraObject(MaxPlusPINVOKE.Factory_CreateCamera(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static GenCamera CreateFreeCamera() {
    GenCamera ret = new GenCamera(MaxPlusPINVOKE.Factory_CreateFreeCamera(), true);
    return ret;
  }

  public static GenCamera CreateTargetedCamera() {
    GenCamera ret = new GenCamera(MaxPlusPINVOKE.Factory_CreateTargetedCamera(), true);
    return ret;
  }

  public static GenCamera CreateParallelCamera() {
    GenCamera ret = new GenCamera(MaxPlusPINVOKE.Factory_CreateParallelCamera(), true);
    return ret;
  }

  /// <summary>
  /// Returns the base Object wrapper rather than a subclass, so callers needing a more specific
  /// type must convert it themselves.
  /// </summary>
  public static Object CreateTargetObject() {
    Object ret = new Object(MaxPlusPINVOKE.Factory_CreateTargetObject(), true);
    return ret;
  }

  public static LightObject CreateLight(Class_ID ci) {
    LightObject ret = new LightObject(MaxPlusPINVOKE.Factory_CreateLight(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static GenLight CreateOmniLight() {
    GenLight ret = new GenLight(MaxPlusPINVOKE.Factory_CreateOmniLight(), true);
    return ret;
  }

  public static GenLight CreateTargetedSpotLight() {
    GenLight ret = new GenLight(MaxPlusPINVOKE.Factory_CreateTargetedSpotLight(), true);
    return ret;
  }

  public static GenLight CreateDirectionalLight() {
    GenLight ret = new GenLight(MaxPlusPINVOKE.Factory_CreateDirectionalLight(), true);
    return ret;
  }

  /// <summary>
  /// The target node's pointer comes from INode.getCPtr, which makes this the only light factory
  /// here with a wrapper argument and so the only one that checks for a pending exception.
  /// </summary>
  public static GenLight CreateTargetedDirectionalLight(INode target) {
    GenLight ret = new GenLight(MaxPlusPINVOKE.Factory_CreateTargetedDirectionalLight(INode.getCPtr(target)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method and the Class_ID factories below it down to CreateRenderElement follow the same
  /// pattern: pass the identifier's pointer, wrap the result with ownership set to true, then
  /// rethrow any pending native exception.
  /// </summary>
  public static Texmap CreateTextureMap(Class_ID ci) {
    Texmap ret = new Texmap(MaxPlusPINVOKE.Factory_CreateTextureMap(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Mtl CreateMaterial(Class_ID ci) {
    Mtl ret = new Mtl(MaxPlusPINVOKE.Factory_CreateMaterial(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Atmospheric CreateAtmospheric(Class_ID ci) {
    Atmospheric ret = new Atmospheric(MaxPlusPINVOKE.Factory_CreateAtmospheric(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SoundObj CreateSound(Class_ID ci) {
    SoundObj ret = new SoundObj(MaxPlusPINVOKE.Factory_CreateSound(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Renderer CreateRenderer(Class_ID ci) {
    Renderer ret = new Renderer(MaxPlusPINVOKE.Factory_CreateRenderer(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Effect CreateRenderingEffect(Class_ID ci) {
    Effect ret = new Effect(MaxPlusPINVOKE.Factory_CreateRenderingEffect(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static RenderElement CreateRenderElement(Class_ID ci) {
    RenderElement ret = new RenderElement(MaxPlusPINVOKE.Factory_CreateRenderElement(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each controller factory that takes a Class_ID returns the general Control wrapper. The value
  /// type the controller handles depends only on which native entry point is called.
  /// </summary>
  public static Control CreateFloatController(Class_ID ci) {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateFloatController(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Control CreatePoint3Controller(Class_ID ci) {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreatePoint3Controller(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Control CreateMatrix3Controller(Class_ID ci) {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateMatrix3Controller(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Control CreatePositionController(Class_ID ci) {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreatePositionController(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Control CreateRotationController(Class_ID ci) {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateRotationController(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Control CreateScaleController(Class_ID ci) {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateScaleController(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Control CreateMorphController(Class_ID ci) {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateMorphController(Class_ID.getCPtr(ci)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The CreateDefault controller factories take no arguments. Which class they produce is decided
  /// on the native side, which the Set default controller methods below can change.
  /// </summary>
  public static Control CreateDefaultFloatController() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultFloatController(), true);
    return ret;
  }

  public static Control CreateDefaultPoint3Controller() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultPoint3Controller(), true);
    return ret;
  }

  public static Control CreateDefaultMatrix3Controller() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultMatrix3Controller(), true);
    return ret;
  }

  public static Control CreateDefaultPositionController() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultPositionController(), true);
    return ret;
  }

  public static Control CreateDefaultRotationController() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultRotationController(), true);
    return ret;
  }

  public static Control CreateDefaultScaleController() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultScaleController(), true);
    return ret;
  }

  public static Control CreateDefaultBoolController() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultBoolController(), true);
    return ret;
  }

  public static Control CreateDefaultColorController() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultColorController(), true);
    return ret;
  }

  public static Control CreateDefaultPointControllerContainer() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultPointControllerContainer(), true);
    return ret;
  }

  public static Control CreateDefaultPoint4Controller() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultPoint4Controller(), true);
    return ret;
  }

  public static Control CreateDefaultFRGBAController() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultFRGBAController(), true);
    return ret;
  }

  public static Control CreateDefaultPoint2Controller() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateDefaultPoint2Controller(), true);
    return ret;
  }

  /// <summary>
  /// The Interp factories, like CreatePRSControl and CreateLookatControl, take no arguments and
  /// skip the pending-exception check.
  /// </summary>
  public static Control CreateInterpFloat() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateInterpFloat(), true);
    return ret;
  }

  public static Control CreateInterpPosition() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateInterpPosition(), true);
    return ret;
  }

  public static Control CreateInterpPoint3() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateInterpPoint3(), true);
    return ret;
  }

  public static Control CreateInterpRotation() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateInterpRotation(), true);
    return ret;
  }

  public static Control CreateInterpScale() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateInterpScale(), true);
    return ret;
  }

  public static Control CreatePRSControl() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreatePRSControl(), true);
    return ret;
  }

  public static Control CreateLookatControl() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateLookatControl(), true);
    return ret;
  }

  public static Control CreatePointControllerContainer() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreatePointControllerContainer(), true);
    return ret;
  }

  public static Control CreateInterpPoint4() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateInterpPoint4(), true);
    return ret;
  }

  public static Control CreateInterpPoint2() {
    Control ret = new Control(MaxPlusPINVOKE.Factory_CreateInterpPoint2(), true);
    return ret;
  }

  /// <summary>
  /// Returns nothing: its only effect is native, and the pending-exception check is the sole way a
  /// failure reaches the caller.
  /// </summary>
  public static void SetDefaultController(uint sid, ClassDesc desc) {
    MaxPlusPINVOKE.Factory_SetDefaultController(sid, ClassDesc.getCPtr(desc));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The ClassDesc returned is marked as owning its pointer, the same as every object this class
  /// returns. Because only a numeric sid is passed, no pending exception is checked.
  /// </summary>
  public static ClassDesc GetDefaultController(uint sid) {
    ClassDesc ret = new ClassDesc(MaxPlusPINVOKE.Factory_GetDefaultController(sid), true);
    return ret;
  }

  /// <summary>
  /// The colour, FRGBA and bool setters each target their own native entry point instead of taking
  /// a sid, and each rethrows any pending native exception.
  /// </summary>
  public static void SetDefaultColorController(ClassDesc desc) {
    MaxPlusPINVOKE.Factory_SetDefaultColorController(ClassDesc.getCPtr(desc));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SetDefaultFRGBAController(ClassDesc desc) {
    MaxPlusPINVOKE.Factory_SetDefaultFRGBAController(ClassDesc.getCPtr(desc));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SetDefaultBoolController(ClassDesc desc) {
    MaxPlusPINVOKE.Factory_SetDefaultBoolController(ClassDesc.getCPtr(desc));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The material and texture defaults below use parameterless entry points. The texture variants
  /// are returned as the general Texmap wrapper, not a subclass.
  /// </summary>
  public static StdMat CreateDefaultStdMat() {
    StdMat ret = new StdMat(MaxPlusPINVOKE.Factory_CreateDefaultStdMat(), true);
    return ret;
  }

  public static BitmapTex CreateDefaultBitmapTex() {
    BitmapTex ret = new BitmapTex(MaxPlusPINVOKE.Factory_CreateDefaultBitmapTex(), true);
    return ret;
  }

  public static MultiMtl CreateDefaultMultiMtl() {
    MultiMtl ret = new MultiMtl(MaxPlusPINVOKE.Factory_CreateDefaultMultiMtl(), true);
    return ret;
  }

  public static Texmap CreateDefaultCompositeTex() {
    Texmap ret = new Texmap(MaxPlusPINVOKE.Factory_CreateDefaultCompositeTex(), true);
    return ret;
  }

  public static Texmap CreateDefaultMultiTileTex() {
    Texmap ret = new Texmap(MaxPlusPINVOKE.Factory_CreateDefaultMultiTileTex(), true);
    return ret;
  }

  public static Texmap CreateDefaultMixTex() {
    Texmap ret = new Texmap(MaxPlusPINVOKE.Factory_CreateDefaultMixTex(), true);
    return ret;
  }

  public static Texmap CreateDefaultTintTex() {
    Texmap ret = new Texmap(MaxPlusPINVOKE.Factory_CreateDefaultTintTex(), true);
    return ret;
  }

  public static Texmap CreateDefaultStdCubic() {
    Texmap ret = new Texmap(MaxPlusPINVOKE.Factory_CreateDefaultStdCubic(), true);
    return ret;
  }

  public static Texmap CreateDefaultStdMirror() {
    Texmap ret = new Texmap(MaxPlusPINVOKE.Factory_CreateDefaultStdMirror(), true);
    return ret;
  }

  public static Atmospheric CreateDefaultStdFog() {
    Atmospheric ret = new Atmospheric(MaxPlusPINVOKE.Factory_CreateDefaultStdFog(), true);
    return ret;
  }

  public static SoundObj CreateDefaultSoundObj() {
    SoundObj ret = new SoundObj(MaxPlusPINVOKE.Factory_CreateDefaultSoundObj(), true);
    return ret;
  }

  public static TriObject CreateNewTriObject() {
    TriObject ret = new TriObject(MaxPlusPINVOKE.Factory_CreateNewTriObject(), true);
    return ret;
  }

  /// <summary>
  /// The numeric type is passed through unchecked, and because it is a plain value no pending
  /// exception is checked.
  /// </summary>
  public static BitmapStorage CreateStorage(uint type) {
    BitmapStorage ret = new BitmapStorage(MaxPlusPINVOKE.Factory_CreateStorage(type), true);
    return ret;
  }

  public static Mesh CreateNewMesh() {
    Mesh ret = new Mesh(MaxPlusPINVOKE.Factory_CreateNewMesh(), true);
    return ret;
  }

  /// <summary>
  /// The parameterless overload checks nothing. The BitmapInfo overload passes a wrapper pointer
  /// and so checks for a pending exception.
  /// </summary>
  public static Bitmap CreateBitmap() {
    Bitmap ret = new Bitmap(MaxPlusPINVOKE.Factory_CreateBitmap__SWIG_0(), true);
    return ret;
  }

  public static Bitmap CreateBitmap(BitmapInfo bitmapInfo) {
    Bitmap ret = new Bitmap(MaxPlusPINVOKE.Factory_CreateBitmap__SWIG_1(BitmapInfo.getCPtr(bitmapInfo)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With a base object, the pointer from Object.getCPtr is passed and errors are rethrown. The
  /// parameterless overload below calls a separate entry point with no check.
  /// </summary>
  public static IDerivedObject CreateWSDerivedObject(Object pob) {
    IDerivedObject ret = new IDerivedObject(MaxPlusPINVOKE.Factory_CreateWSDerivedObject__SWIG_0(Object.getCPtr(pob)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IDerivedObject CreateWSDerivedObject() {
    IDerivedObject ret = new IDerivedObject(MaxPlusPINVOKE.Factory_CreateWSDerivedObject__SWIG_1(), true);
    return ret;
  }

  /// <summary>
  /// This method mirrors CreateWSDerivedObject, with the same pair of overloads and the same rule
  /// for when the pending exception is checked.
  /// </summary>
  public static IDerivedObject CreateDerivedObject(Object pob) {
    IDerivedObject ret = new IDerivedObject(MaxPlusPINVOKE.Factory_CreateDerivedObject__SWIG_0(Object.getCPtr(pob)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IDerivedObject CreateDerivedObject() {
    IDerivedObject ret = new IDerivedObject(MaxPlusPINVOKE.Factory_CreateDerivedObject__SWIG_1(), true);
    return ret;
  }

  /// <summary>
  /// No managed flag records that creation has started. StartCreatingObject, IsCreatingObject and
  /// StopCreating only forward to native code, so any creation state lives there.
  /// </summary>
  public static void StartCreatingObject(ClassDesc cd) {
    MaxPlusPINVOKE.Factory_StartCreatingObject(ClassDesc.getCPtr(cd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Class_ID overload asks about one class and rethrows native errors. The parameterless
  /// overload just returns the native answer with no check.
  /// </summary>
  public static bool IsCreatingObject(Class_ID id) {
    bool ret = MaxPlusPINVOKE.Factory_IsCreatingObject__SWIG_0(Class_ID.getCPtr(id));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool IsCreatingObject() {
    bool ret = MaxPlusPINVOKE.Factory_IsCreatingObject__SWIG_1();
    return ret;
  }

  /// <summary>
  /// Returns nothing and does not check for a pending exception, so any native error it records is
  /// not raised here.
  /// </summary>
  public static void StopCreating() {
    MaxPlusPINVOKE.Factory_StopCreating();
  }

  /// <summary>
  /// The integer type is forwarded unchanged, and the result is wrapped as GenCamera whatever value
  /// is passed.
  /// </summary>
  public static GenCamera CreateCameraObject(int type) {
    GenCamera ret = new GenCamera(MaxPlusPINVOKE.Factory_CreateCameraObject(type), true);
    return ret;
  }

  /// <summary>
  /// This method mirrors CreateCameraObject for lights: the int goes through unchanged and the
  /// result is wrapped as GenLight.
  /// </summary>
  public static GenLight CreateLightObject(int type) {
    GenLight ret = new GenLight(MaxPlusPINVOKE.Factory_CreateLightObject(type), true);
    return ret;
  }

  /// <summary>
  /// This method and CreateSubObjHitList take no input and return new wrappers that own their
  /// native pointers, like every factory in this class.
  /// </summary>
  public static HitRegion CreateHitRegion() {
    HitRegion ret = new HitRegion(MaxPlusPINVOKE.Factory_CreateHitRegion(), true);
    return ret;
  }

  public static SubObjHitList CreateSubObjHitList() {
    SubObjHitList ret = new SubObjHitList(MaxPlusPINVOKE.Factory_CreateSubObjHitList(), true);
    return ret;
  }
}

}
