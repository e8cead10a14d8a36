/*
 * Exposes a run of static, read-only Class_ID properties on the partial ClassIds class, each
 * backed by its own native getter in MaxPlusPINVOKE. Every getter takes the same path: it calls
 * its native entry point, receives a raw pointer, and returns null when the pointer is zero.
 * Otherwise it wraps the pointer in a new Class_ID built with false as the second argument. No
 * property stores its result, so each read makes a fresh native call and builds a fresh wrapper.
 * The properties share no state and need no call order among themselves.
 */
namespace Autodesk.Max.MaxPlus {
using System;

public partial class ClassIds : IDisposable {

  /// <summary>
  /// Static and get-only, so callers read it as ClassIds.Scale_Wire without creating or disposing a
  /// ClassIds instance, and no managed code can assign it.
  /// </summary>
  public static Class_ID Scale_Wire {
    get {
      // The native call is the only source of the value. Its name is ClassIds_ plus the property
      // name plus _get, and every property in this class follows that rule, so any property added
      // here needs a matching entry in MaxPlusPINVOKE.
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scale_Wire_get();
      // A zero pointer becomes null rather than a wrapper around address zero, so every caller
      // must null-check the result. A non-zero pointer is wrapped in a newly constructed Class_ID.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Nothing is cached. Reading ScaleParticles 100 times makes 100 native calls and builds up to
  /// 100 Class_ID objects, with fewer objects only when some calls return zero.
  /// </summary>
  public static Class_ID ScaleParticles {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ScaleParticles_get();
      // Because new runs on every non-zero read, two reads yield distinct objects, so
      // ReferenceEquals on them is false even if the native side hands back the same pointer both
      // times.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// ScaleXYZ differs from Scale_Wire only in the entry point it calls; the zero-to-null rule and
  /// the wrapping are identical.
  /// </summary>
  public static Class_ID ScaleXYZ {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ScaleXYZ_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Scatter and ScatterReferenceTarget are separate properties with separate entry points, so a
  /// null from one says nothing about the other.
  /// </summary>
  public static Class_ID Scatter {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scatter_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ScatterReferenceTarget {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ScatterReferenceTarget_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Scene, Scene_Effect_Loader and the Scene_State pair each read their own native value, and the
  /// shared name prefix links them in no way in this code.
  /// </summary>
  public static Class_ID Scene {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scene_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Scene_Effect_Loader {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scene_Effect_Loader_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Scene_Effect_LoaderUtilityPlugin {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scene_Effect_LoaderUtilityPlugin_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Scene_State {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scene_State_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Scene_State_Manager {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scene_State_Manager_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The underscores in Script_Operator are part of both the property name and the entry point name
  /// ClassIds_Script_Operator_get.
  /// </summary>
  public static Class_ID Script_Operator {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Script_Operator_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Script_Test {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Script_Test_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Scripted_Behavior {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scripted_Behavior_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// SDeflectMod and SDeflector are fetched through two different entry points, so a caller holding
  /// one cannot derive the other from it.
  /// </summary>
  public static Class_ID SDeflectMod {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SDeflectMod_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID SDeflector {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SDeflector_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// section is lowercase, and C# names are case sensitive, so callers must write ClassIds.section;
  /// the spelling Section does not refer to this property.
  /// </summary>
  public static Class_ID section {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_section_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Seek_Behavior {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Seek_Behavior_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Select_By_Channel {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Select_By_Channel_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Select_Keys_by_Time {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Select_Keys_by_Time_get();
      // Properties can be read in any order because none reads or writes shared state, so
      // Select_Keys_by_Time does not depend on an earlier read of Select_By_Channel or
      // Select_Object.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Select_Object {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Select_Object_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The long property name maps one to one onto
  /// ClassIds_Select_the_Biped_for_use_as_a_retargeting_reference_get, and its length changes
  /// nothing about how the value is fetched.
  /// </summary>
  public static Class_ID Select_the_Biped_for_use_as_a_retargeting_reference {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Select_the_Biped_for_use_as_a_retargeting_reference_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Self_Illumination {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Self_Illumination_get();
      // Self_Illumination and Send_Out are independent reads, so Self_Illumination returning a
      // Class_ID does not mean Send_Out will.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Send_Out {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Send_Out_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The Shader_List__ properties keep the double underscore in both the property and entry point
  /// names, so a spelling with a single underscore does not name any of them.
  /// </summary>
  public static Class_ID Shader_List__Bump {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shader_List__Bump_get();
      // Each of the nine Shader_List__ variants, from Bump through Volume, has its own entry
      // point, so any of them can return null independently of the rest.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shader_List__Displacement {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shader_List__Displacement_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shader_List__Environment {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shader_List__Environment_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shader_List__Lens {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shader_List__Lens_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shader_List__Output {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shader_List__Output_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shader_List__Photon_Volume {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shader_List__Photon_Volume_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shader_List__Shadow {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shader_List__Shadow_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shader_List__Texture {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shader_List__Texture_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shader_List__Volume {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shader_List__Volume_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Shadow_Transparency__base also keeps its double underscore and lowercase base, matching
  /// ClassIds_Shadow_Transparency__base_get exactly.
  /// </summary>
  public static Class_ID Shadow_Transparency__base {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shadow_Transparency__base_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// shadowMap, ShadowRenderElement and ShadowsMap are three separate properties. shadowMap and
  /// ShadowsMap differ in case and in the extra s, and each calls its own getter.
  /// </summary>
  public static Class_ID shadowMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shadowMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ShadowRenderElement {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ShadowRenderElement_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ShadowsMap {
    get {
      // When both shadowMap and ShadowsMap are needed, read each once and keep the results,
      // because every further read repeats its native call and allocation.
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ShadowsMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Shape_Check, Shape_Facing, Shape_Instance and Shape_Mark fetch on every read like the rest, so
  /// keeping one in a local avoids a native call per loop iteration.
  /// </summary>
  public static Class_ID Shape_Check {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shape_Check_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shape_Facing {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shape_Facing_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shape_Instance {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shape_Instance_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shape_Mark {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shape_Mark_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ShapeControl {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ShapeControl_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ShapeLibrary {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ShapeLibrary_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ShapeMerge {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ShapeMerge_get();
      // ShapeMerge, ShapeStandard and ShapeLibrary have no underscore after Shape, unlike the
      // Shape_ group above, so Shape_Merge would not name this property.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ShapeStandard {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ShapeStandard_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// SharedMotionFlow and SharedMotionFlows differ only by the trailing s. They call different
  /// entry points and are not interchangeable.
  /// </summary>
  public static Class_ID SharedMotionFlow {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SharedMotionFlow_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID SharedMotionFlows {
    get {
      // SharedMotionFlowsFloatController has its own getter and does not derive its value from
      // SharedMotionFlows, despite the shared prefix.
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SharedMotionFlows_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID SharedMotionFlowsFloatController {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SharedMotionFlowsFloatController_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Sharp_Quadratic {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Sharp_Quadratic_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The shaveMR properties start with a lowercase letter, and that casing is part of the name
  /// callers must use.
  /// </summary>
  public static Class_ID shaveMRGeomPasser {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRGeomPasser_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID shaveMRHairComp {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRHairComp_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID shaveMRHairGeom {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRHairGeom_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID shaveMRHairGeomDRA {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRHairGeomDRA_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID shaveMRHairIllum {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRHairIllum_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID shaveMRHairShadows {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRHairShadows_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID shaveMRInstanceGeom {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRInstanceGeom_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID shaveMRRenderComp {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRRenderComp_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID shaveMRSatData {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRSatData_get();
      // A null result from one shaveMR property does not make the next one null, since each getter
      // checks only its own pointer.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID shaveMRShadowMatte {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRShadowMatte_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID shaveMRVertexIllum {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_shaveMRVertexIllum_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// ShaveStylinIcon starts with an uppercase S, unlike the shaveMR group above, and C# treats the
  /// two casings as different names.
  /// </summary>
  public static Class_ID ShaveStylinIcon {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ShaveStylinIcon_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Shell, Shell_Material and Shellac are three separate lookups that share only a name prefix.
  /// </summary>
  public static Class_ID Shell {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shell_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shell_Material {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shell_Material_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Shellac {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Shellac_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ShineExp {
    get {
      // ShineExp returns a new wrapper on each non-zero read, so hold the first result if it must
      // later be compared by reference.
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ShineExp_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Simple__contour has a double underscore and a lowercase c, both kept exactly in
  /// ClassIds_Simple__contour_get.
  /// </summary>
  public static Class_ID Simple__contour {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple__contour_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// This property and Simple_Bumpmap_Map__jalranix below differ only in the underscore count
  /// before jalranix, three here and two there, and each reads its own native value.
  /// </summary>
  public static Class_ID Simple_Bumpmap_Map___jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Bumpmap_Map___jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Two underscores here. A caller who picks the wrong member of the Bumpmap pair still compiles
  /// but gets the other native value.
  /// </summary>
  public static Class_ID Simple_Bumpmap_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Bumpmap_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Properties ending in __jalranix and __adsktextureMap come in pairs with the same leading name,
  /// here and below. Each member of a pair calls its own getter, and either one can return null on
  /// its own.
  /// </summary>
  public static Class_ID Simple_Checker_Map__jalranix {
    // Reading this property never calls the __adsktextureMap getter. Fetching both members
    // therefore costs two native calls and, when both pointers are non-zero, two allocations.
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Checker_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Counterpart of Simple_Checker_Map__jalranix. It reads a separate native value.
  /// </summary>
  public static Class_ID Simple_Checker_Map__adsktextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Checker_Map__adsktextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Simple_Color_Map__jalranix and the Colormap properties below are distinct names with distinct
  /// getters, and Color and Colormap are not aliases for each other.
  /// </summary>
  public static Class_ID Simple_Color_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Color_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Simple_Colormap_Map___jalranix and Simple_Colormap_Map__jalranix differ only in the count of
  /// underscores. Both exist and call separate getters.
  /// </summary>
  public static Class_ID Simple_Colormap_Map___jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Colormap_Map___jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Two underscores here versus three above. The compiler accepts either spelling, so the exact
  /// spelling alone decides which native value comes back.
  /// </summary>
  public static Class_ID Simple_Colormap_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Colormap_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Gradient_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Gradient_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Hemispherical_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Hemispherical_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// This __adsktextureMap property is built the same way as its __jalranix partner; only the entry
  /// point name differs.
  /// </summary>
  public static Class_ID Simple_Hemispherical_Map__adsktextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Hemispherical_Map__adsktextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// This name has a double underscore before Bitmap and a triple one before jalranix, and its
  /// partner below keeps the same triple underscore before adsktextureMap.
  /// </summary>
  public static Class_ID Simple_Image_Map__Bitmap___jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Image_Map__Bitmap___jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Image_Map__Bitmap___adsktextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Image_Map__Bitmap___adsktextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Marble_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Marble_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Marble_Map__adsktextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Marble_Map__adsktextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Each Simple_Mtl_ property reads its own entry point and applies the same zero-to-null rule, so
  /// each can be null on its own.
  /// </summary>
  public static Class_ID Simple_Mtl_Ceramic__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Ceramic__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Concrete__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Concrete__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Generic__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Generic__jalranix_get();
      // Simple_Mtl_Generic__jalranix is read exactly like the other material properties, and the
      // word Generic marks no special case in the code.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Glazing__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Glazing__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Hardwood__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Hardwood__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Masonry_CMU stays one segment of the name, giving the entry point
  /// ClassIds_Simple_Mtl_Masonry_CMU__jalranix_get.
  /// </summary>
  public static Class_ID Simple_Mtl_Masonry_CMU__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Masonry_CMU__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Metal__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Metal__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Simple_Mtl_Metal__jalranix, Simple_Mtl_Metal_jalranix_V1 and Simple_Mtl_Metal_V2_jalranix are three
  /// distinct properties. The V1 and V2 suffixes sit in different positions, exactly as in their
  /// native getter names.
  /// </summary>
  public static Class_ID Simple_Mtl_Metal_jalranix_V1 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Metal_jalranix_V1_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Metal_V2_jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Metal_V2_jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_MetallicPaint__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_MetallicPaint__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Mirror__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Mirror__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Plastic_Vinyl__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Plastic_Vinyl__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Radiance, like every material property here, yields null whenever its getter returns a zero
  /// pointer, so a caller iterating over several materials must check each one.
  /// </summary>
  public static Class_ID Simple_Mtl_Radiance__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Radiance__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Solid_Glass__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Solid_Glass__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Stone__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Stone__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Wall_Paint__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Wall_Paint__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Mtl_Water__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Mtl_Water__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Noise_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Noise_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Noise_Map__adsktextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Noise_Map__adsktextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Simple_Shape has no suffix and no partner. It calls ClassIds_Simple_Shape_get and applies the
  /// same zero-to-null rule.
  /// </summary>
  public static Class_ID Simple_Shape {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Shape_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Speckle_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Speckle_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Speckle_Map__adsktextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Speckle_Map__adsktextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Simple_Spline is likewise a single property with its own getter, unrelated at runtime to
  /// Simple_Shape.
  /// </summary>
  public static Class_ID Simple_Spline {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Spline_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Tile_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Tile_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Tile_Map__adsktextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Tile_Map__adsktextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Wave_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Wave_Map__jalranix_get();
      // As with the Tile and Wood pairs, reading both Wave properties makes two native calls, one
      // per property.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Wave_Map__adsktextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Wave_Map__adsktextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Wood_Map__jalranix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Wood_Map__jalranix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Simple_Wood_Map__adsktextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Simple_Wood_Map__adsktextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// SimpleFaceData has no underscore after Simple, so it is a separate name from the Simple_ group
  /// above.
  /// </summary>
  public static Class_ID SimpleFaceData {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SimpleFaceData_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// SimpleOSMToWSMMod and SimpleOSMToWSMMod2 are distinct properties. The trailing 2 is part of
  /// both the property and entry point names, and neither falls back to the other when it returns
  /// null.
  /// </summary>
  public static Class_ID SimpleOSMToWSMMod {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SimpleOSMToWSMMod_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID SimpleOSMToWSMMod2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SimpleOSMToWSMMod2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Skeleton {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Skeleton_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Skew {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Skew_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Skin, Skin_Morph, Skin_Wrap and Skin_Wrap_Patch are four separate lookups, and Skin_Wrap_Patch
  /// does not go through Skin_Wrap but calls its own getter.
  /// </summary>
  public static Class_ID Skin {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Skin_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Skin_Morph {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Skin_Morph_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Skin_Wrap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Skin_Wrap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Skin_Wrap_Patch {
    get {
      // Any property added after this one must keep the same call, check and wrap shape, so that
      // zero pointers still map to null.
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Skin_Wrap_Patch_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

}

}
