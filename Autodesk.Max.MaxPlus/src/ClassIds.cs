/*
 * Exposes a set of static, read-only Class_ID values, each fetched from a native accessor in
 * MaxPlusPINVOKE on every read and wrapped without ownership. The class also lets an instance hold
 * and release a native pointer of its own. The static properties and the instance members share no
 * state: no property reads swigCPtr, so the IDs can be read without creating or disposing a
 * ClassIds. An instance is built internally from a raw pointer and an ownership flag. Dispose,
 * called directly or from the finalizer, deletes the native object only when that flag is set,
 * then clears the handle so later calls do no native work.
 */
namespace Autodesk.Max.MaxPlus {
using global::System;
using global::System.Runtime.InteropServices;
using System.Linq.Expressions;
using System;

public partial class ClassIds : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, and as a HandleRef it keeps the wrapper reachable
  /// while the pointer is inside a native call. Dispose resets it to a zero pointer, and a zero
  /// Handle is what marks the instance as released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before calling
  /// delete_ClassIds, so the delete runs at most once per instance. Because it is protected, a
  /// subclass can read or change it, and that decides whether the delete happens.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn true, Dispose frees the native object
  /// through delete_ClassIds; with false, Dispose only forgets the pointer and the native side
  /// keeps control of its lifetime. A zero cPtr is accepted, and such an instance already behaves
  /// as disposed, because Dispose skips all release work on a zero handle.
  /// </summary>
  internal ClassIds(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Supplies the handle a native call needs for obj. A null obj maps to a HandleRef with no
  /// wrapper and a zero pointer, so the native side receives a null pointer instead of the call
  /// throwing. After Dispose the returned handle also carries a zero pointer, since Dispose
  /// replaces swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(ClassIds obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread when an instance that was never disposed is collected, and reuses
  /// Dispose, so an owned native object is still deleted. After an explicit Dispose this finalizer
  /// is suppressed and does not run.
  /// </summary>
  ~ClassIds() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object if it is owned and detaches the pointer. A second call finds a zero
  /// handle and does nothing beyond SuppressFinalize. The method is virtual, and an override that
  /// does not reach this body leaves an owned native object undeleted.
  /// </summary>
  public virtual void Dispose() {
    // Locking on the instance serialises concurrent Dispose calls, so two callers cannot both see
    // a nonzero handle and both delete the same native object.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete. If delete_ClassIds throws, the handle
          // stays nonzero but a later Dispose finds the flag false and only zeroes the handle,
          // without attempting the delete again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ClassIds(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so a non-owning wrapper stops
        // referring to native memory it never controlled, and getCPtr yields a zero pointer from
        // then on.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every Dispose, even when the handle was already zero, so once Dispose has run
      // the finalizer is no longer queued for this instance.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A C# identifier cannot begin with a digit, hence the leading underscore before 3D. Like every
  /// property here, the getter calls its native accessor on each read and builds a fresh Class_ID
  /// around the pointer it receives.
  /// </summary>
  public static Class_ID _3D_Studio {
    get {
      // If the accessor returns IntPtr.Zero, the property yields null rather than a wrapper around
      // a zero pointer, so callers must check for null before using the ID.
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds__3D_Studio_get();
      // The false argument is the ownership flag, the same role cMemoryOwn plays in this class's
      // constructor, so the new wrapper is not made responsible for deleting the native ID.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID _3D_Studio_Shape {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds__3D_Studio_Shape_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The property touches no instance state and is static, so reading it needs no ClassIds object
  /// and involves nothing from the Dispose path.
  /// </summary>
  public static Class_ID _3D_StudioExporterPlugin {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds__3D_StudioExporterPlugin_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The @ only marks add as an identifier and is not part of the name, so callers write
  /// ClassIds.add, and the accessor is named ClassIds_add_get without the @.
  /// </summary>
  public static Class_ID @add {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_add_get();
      // Each read constructs a new Class_ID, so the results of two reads are separate objects even
      // when the native pointer is the same.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Add_UV_Texsurf__base {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Add_UV_Texsurf__base_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Adjustments__lume {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Adjustments__lume_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Get-only with no setter, so managed code cannot replace an ID; it can only read what the
  /// native accessor supplies.
  /// </summary>
  public static Class_ID Adobe_Illustrator {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Adobe_Illustrator_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Adobe_Illustrator_Shape {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Adobe_Illustrator_Shape_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Nothing is cached. The accessor runs on every read, so the pointer it returns at that moment
  /// decides between null and a wrapper.
  /// </summary>
  public static Class_ID jalranix_area_shadow_samples {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_area_shadow_samples_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// This property and the width-per-height one below call separate native accessors, and nothing
  /// in this class derives one result from the other.
  /// </summary>
  public static Class_ID jalranix_aspect_ratio_height_per_width {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_aspect_ratio_height_per_width_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_aspect_ratio_width_per_height {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_aspect_ratio_width_per_height_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_base_UVGenerator {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_base_UVGenerator_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_bitmap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_bitmap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_bitmaptextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_bitmaptextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_blurred_reflection_multiplier {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_blurred_reflection_multiplier_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Reading a property takes no lock, unlike Dispose, and does not depend on any ClassIds instance
  /// being disposed at the same time.
  /// </summary>
  public static Class_ID jalranix_blurred_refraction_multiplier {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_blurred_refraction_multiplier_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_core_glossy_sampler {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_core_glossy_sampler_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Disposing a ClassIds instance has no effect on IDs obtained here, because these getters never
  /// use swigCPtr or delete_ClassIds.
  /// </summary>
  public static Class_ID jalranix_decal {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_decal_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_environment {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_environment_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_KelvinToColor {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_KelvinToColor_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Light_Default {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Light_Default_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Light_Photometric {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Light_Photometric_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Metal_Cutouts_Shape {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Metal_Cutouts_Shape_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Metal_Noise_Anodized {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Metal_Noise_Anodized_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The V2 property has its own accessor and returns its own wrapper. This class makes no
  /// connection between it and the property of the same name without the suffix.
  /// </summary>
  public static Class_ID jalranix_Metal_Noise_Anodized_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Metal_Noise_Anodized_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The accessor name mirrors the property name exactly: ClassIds_ plus the property name plus
  /// _get. Double underscores are kept as they stand, so this property calls
  /// ClassIds_jalranix_Metal_Patterns__Knurls_get.
  /// </summary>
  public static Class_ID jalranix_Metal_Patterns__Knurls {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Metal_Patterns__Knurls_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Metal_Patterns__Knurls_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Metal_Patterns__Knurls_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Metal_switch_color_shader {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Metal_switch_color_shader_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Metal_switch_color_shader_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Metal_switch_color_shader_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Mia_Optimizer {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Mia_Optimizer_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_mrStoreElements {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_mrStoreElements_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_scale_internal_to_meters {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_scale_internal_to_meters_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_scale_meters_to_internal {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_scale_meters_to_internal_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The inverse has a separate accessor. This class computes nothing from the non-inverse property
  /// and only passes through whatever pointer the native side returns.
  /// </summary>
  public static Class_ID jalranix_scale_meters_to_internal_inverse {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_scale_meters_to_internal_inverse_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Brick_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Brick_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Ceramic {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Ceramic_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Ceramic_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Ceramic_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Ceramic_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Ceramic_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Concrete {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Concrete_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Concrete_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Concrete_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Concrete_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Concrete_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Fabric_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Fabric_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Glazing {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Glazing_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Glazing_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Glazing_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Glazing_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Glazing_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Hardwood {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Hardwood_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Hardwood_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Hardwood_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Hardwood_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Hardwood_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Lightmap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Lightmap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Lightmap_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Lightmap_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_MasonryCMU {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_MasonryCMU_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_MasonryCMU_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_MasonryCMU_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_MasonryCMU_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_MasonryCMU_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Metal__Blender {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Metal__Blender_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Metal__Blender_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Metal__Blender_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Metal_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Metal_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The repeated suffix is carried into the accessor name in the same way, giving
  /// ClassIds_jalranix_Shd_MetallicPaint_flakes__jalranix_get.
  /// </summary>
  public static Class_ID jalranix_Shd_MetallicPaint_flakes__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_MetallicPaint_flakes__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_MetallicPaint_Mia__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_MetallicPaint_Mia__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_MetallicPaint_Mia_V2_jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_MetallicPaint_Mia_V2_jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_MetallicPaint_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_MetallicPaint_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_MetallicPaint_V2_jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_MetallicPaint_V2_jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_MetallicPaint_V2_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_MetallicPaint_V2_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Mirror_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Mirror_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_PlasticVinyl {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_PlasticVinyl_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_PlasticVinyl_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_PlasticVinyl_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_PlasticVinyl_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_PlasticVinyl_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_SolidGlass {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_SolidGlass_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_SolidGlass_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_SolidGlass_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_SolidGlass_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_SolidGlass_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_SSS {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_SSS_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_SSS_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_SSS_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Stone {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Stone_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Stone_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Stone_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_Stone_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Stone_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_WallPaint {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_WallPaint_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_WallPaint_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_WallPaint_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Shd_WallPaint_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_WallPaint_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// A null result here means only that the accessor returned IntPtr.Zero. The getter has no other
  /// path that yields null.
  /// </summary>
  public static Class_ID jalranix_Shd_Water_spider {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Shd_Water_spider_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_SS_Environment {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_SS_Environment_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Bricks {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Bricks_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Cellular {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Cellular_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Checker {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Checker_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Concrete_SmoothBumpTex {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Concrete_SmoothBumpTex_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Concrete_SmoothBumpTex_V2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Concrete_SmoothBumpTex_V2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Gradient {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Gradient_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Marble {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Marble_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Output {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Output_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Smoke {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Smoke_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Speckle {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Speckle_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Water {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Water_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Tex_Wood {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Tex_Wood_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The result is a Class_ID, not a ClassIds, so the Dispose and finalizer logic above does not
  /// apply to it, and its lifetime follows Class_ID's own rules.
  /// </summary>
  public static Class_ID jalranix_ToneOpLog {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_ToneOpLog_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_Alpha_From_Shader {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_Alpha_From_Shader_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_Bitmap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_Bitmap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_Bitmap_Tweak {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_Bitmap_Tweak_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_Bump {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_Bump_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_Change_Range {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_Change_Range_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_color_to_bool {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_color_to_bool_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_color_to_booltextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_color_to_booltextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_Color_to_Float {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_Color_to_Float_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_Color_to_Float3 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_Color_to_Float3_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_ColorByObject_Switch {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_ColorByObject_Switch_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_ColorShaderSwitcher {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_ColorShaderSwitcher_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_ColorState {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_ColorState_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_Condition {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_Condition_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID jalranix_Utility_Contrast {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_Contrast_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// A new ID follows this same shape: a static get-only property that calls its ClassIds_ name
  /// _get accessor, returns null on IntPtr.Zero, and otherwise returns a Class_ID built with the
  /// ownership flag false.
  /// </summary>
  public static Class_ID jalranix_Utility_Curve {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_jalranix_Utility_Curve_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }
}

}
