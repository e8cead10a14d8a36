/*
 * Exposes a set of read-only static properties, each of which fetches one native Class_ID through
 * its own MaxPlusPINVOKE accessor and hands it to managed callers. Every getter follows the same
 * path. It calls the accessor named ClassIds_ plus the property name plus _get, and tests the
 * returned IntPtr against zero. On zero it returns null; otherwise it builds a new Class_ID around
 * that pointer, with false as the second constructor argument. No field stores a result, so each
 * read makes a fresh native call and a fresh wrapper, and the properties can be read in any order
 * without setup.
 */
namespace Autodesk.Max.MaxPlus {
using System;

public partial class ClassIds : global::System.IDisposable {
  /// <summary>
  /// Reading SubstancePBWrapper needs no ClassIds instance because the property is static and
  /// touches no instance state. It has no setter, so assigning to it fails at compile time rather
  /// than at run time.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID SubstancePBWrapper {
    get {
      // The native accessor runs on every read because nothing caches cPtr. A loop that reads this
      // property a thousand times makes a thousand calls across the managed/native boundary. A
      // caller that needs the value repeatedly can keep the result in a local instead.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SubstancePBWrapper_get();
      // The zero test comes before construction, so no Class_ID is ever built around a zero
      // pointer. A zero result becomes null and any other value becomes a new wrapper. Callers
      // must check for null, because using a member on the null result throws
      // NullReferenceException.
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// SubstanceShader has its own accessor, ClassIds_SubstanceShader_get. Its result does not depend
  /// on SubstancePBWrapper, even though the two names share a prefix.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID SubstanceShader {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SubstanceShader_get();
      // new runs on every non-zero read, so two reads of SubstanceShader return two distinct
      // objects. object.ReferenceEquals between them is false, and code that keys a lookup on
      // reference identity will not find an earlier read.
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// For every getter here, the property name matches its accessor name character for character
  /// once the ClassIds_ prefix and _get suffix are removed. Keep both spellings exactly as they are
  /// when editing, so each property can still be traced to its native entry.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Substituion_Offset_Transform {
    get {
      // global:: makes the compiler resolve System from the global namespace. A type or namespace
      // called System declared inside Autodesk.Max.MaxPlus therefore cannot change what IntPtr
      // means for this local.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Substituion_Offset_Transform_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Substitute, Substitute_Manager and Substitute_Object are three separate getters with three
  /// separate accessors. Nothing in this code derives one of their results from another.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Substitute {
    get {
      // There is no try or catch around the native call. Whatever it throws reaches the caller
      // directly, before the zero test runs, and no wrapper is created.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Substitute_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Substitute_Manager gets its result the same way. A null here means only that its accessor
  /// returned a zero pointer; the getter reports no further reason.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Substitute_Manager {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Substitute_Manager_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Substitute_Object {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Substitute_Object_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Sunlight calls ClassIds_Sunlight_get alone. It shares no call or cached value with the longer
  /// Sunlight_Daylight_Driven getters that follow.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Sunlight {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Sunlight_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The four Sunlight_Daylight_Driven getters each call a different accessor. The names ending in
  /// Matrix3Controller or FloatController are separate properties, not views of the shorter-named
  /// ones.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Sunlight_Daylight_Driven_Controller {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Sunlight_Daylight_Driven_Controller_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Sunlight_Daylight_Driven_ControllerMatrix3Controller {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Sunlight_Daylight_Driven_ControllerMatrix3Controller_get();
      // Every getter here passes the same constant false to the Class_ID constructor. All returned
      // wrappers are therefore built the same way, whichever id they carry.
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Sunlight_Daylight_Driven_Intensity_Controller {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Sunlight_Daylight_Driven_Intensity_Controller_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Sunlight_Daylight_Driven_Intensity_ControllerFloatController {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Sunlight_Daylight_Driven_Intensity_ControllerFloatController_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// SuperSpray follows the shared pattern: one native call, a zero check, then either null or a
  /// new Class_ID.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID SuperSpray {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SuperSpray_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// C# names are case-sensitive, so surface and the Surface_ properties below are distinct
  /// members. No member is spelled exactly Surface, so writing ClassIds.Surface does not compile.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID surface {
    get {
      // The accessor name keeps the lowercase s of the property, matching the name-pairing rule
      // the other getters follow.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_surface_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The five Surface_ getters from here down each make their own native call. Reading one does not
  /// prepare or affect another.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Surface_Approximation {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Surface_Approximation_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Surface_Arrive_Behavior {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Surface_Arrive_Behavior_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Surface_Follow_Behavior {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Surface_Follow_Behavior_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Surface_Mapper {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Surface_Mapper_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Surface_position ends in lowercase, unlike its Surface_ neighbours. Matching it from C# needs
  /// that exact casing.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Surface_position {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Surface_position_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// SurfDeform is a separate member from the Surface_ group, with its own accessor and its own
  /// null check.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID SurfDeform {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SurfDeform_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// sweep is lowercase like surface. Because the name is case-sensitive, only this exact spelling
  /// reaches ClassIds_sweep_get.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID sweep {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_sweep_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// swirl and Swirl__3dsmax differ in more than case, and each calls its own accessor. This code
  /// ties their results together in no way, so a caller must choose between them by name.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID swirl {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_swirl_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The double underscore is part of the identifier Swirl__3dsmax. A single underscore would name
  /// a member that does not exist and would fail to compile.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Swirl__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Swirl__3dsmax_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Lowercase switch is a C# keyword, but keywords are case-sensitive. Switch with a capital S is
  /// therefore an ordinary identifier and needs no @ prefix.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Switch {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Switch_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// symmetry returns null or a fresh wrapper on each read, like every other getter here.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID symmetry {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_symmetry_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// TailData2 and TailTrans share a prefix but call different accessors, so their results are
  /// obtained independently.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID TailData2 {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TailData2_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID TailTrans {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TailTrans_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Tape and Taper differ only by a trailing letter. Mistyping one for the other still compiles
  /// and quietly returns a different id, so such edits need care.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Tape {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Tape_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Taper {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Taper_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Targa runs the same three steps: native call, zero check, wrap or null.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Targa {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Targa_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Target_Area through Target_Sphere are six underscore-named getters, each with its own
  /// accessor. The Targetcamera, TargetDirectionallight, Targetobject and targetSpot getters that
  /// follow are further separate members, even though they share the leading letters.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Target_Area {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Target_Area_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Target_Cylinder {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Target_Cylinder_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Target_Disc {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Target_Disc_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Target_Light {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Target_Light_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Target_Linear {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Target_Linear_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Target_Sphere {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Target_Sphere_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Targetcamera has no underscore after Target, so it is a different identifier from the Target_
  /// group above and calls a different entry point.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Targetcamera {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Targetcamera_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID TargetDirectionallight {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TargetDirectionallight_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Targetobject {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Targetobject_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// targetSpot begins with a lowercase t, unlike Targetobject. ClassIds.TargetSpot therefore does
  /// not exist and would not compile.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID targetSpot {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_targetSpot_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// tcb_float, tcb_point3, tcb_point4, tcb_position, tcb_rotation and tcb_scale are six getters
  /// with six accessors. Reading all six makes six native calls and builds at most six wrappers.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID tcb_float {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_tcb_float_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID tcb_point3 {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_tcb_point3_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// tcb_point4 differs from tcb_point3 only in its digit. Both compile, so choosing the wrong one
  /// shows up only in which id comes back.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID tcb_point4 {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_tcb_point4_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID tcb_position {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_tcb_position_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID tcb_rotation {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_tcb_rotation_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID tcb_scale {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_tcb_scale_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Tracing Teapot: if ClassIds_Teapot_get returns IntPtr.Zero, the ternary takes its first branch
  /// and the property is null. If it returns any non-zero pointer, the second branch builds a
  /// Class_ID around that same pointer value.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Teapot {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Teapot_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Tee and Terrain both follow the common pattern. Neither getter checks anything about the
  /// returned pointer beyond whether it is zero.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Tee {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Tee_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Terrain {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Terrain_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// tessellate is lowercase and case-sensitive like the other lowercase getters here.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID tessellate {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_tessellate_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Test_Icon is read like any other id here. The getter imposes no condition on when it may be
  /// called.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Test_Icon {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Test_Icon_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Texmaps_RaytraceMtl {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texmaps_RaytraceMtl_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// text is a separate member from the Texmaps_ and Texture_ getters around it. Lowercase text
  /// reaches only ClassIds_text_get.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID text {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_text_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Most Texture_ getters end in __base, and the double underscore is part of each name.
  /// Texture_Lookup_2d uses a single underscore and is a different member from
  /// Texture_Lookup__base.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Texture_CheckerBoard__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_CheckerBoard__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Texture_Filter_Lookup__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_Filter_Lookup__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Texture_Lookup_2d {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_Lookup_2d_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Texture_Lookup__base and Texture_Lookup_2d call distinct accessors. Swapping one for the other
  /// compiles but reads a different native value.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Texture_Lookup__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_Lookup__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Texture_Polka_Dot__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_Polka_Dot__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Texture_Polka_Sphere__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_Polka_Sphere__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Texture_Remap__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_Remap__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Texture_Rotate__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_Rotate__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Texture_Turbulence__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_Turbulence__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Texture_Vector__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_Vector__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Texture_Wave__base is the last of the Texture_ getters and matches their construction exactly.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Texture_Wave__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Texture_Wave__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Thin_Wall_Refraction and Thin_Wall_Refraction__3dsmax are separate properties with separate
  /// accessors. A null from one says nothing about the other.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Thin_Wall_Refraction {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Thin_Wall_Refraction_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Thin_Wall_Refraction__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Thin_Wall_Refraction__3dsmax_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// This_Data is an ordinary identifier because only lowercase this is reserved. The getter
  /// behaves exactly like its neighbours.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID This_Data {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_This_Data_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// TIF is all capitals. Case matters, so Tif or tif would not compile against this class.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID TIF {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TIF_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// TimeSensor and the later TouchSensor are unrelated getters. Each runs its own native call on
  /// every read.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID TimeSensor {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TimeSensor_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Tint__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Tint__3dsmax_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID TopBottom {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TopBottom_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Torus and Torus_Knot call different accessors, and the shorter name is not a prefix lookup of
  /// the longer.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Torus {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Torus_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Torus_Knot {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Torus_Knot_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID TouchSensor {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TouchSensor_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// TrackSet and TrackSetList differ by a suffix. Each read of either one returns a newly
  /// constructed wrapper or null.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID TrackSet {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TrackSet_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID TrackSetList {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TrackSetList_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// transform_script is entirely lowercase, and that exact spelling is required to reach
  /// ClassIds_transform_script_get.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID transform_script {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_transform_script_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Translucency__lume and Translucent_Shader differ after Translucen, so they are two independent
  /// getters despite the shared start.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Translucency__lume {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Translucency__lume_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Translucent_Shader {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Translucent_Shader_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Transmat__physics and Transmat_Photon__physics differ in underscores and in a middle word.
  /// Each maps to its own accessor spelled the same way.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Transmat__physics {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Transmat__physics_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Transmat_Photon__physics {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Transmat_Photon__physics_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Transparency__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Transparency__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Trim_Extend {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Trim_Extend_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// TriMeshGeometry and triPatch differ in the case of their first letter. Each must be written
  /// exactly as declared.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID TriMeshGeometry {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TriMeshGeometry_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID triPatch {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_triPatch_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Tube {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Tube_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// TurboSmooth makes one native call per read and keeps nothing between reads.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID TurboSmooth {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TurboSmooth_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Turn_To_gPoly capitalizes To, while Turn_to_Mesh, Turn_to_Patch and Turn_to_Poly use lowercase
  /// to. Writing Turn_to_gPoly therefore does not compile.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Turn_To_gPoly {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Turn_To_gPoly_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Turn_to_Mesh {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Turn_to_Mesh_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Turn_to_Patch {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Turn_to_Patch_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Turn_to_Poly {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Turn_to_Poly_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// TVDummyControl and TVNode share a prefix but call separate accessors. Each getter returns null
  /// only when its own accessor returns zero.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID TVDummyControl {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TVDummyControl_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID TVNode {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_TVNode_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Twist and Two_Sided__base follow the same unchanging pattern, with no extra checks on the
  /// returned pointer.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Twist {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Twist_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Two_Sided__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Two_Sided__base_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// U_Type_Stair and UConstraint are different members. One has an underscore after U and the
  /// other does not.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID U_Type_Stair {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_U_Type_Stair_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID UConstraint {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UConstraint_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// UDeflector and UDeflectorMod, like UOmniFlect and UOmniFlectMod further down, are separate
  /// getters. The Mod name does not reuse or wrap the shorter one's result.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID UDeflector {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UDeflector_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID UDeflectorMod {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UDeflectorMod_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// UG_NX_Import is read the same way as the rest. An exception from its native call would reach
  /// the caller unhandled.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID UG_NX_Import {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UG_NX_Import_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// This name contains both a double and a triple underscore, and both are part of the identifier.
  /// The accessor name repeats them exactly.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Unified_Image_Map__Bitmap___adsk {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Unified_Image_Map__Bitmap___adsk_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Unwrap_UVW creates a new Class_ID on every non-zero read, so holding one result and reading
  /// again yields two different objects.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Unwrap_UVW {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Unwrap_UVW_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID UOmniFlect {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UOmniFlect_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID UOmniFlectMod {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UOmniFlectMod_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Utility alone is a distinct member from the Utility_ getters that follow. Reading it does not
  /// fetch or cache any of them.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Utility {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_BumpLookup__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_BumpLookup__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Utility_Color_Correction_Internal__protein and Utility_ColorCorrection_Maya_Shaders__protein
  /// differ in both underscores and suffix. Each calls its own accessor.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Utility_Color_Correction_Internal__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_Color_Correction_Internal__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_ColorCorrection_Maya_Shaders__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_ColorCorrection_Maya_Shaders__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_ColorPassThrough__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_ColorPassThrough__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_Combine3Bump__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_Combine3Bump__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_Elliptical_Bump__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_Elliptical_Bump__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_Elliptical_Tex__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_Elliptical_Tex__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Utility_Gamma___Gain__mi has a triple underscore in the middle and a double one before its
  /// last part. Both runs must be kept exactly when calling it.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Utility_Gamma___Gain__mi {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_Gamma___Gain__mi_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_Mia_Material__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_Mia_Material__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_Mix2Shader__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_Mix2Shader__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_MultiMixer__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_MultiMixer__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_Switch8Shader__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_Switch8Shader__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID Utility_TexLookup__protein {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Utility_TexLookup__protein_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// UV_Coordinate__3dsmax and UV_Generator__3dsmax are separate getters from the UVW_ group that
  /// follows. The extra W makes a different identifier.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID UV_Coordinate__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UV_Coordinate__3dsmax_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID UV_Generator__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UV_Generator__3dsmax_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// UVW_Mapping_Add, UVW_Mapping_Clear and UVW_Mapping_Paste each call their own accessor. None of
  /// the three depends on another having been read first.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID UVW_Mapping_Add {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UVW_Mapping_Add_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID UVW_Mapping_Clear {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UVW_Mapping_Clear_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  public static Autodesk.Max.MaxPlus.Class_ID UVW_Mapping_Paste {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UVW_Mapping_Paste_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// UVW_Remove follows the same path as every other getter: one native call, a zero test, then
  /// null or a new Class_ID built with false.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID UVW_Remove {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UVW_Remove_get();
      return  (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    } 
  }

}

}
