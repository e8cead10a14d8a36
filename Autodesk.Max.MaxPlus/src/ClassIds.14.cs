/*
 * Returns Class_ID values through static, get-only properties, each backed by its own native
 * getter reached through MaxPlusPINVOKE. Every property takes the same path: call the function
 * named ClassIds_<property name>_get, keep the returned pointer in a local, then yield null when
 * it equals IntPtr.Zero or else wrap it in a new Class_ID built with false as the second argument.
 * The properties share no managed state and need no order of calls. Nothing is cached, so each
 * read repeats the native call and, for a nonzero pointer, allocates a fresh wrapper.
 */
namespace Autodesk.Max.MaxPlus {
using System;
public partial class ClassIds : IDisposable {
  /// <summary>
  /// Worked case: if ClassIds_SkinUtilities_get returns IntPtr.Zero, SkinUtilities yields null; if
  /// it returns a nonzero pointer p, SkinUtilities yields new Class_ID(p, false). Callers therefore
  /// test the result for null before touching any of its members.
  /// </summary>
  public static Class_ID SkinUtilities {
    get {
      // The pointer is stored in a local so the native function runs once per read; otherwise
      // testing and wrapping would take two native calls for a single property access.
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SkinUtilities_get();
      // The zero test is the only check made on the pointer: any nonzero value is wrapped as it
      // is, and the false argument is passed through unchanged for Class_ID to interpret.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Since new always builds a fresh object, two reads of Skylight return two distinct Class_ID
  /// instances, even when the native side hands back the same pointer. Code that needs the value
  /// often can keep one result and skip the repeated call and allocation.
  /// </summary>
  public static Class_ID Skylight {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Skylight_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Driven_Control and Driven_Point3 are spelled with an underscore while DrivenFloat, DrivenPos,
  /// DrivenRotation and DrivenScale are not. Each spelling is bound to its own native getter, so
  /// callers must use the exact name.
  /// </summary>
  public static Class_ID Driven_Control {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Driven_Control_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Driven_Point3 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Driven_Point3_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID DrivenFloat {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DrivenFloat_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID DrivenPos {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DrivenPos_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID DrivenRotation {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DrivenRotation_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// With no setter declared, an assignment such as ClassIds.DrivenScale = x fails to compile. The
  /// only source of the value is what ClassIds_DrivenScale_get returns at the moment of the read.
  /// </summary>
  public static Class_ID DrivenScale {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DrivenScale_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SliceModifier {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SliceModifier_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Slider_Manip and sliderManipulator call separate functions, ClassIds_Slider_Manip_get and
  /// ClassIds_sliderManipulator_get. Nothing in this code ties their results together, so treat
  /// them as independent values.
  /// </summary>
  public static Class_ID Slider_Manip {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Slider_Manip_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID sliderManipulator {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_sliderManipulator_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SlidingDoor {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SlidingDoor_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SlidingWindow {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SlidingWindow_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Read through the same steps as every neighbour, SMEGUP is null exactly when
  /// ClassIds_SMEGUP_get returns IntPtr.Zero, and is otherwise a freshly built wrapper around that
  /// pointer.
  /// </summary>
  public static Class_ID SMEGUP {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SMEGUP_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Smoke {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Smoke_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// The double underscore belongs to both the property name and the entry point name. Smoke and
  /// Smoke__3dsmax reach different getters, so swapping one for the other changes which pointer
  /// gets wrapped.
  /// </summary>
  public static Class_ID Smoke__3dsmax {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Smoke__3dsmax_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// C# names are case-sensitive, so a lower-case property such as smooth is its own member. A
  /// differently cased spelling in calling code refers to some other member or fails to compile.
  /// </summary>
  public static Class_ID smooth {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_smooth_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Sharing the prefix smooth creates no link to the smooth property: the two call separate native
  /// functions and produce their results independently.
  /// </summary>
  public static Class_ID smoothReferenceTarget {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_smoothReferenceTarget_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// A null result is not raised as an error here. It only reports that ClassIds_Snow_get returned
  /// a zero pointer, and the getter throws nothing of its own in that case.
  /// </summary>
  public static Class_ID Snow {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Snow_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Soften {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Soften_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SoftSelectionManager {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SoftSelectionManager_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SolidWorks_Import {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SolidWorks_Import_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// SOmniFlect and SOmniFlectMod call separate functions and are read separately. Like every
  /// property here, either may be null regardless of the other.
  /// </summary>
  public static Class_ID SOmniFlect {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SOmniFlect_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SOmniFlectMod {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SOmniFlectMod_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SortKey {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SortKey_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// No lock is taken and no managed field is touched, so concurrent reads of Sound, or of any
  /// neighbour, share nothing on the managed side apart from the native call each one makes.
  /// </summary>
  public static Class_ID Sound {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Sound_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Space_Warp_Behavior uses underscores while the Space-prefixed properties after it do not, and
  /// their casing varies too, as in Spacedisplace, Spaceripple and Spacewave against SpaceBend or
  /// SpaceTwist. Each exact spelling is a separate member.
  /// </summary>
  public static Class_ID Space_Warp_Behavior {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Space_Warp_Behavior_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceBend {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceBend_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceCameraMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceCameraMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceConform {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceConform_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Spacedisplace {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spacedisplace_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceFFDBox {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceFFDBox_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceFFDCyl {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceFFDCyl_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceNoise {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceNoise_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpacePatchDeform {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpacePatchDeform_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// SpacePathDeform differs from SpacePatchDeform by one letter yet calls a separate native
  /// getter, so a mix-up between them still compiles and quietly reads the other value.
  /// </summary>
  public static Class_ID SpacePathDeform {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpacePathDeform_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Spaceripple {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spaceripple_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceSkew {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceSkew_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceStretch {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceStretch_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceSurfDeform {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceSurfDeform_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceTaper {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceTaper_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpaceTwist {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpaceTwist_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Spacewave {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spacewave_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Spawn {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spawn_get();
      // The conditional operator evaluates only the chosen branch, so when ClassIds_Spawn_get
      // returns IntPtr.Zero no Class_ID constructor runs and nothing is allocated.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Speckle {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Speckle_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Speckle__3dsmax {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Speckle__3dsmax_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Specular {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Specular_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Specular and specularMap differ in both case and suffix, and they reach ClassIds_Specular_get
  /// and ClassIds_specularMap_get respectively. Neither result is derived from the other.
  /// </summary>
  public static Class_ID specularMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_specularMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// speed starts lower-case while Speed_By_Surface, Speed_Test and Speed_Vary_Behavior start with
  /// a capital. All four compile side by side, and each returns its own getter's result.
  /// </summary>
  public static Class_ID speed {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_speed_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Speed_By_Surface {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Speed_By_Surface_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Speed_Test {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Speed_Test_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Speed_Vary_Behavior {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Speed_Vary_Behavior_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpeedByIcon {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpeedByIcon_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Typical use is var id = ClassIds.Sphere; followed by if (id != null) before any member access.
  /// The check is needed because a zero pointer comes back as null rather than as some empty
  /// Class_ID.
  /// </summary>
  public static Class_ID Sphere {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Sphere_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SphereGizmo {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SphereGizmo_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SphericalCollision {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SphericalCollision_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Spherify {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spherify_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID spin {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_spin_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Spindle {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spindle_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpinLimit {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpinLimit_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Spiral_Stair {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spiral_Stair_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Splat {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Splat_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Splat__3dsmax keeps the same rule as the other __3dsmax names: the property and its entry
  /// point carry the same suffix, so the two spellings must stay in step.
  /// </summary>
  public static Class_ID Splat__3dsmax {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Splat__3dsmax_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Spline_IK_Control uses underscores while SplineIKChain and SplineIKSolver do not. Renaming a
  /// property here changes the public name callers compile against, while the getter it calls stays
  /// the one named in its body.
  /// </summary>
  public static Class_ID Spline_IK_Control {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spline_IK_Control_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SplineIKChain {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SplineIKChain_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SplineIKSolver {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SplineIKSolver_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SplineSelect {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SplineSelect_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SplineShape {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SplineShape_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// The four Split_ properties are independent reads: reading one neither loads nor caches the
  /// others, and each costs its own native call.
  /// </summary>
  public static Class_ID Split_Amount {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Split_Amount_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Split_Group {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Split_Group_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Split_Selected {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Split_Selected_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Split_Source {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Split_Source_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Spray {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spray_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Spring {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spring_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// SpringPoint3Controller and SpringPositionController, like Spring itself, each wrap the pointer
  /// from their own getter. A null from one tells nothing about the others.
  /// </summary>
  public static Class_ID SpringPoint3Controller {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpringPoint3Controller_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SpringPositionController {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SpringPositionController_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Squeeze {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Squeeze_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// The SSS2_ properties and the later SSS_ properties differ by the digit in their prefix. Each
  /// property in both groups binds to a getter whose name repeats its own exactly.
  /// </summary>
  public static Class_ID SSS2_Shader {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS2_Shader_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS2_ShadertextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS2_ShadertextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS2_Skin {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS2_Skin_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS2_Skin_Displacement {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS2_Skin_Displacement_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS2_Surface_Shader {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS2_Surface_Shader_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Fast_Material__mi {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Fast_Material__mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// This name has three underscores before mi and the next property has two. Their entry points
  /// differ the same way, so both spellings must be kept apart when editing either one.
  /// </summary>
  public static Class_ID SSS_Fast_Render_Shader___mi {
    get {
      // Every entry point in this file is the property name placed between ClassIds_ and _get,
      // here including the triple underscore, so the call and the property name must change
      // together.
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Fast_Render_Shader___mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Fast_Render_Shader__mi {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Fast_Render_Shader__mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Fast_Skin_Material__mi {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Fast_Skin_Material__mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Fast_Skin_Material_Displace__mi {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Fast_Skin_Material_Displace__mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Lambert_Gamma__mi {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Lambert_Gamma__mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Lightmap_Write__mi {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Lightmap_Write__mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Lightmapping_shader {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Lightmapping_shader_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Passthrough_Shader__mi {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Passthrough_Shader__mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Physical_Material__mi {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Physical_Material__mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Physical_Shader__mi {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Physical_Shader__mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID SSS_Specular_Reflections_for_Skin__mi {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SSS_Specular_Reflections_for_Skin__mi_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Stain__lume {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Stain__lume_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Standard_Flow {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Standard_Flow_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Standardmaterial has a lower-case m, while StandardTextureOutput, StandardUVGen and
  /// StandardXYZGen follow with capitals. The compiler will not correct a casing slip between
  /// similar names.
  /// </summary>
  public static Class_ID Standardmaterial {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Standardmaterial_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID StandardTextureOutput {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_StandardTextureOutput_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID StandardUVGen {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_StandardUVGen_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID StandardXYZGen {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_StandardXYZGen_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Standin_for_missing_MultiPass_Camera_Effect_Plugin {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Standin_for_missing_MultiPass_Camera_Effect_Plugin_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Star and Stars differ only by a trailing s, and Star_Element by a suffix. Each reaches its own
  /// native getter, and the compiler accepts a mix-up between them.
  /// </summary>
  public static Class_ID Star {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Star_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Star_Element {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Star_Element_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Stars {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Stars_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID StateCreator {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_StateCreator_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID STEP_Import {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_STEP_Import_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// The three STL_ properties are read independently: none of them requires another to be read
  /// first, and none shares a result with the others.
  /// </summary>
  public static Class_ID STL_Check {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_STL_Check_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID STL_Export {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_STL_Export_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID STL_Import {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_STL_Import_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// stop and Stop_Gradually are separate members with separate native getters. The shared word and
  /// differing case imply no relation between their results.
  /// </summary>
  public static Class_ID stop {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_stop_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Stop_Gradually {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Stop_Gradually_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Store_Ligth_Levels {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Store_Ligth_Levels_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID StPathClass {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_StPathClass_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Straight_Stair {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Straight_Stair_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Strauss {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Strauss_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Streak_Element {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Streak_Element_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Stretch here and SpaceStretch earlier are distinct properties with distinct getters, though a
  /// substring search for one name also finds the other.
  /// </summary>
  public static Class_ID Stretch {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Stretch_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID StringPacket {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_StringPacket_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Strokes {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Strokes_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Stucco {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Stucco_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Stucco and Stucco__3dsmax follow the same pairing as Smoke, Speckle and Splat with their
  /// __3dsmax forms: two getters, two independent results.
  /// </summary>
  public static Class_ID Stucco__3dsmax {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Stucco__3dsmax_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID subdivide {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_subdivide_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// subdivide and subdivideSpacewarpModifier share a prefix only, and reading one has no effect on
  /// the other.
  /// </summary>
  public static Class_ID subdivideSpacewarpModifier {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_subdivideSpacewarpModifier_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  public static Class_ID Submerge__lume {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Submerge__lume_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// Substance and Substance_Output are separate reads: obtaining one neither fetches nor checks
  /// the other.
  /// </summary>
  public static Class_ID Substance {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Substance_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
  /// <summary>
  /// This getter hands the new Class_ID to the caller and stores no reference to it, so after the
  /// return its lifetime is governed by the caller and the garbage collector.
  /// </summary>
  public static Class_ID Substance_Output {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Substance_Output_get();
      // Returning null instead of throwing keeps a read cheap when the native side has no value,
      // but any member access on that null result raises NullReferenceException.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }
}
}
