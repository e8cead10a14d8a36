/*
 * Exposes native class identifiers as static read-only properties of the partial ClassIds class,
 * one property per identifier. Each getter calls its own accessor on MaxPlusPINVOKE and gets back
 * a raw pointer. A zero pointer becomes null; any other pointer is wrapped in a new Class_ID whose
 * constructor gets false as its second argument. The properties share no state and need no call
 * order, so each read is independent and goes to native code again. Because the members are
 * static, none of them needs a ClassIds instance, and none touches the instance that IDisposable
 * concerns.
 */
namespace Autodesk.Max.MaxPlus {
using System;

public partial class ClassIds : IDisposable {
  /// <summary>
  /// Worked trace for every getter in this class: if ClassIds_Multiple_Delegate_Settings_get
  /// returns IntPtr.Zero, the property yields null. Any other pointer becomes the handle of a fresh
  /// Class_ID, and no value is stored in between.
  /// </summary>
  public static Class_ID Multiple_Delegate_Settings {
    get {
      // The native entry point is named ClassIds_, then the property name, then _get. Renaming the
      // property leaves this call as it is. Removing or renaming the accessor on MaxPlusPINVOKE
      // makes this line fail to compile.
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Multiple_Delegate_Settings_get();
      // The zero check runs before construction, so a missing native value comes out as null
      // rather than as a Class_ID holding address zero. Callers must null-check before using the
      // result. In the SWIG convention these wrappers follow, the false argument marks the wrapper
      // as not owning the native object.
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Each read allocates a new Class_ID. Two reads of Multiple_Delegates therefore give two
  /// distinct wrapper objects even when both hold the same pointer, and object.ReferenceEquals on
  /// them returns false.
  /// </summary>
  public static Class_ID Multiple_Delegates {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Multiple_Delegates_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// No caching happens between reads. If the native side returns zero on one call and a pointer on
  /// a later one, this property returns null and then a wrapper, matching each call.
  /// </summary>
  public static Class_ID Multiple_Edges {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Multiple_Edges_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The result depends only on what ClassIds_MultiRes_get returns at that moment. The property
  /// takes no arguments and reads no field of ClassIds.
  /// </summary>
  public static Class_ID MultiRes {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MultiRes_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Muscle_Handle {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Muscle_Handle_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Muscle_Strand {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Muscle_Strand_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// MusclePatch and the two Muscle_ getters above it call three separate native accessors. None of
  /// their results is derived from another.
  /// </summary>
  public static Class_ID MusclePatch {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MusclePatch_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID My_Utility {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_My_Utility_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID MyBricks {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MyBricks_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID MyBricksPhenomenon {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MyBricksPhenomenon_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Like its neighbours, this getter hands out a Class_ID built with false as its second argument.
  /// Disposing the returned wrapper is governed by Class_ID, not by this class.
  /// </summary>
  public static Class_ID NamedSelSetList {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NamedSelSetList_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NavInfo {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NavInfo_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NCurve_Sel {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NCurve_Sel_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The lower-case name is kept exactly as the accessor ClassIds_negative_get spells it. C# is
  /// case-sensitive, so a capitalised member of the same letters would be a different property.
  /// </summary>
  public static Class_ID negative {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_negative_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Ngon {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ngon_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The double underscore in Night__lume is part of the identifier and of its accessor name,
  /// ClassIds_Night__lume_get. Both must change together if either is edited.
  /// </summary>
  public static Class_ID Night__lume {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Night__lume_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Node_Visibility {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Node_Visibility_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NodeMonitor {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NodeMonitor_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NodeNamedSelSet {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NodeNamedSelSet_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NodeObject {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NodeObject_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NodeTransformMonitor {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NodeTransformMonitor_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Noise and the Noise_ variants that follow each call their own native getter. A null from one
  /// of them says nothing about the others.
  /// </summary>
  public static Class_ID Noise {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Noise_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Noise__3dsmax is a separate member from Noise above. It reads ClassIds_Noise__3dsmax_get, so
  /// both may be non-null at once and refer to different native pointers.
  /// </summary>
  public static Class_ID Noise__3dsmax {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Noise__3dsmax_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Noise_float {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Noise_float_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Noise_point3 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Noise_point3_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Noise_position {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Noise_position_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Noise_rotation {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Noise_rotation_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Noise_scale {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Noise_scale_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Noisemodifier {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Noisemodifier_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// A name that suggests absence does not change the logic. NoMaterial returns a wrapper whenever
  /// its accessor gives a nonzero pointer, and null only when that pointer is zero.
  /// </summary>
  public static Class_ID NoMaterial {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NoMaterial_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Normal_Bump {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Normal_Bump_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Normalize_Spl {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Normalize_Spl_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Normalmodifier {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Normalmodifier_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Normals_Bumpmap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Normals_Bumpmap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Normals_Make_Normal {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Normals_Make_Normal_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NormalsMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NormalsMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Notes {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Notes_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NotesReferenceTarget {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NotesReferenceTarget_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NoTexture {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NoTexture_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NSurf_Sel {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NSurf_Sel_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// As with NoMaterial and NoTexture, the name plays no part in the null test. The returned value
  /// depends only on whether ClassIds_NullFilter_get yields IntPtr.Zero.
  /// </summary>
  public static Class_ID NullFilter {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NullFilter_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NURBS_Imported_Objects {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NURBS_Imported_Objects_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// NURBSCurveshape keeps its mixed capitalisation in both the property and the accessor. Code
  /// that looks members up by name through reflection must use this exact casing.
  /// </summary>
  public static Class_ID NURBSCurveshape {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NURBSCurveshape_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID NURBSSurf {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_NURBSSurf_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The nv prefixed members here follow the same pattern, with lower-case names kept exactly as
  /// their native accessors spell them.
  /// </summary>
  public static Class_ID nvBox {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_nvBox_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID nvCapsule {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_nvCapsule_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID nvRagdoll {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_nvRagdoll_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID nvSphere {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_nvSphere_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ObjAssoc {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ObjAssoc_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Object_Color {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Object_Color_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Object_Display_Culling {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Object_Display_Culling_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Object_ID names a property, not a type. Its value is a Class_ID wrapper produced the same way
  /// as every other getter in this class.
  /// </summary>
  public static Class_ID Object_ID {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Object_ID_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ObjectParameter {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ObjectParameter_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// objectReferenceTarget starts in lower case, while ObjectParameter above starts in upper case.
  /// The two are unrelated members with separate native accessors,
  /// ClassIds_objectReferenceTarget_get and ClassIds_ObjectParameter_get.
  /// </summary>
  public static Class_ID objectReferenceTarget {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_objectReferenceTarget_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ObjExp {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ObjExp_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ObjImp {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ObjImp_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Ocean__lume {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ocean__lume_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID OilTank {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OilTank_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Old_Point_Cache and Old_Point_CacheSpacewarpModifier below share a prefix but not an accessor.
  /// Each has its own ClassIds_..._get call and its own null check.
  /// </summary>
  public static Class_ID Old_Point_Cache {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Old_Point_Cache_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Old_Point_CacheSpacewarpModifier {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Old_Point_CacheSpacewarpModifier_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID OldBoolean {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OldBoolean_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID OldVertexPaint {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OldVertexPaint_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Omnilight {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Omnilight_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// On_Off is a property name only; reading it does not toggle anything. The getter only fetches a
  /// pointer and wraps it.
  /// </summary>
  public static Class_ID On_Off {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_On_Off_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID One_Click_Particle_Flow {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_One_Click_Particle_Flow_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID OneClick {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OneClick_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Opacity__base {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Opacity__base_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Open_Edges {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Open_Edges_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID OpenEXR {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OpenEXR_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID OpenFltExport {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OpenFltExport_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID OpenSubdivMod {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OpenSubdivMod_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The lower-case optimize is an ordinary identifier here, not a keyword. Its accessor is
  /// ClassIds_optimize_get, spelled with the same case.
  /// </summary>
  public static Class_ID optimize {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_optimize_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Orbaz_Mix {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Orbaz_Mix_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Oren_Nayar_Blinn {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Oren_Nayar_Blinn_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Orientation_Behavior {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Orientation_Behavior_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Orientation_Constraint {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Orientation_Constraint_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// output and Output__3dsmax below are distinct members because C# compares names
  /// case-sensitively. Each calls its own native getter, so either can be null independently of the
  /// other.
  /// </summary>
  public static Class_ID output {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_output_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Output__3dsmax {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Output__3dsmax_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Output_mParticles {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Output_mParticles_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID OutputCustom {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OutputCustom_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// OutputNew, OutputCustom, OutputStandard and OutputTest have no link to one another in this
  /// code. Reading one never triggers a native call for another.
  /// </summary>
  public static Class_ID OutputNew {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OutputNew_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID OutputStandard {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OutputStandard_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID OutputTest {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_OutputTest_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Overlapped_UVW_Faces {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Overlapped_UVW_Faces_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Overlapping_Faces {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Overlapping_Faces_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Overlapping_Vertices {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Overlapping_Vertices_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Oversampling_Lens__physics {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Oversampling_Lens__physics_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Paint {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Paint_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID PainterInterface {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_PainterInterface_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID PalmTrans {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_PalmTrans_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Panorama_Exporter {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Panorama_Exporter_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The doubled name ParamBlock2ParamBlock2 is taken as it stands and matched by
  /// ClassIds_ParamBlock2ParamBlock2_get. The same holds for ParamBlockParamBlock below.
  /// </summary>
  public static Class_ID ParamBlock2ParamBlock2 {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ParamBlock2ParamBlock2_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ParamBlockParamBlock {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ParamBlockParamBlock_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// parameter begins in lower case, unlike ParameterCollectorCA and ParameterEditor below. All
  /// three are separate static getters with their own native accessors.
  /// </summary>
  public static Class_ID parameter {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_parameter_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ParameterCollectorCA {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ParameterCollectorCA_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ParameterEditor {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ParameterEditor_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID PArray {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_PArray_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ParserLoader {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ParserLoader_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Parti_Volume__physics {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Parti_Volume__physics_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// The _legacy member reads ClassIds_Parti_Volume__physics_legacy_get, not the accessor behind
  /// Parti_Volume__physics. Their results can differ, and either may be null on its own.
  /// </summary>
  public static Class_ID Parti_Volume__physics_legacy {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Parti_Volume__physics_legacy_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Parti_Volume_Photon__physics {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Parti_Volume_Photon__physics_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// This getter's long name comes straight from its accessor,
  /// ClassIds_Parti_Volume_Photon__physicstextureMap_get. The wrapping logic is the same as in the
  /// shorter members.
  /// </summary>
  public static Class_ID Parti_Volume_Photon__physicstextureMap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Parti_Volume_Photon__physicstextureMap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_Age {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Age_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Particle_Age__3dsmax and Particle_Age above are separate reads of two native getters.
  /// Comparing their wrappers with object.ReferenceEquals is always false, because each comes from
  /// its own new expression.
  /// </summary>
  public static Class_ID Particle_Age__3dsmax {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Age__3dsmax_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_Bitmap {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Bitmap_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_Blur__3dsmax {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Blur__3dsmax_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_Cache {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Cache_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_Face_Creator {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Face_Creator_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_Flow_Global_Actions {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Flow_Global_Actions_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Every getter in this class can be read from any static context. It depends only on
  /// MaxPlusPINVOKE being callable, not on any ClassIds object having been created or disposed.
  /// </summary>
  public static Class_ID Particle_Flow_Tools_Global_Utility {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Flow_Tools_Global_Utility_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_Flow_Utility {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Flow_Utility_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_MBlur {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_MBlur_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_Paint {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Paint_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_Paint_Cursor {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Paint_Cursor_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_Skinner {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_Skinner_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particle_View {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_View_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Particle_View_Global_Actions and Particle_View above do not share a result. Each property call
  /// runs its own native accessor and allocates its own wrapper when the pointer is nonzero.
  /// </summary>
  public static Class_ID Particle_View_Global_Actions {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particle_View_Global_Actions_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ParticleContainer {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ParticleContainer_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ParticleGroup {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ParticleGroup_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Particles {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Particles_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Passthrough_Bump_Map__base {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Passthrough_Bump_Map__base_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Reading Paste_Skin_Weights only returns an identifier wrapper. Nothing in this getter changes
  /// any weights or other native data.
  /// </summary>
  public static Class_ID Paste_Skin_Weights {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Paste_Skin_Weights_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Patch_Select {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Patch_Select_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID PatchDeform {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_PatchDeform_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Path_Constraint follows the same contract as every other getter here. It returns null on a
  /// zero pointer and otherwise a new Class_ID, built with false as its second argument, around the
  /// pointer its accessor returned.
  /// </summary>
  public static Class_ID Path_Constraint {
    get {
      IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Path_Constraint_get();
      return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

}

}
