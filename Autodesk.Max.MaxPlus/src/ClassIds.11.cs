/*
 * Exposes a fixed set of named class identifiers as static read-only properties, each backed by
 * its own native accessor in MaxPlusPINVOKE. Every getter follows the same path: it calls its
 * accessor for a raw pointer, tests it against IntPtr.Zero, and either wraps the pointer in a
 * newly constructed Class_ID or returns null. No getter stores its result, reads a field or calls
 * another getter, so there is no shared state and no required call order. Each read calls the
 * native accessor again and allocates a new wrapper.
 */
namespace Autodesk.Max.MaxPlus {
using System;

public partial class ClassIds : IDisposable {
  /// <summary>
  /// The pointer lives only in a local long enough to be tested. A zero pointer yields null rather
  /// than a wrapper around an empty handle, so callers must check for null before using the result.
  /// A non-zero pointer is passed to the Class_ID constructor together with false, the same second
  /// argument every getter in this class passes. The getter neither keeps nor releases the pointer
  /// itself; what happens to it afterwards is left to the Class_ID instance.
  /// </summary>
  static public Class_ID Path_Follow { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Path_Follow_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// The result is built with new on every call, so two reads of this property yield two distinct
  /// Class_ID objects. ReferenceEquals on them is false even when both wrap the same native
  /// pointer. Hold the value in a local when the same identifier is needed more than once.
  /// </summary>
  static public Class_ID Path_Follow_Behavior { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Path_Follow_Behavior_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// The accessor called is named by adding ClassIds_ before and _get after the property name.
  /// Renaming the property leaves this call unchanged. Renaming the accessor means editing this
  /// line to match.
  /// </summary>
  static public Class_ID Path_FollowMod { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Path_FollowMod_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// A name with a doubled underscore is used verbatim in both the property and its accessor. Any
  /// property added to this class should keep the same pairing: one property, one accessor, one
  /// zero check.
  /// </summary>
  static public Class_ID Path_Material__physics { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Path_Material__physics_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// PathDeform and PathDeformSpaceWarp share no code path. Each calls its own accessor, so one can
  /// return null while the other returns a wrapper.
  /// </summary>
  static public Class_ID PathDeform { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PathDeform_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PathDeformSpaceWarp { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PathDeformSpaceWarp_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// The property is static, so no ClassIds instance is needed. The getter reads no instance state,
  /// so it does not depend on whether any instance exists or has been disposed.
  /// </summary>
  static public Class_ID PB2Parameter { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PB2Parameter_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PBomb { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PBomb_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PBombMod { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PBombMod_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PCloud { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PCloud_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PDAlpha { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PDAlpha_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// Perlin_Marble and Perlin_Marble__3dsmax on the next line are independent properties with
  /// independent accessors. Choosing one over the other changes which native accessor is called.
  /// Neither getter falls back to the other when its own accessor returns a zero pointer.
  /// </summary>
  static public Class_ID Perlin_Marble { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Perlin_Marble_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Perlin_Marble__3dsmax { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Perlin_Marble__3dsmax_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PersistentIsolationData { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PersistentIsolationData_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PersistentNodeSet { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PersistentNodeSet_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Perspective_Match { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Perspective_Match_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// Trace of the null case: if ClassIds_PF_NotifyDep_Catcher_get returns IntPtr.Zero, the test ptr
  /// != IntPtr.Zero is false and the conditional yields null. An expression such as
  /// ClassIds.PF_NotifyDep_Catcher.ToString() then throws NullReferenceException in the caller, not
  /// inside this getter.
  /// </summary>
  static public Class_ID PF_NotifyDep_Catcher { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PF_NotifyDep_Catcher_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PF_Source { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PF_Source_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PFActionListPool { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PFActionListPool_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PFArrow { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PFArrow_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PFEngine { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PFEngine_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PFlow_Collision_Shape { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PFlow_Collision_Shape_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PFSystemPool { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PFSystemPool_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PhilBitmap { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PhilBitmap_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// Both branches of the conditional have type Class_ID, since the null literal converts to the
  /// class type. The getter raises no exception of its own for a zero pointer; it signals that case
  /// only through the null result.
  /// </summary>
  static public Class_ID Phong { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Phong_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Photon_Basic__base { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Photon_Basic__base_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Physical_Lens_DOF__physics { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Physical_Lens_DOF__physics_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Physical_Light__physics { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Physical_Light__physics_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PhysicalMaterialManager { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PhysicalMaterialManager_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Physique { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Physique_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PhysX_and_APEX_Exporter { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PhysX_and_APEX_Exporter_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PhysX_Debug_Visualizer { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PhysX_Debug_Visualizer_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PhysXPanel { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PhysXPanel_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PhysXPanelGlobalUtilityPlugin { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PhysXPanelGlobalUtilityPlugin_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PhysXShapeConvex { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PhysXShapeConvex_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// Pipe and PipeReferenceTarget on the next line differ only by a suffix but call separate
  /// accessors. A typo that pointed one getter at the other's accessor would still compile, so
  /// check the accessor name on each line against the property name.
  /// </summary>
  static public Class_ID Pipe { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Pipe_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PipeReferenceTarget { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PipeReferenceTarget_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// The lower-case initial is kept as is. C# member lookup is case-sensitive, so callers must
  /// write ClassIds.pivot exactly; ClassIds.Pivot does not name this property.
  /// </summary>
  static public Class_ID pivot { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_pivot_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Pivoted { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Pivoted_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Placement_Paint { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Placement_Paint_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PlanarCollision { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PlanarCollision_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Plane { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Plane_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Plane_Angle { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Plane_Angle_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Planet { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Planet_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Planet__3dsmax { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Planet__3dsmax_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Plate_Match_MAX_R2 { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Plate_Match_MAX_R2_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Plug_in_Manager { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Plug_in_Manager_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PluginMarkerForBox3 { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PluginMarkerForBox3_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PMAlpha { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PMAlpha_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// Each read of this property re-enters native code and allocates, so code that needs the
  /// identifier inside a loop should read it once before the loop and reuse the local copy.
  /// </summary>
  static public Class_ID Point { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point3_Expression { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point3_Expression_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point3_Layer { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point3_Layer_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// point3_list and point3_ListDummyEntry start with a lower-case letter, while the neighbouring
  /// Point3_ properties start with an upper-case one. Both spellings are used unchanged in the
  /// accessor names, so references to these properties must match their case exactly.
  /// </summary>
  static public Class_ID point3_list { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_point3_list_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID point3_ListDummyEntry { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_point3_ListDummyEntry_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point3_Mixer_Controller { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point3_Mixer_Controller_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point3_Motion_Capture { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point3_Motion_Capture_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point3_Reactor { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point3_Reactor_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID point3_script { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_point3_script_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point3_Wire { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point3_Wire_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// As with every getter here, a non-null result is produced only when the accessor's pointer is
  /// non-zero. A null from one Point3_ property says nothing about the others, since each one
  /// checks its own pointer.
  /// </summary>
  static public Class_ID Point3_XYZ { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point3_XYZ_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point4_Layer { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point4_Layer_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// point4_list keeps a lower-case initial, like point3_list; the accessor called is
  /// ClassIds_point4_list_get, spelled the same way.
  /// </summary>
  static public Class_ID point4_list { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_point4_list_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID point4_ListDummyEntry { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_point4_ListDummyEntry_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point4_Mixer_Controller { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point4_Mixer_Controller_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID point4_script { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_point4_script_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point4_Wire { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point4_Wire_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point4_XYZW { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point4_XYZW_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// Point_Cache and Point_CacheSpacewarpModifier on the next line each build a separate wrapper.
  /// Comparing their results by reference always yields false, because every result is a new
  /// object.
  /// </summary>
  static public Class_ID Point_Cache { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point_Cache_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point_CacheSpacewarpModifier { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point_CacheSpacewarpModifier_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point_Curve { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point_Curve_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point_Curveshape { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point_Curveshape_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point_Surf { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point_Surf_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Point_SurfGeometry { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Point_SurfGeometry_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PointPacket { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PointPacket_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// Getters have no side effects in this class beyond the native call and the allocation. Reading
  /// one property never changes what another property returns.
  /// </summary>
  static public Class_ID Poly_Select { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Poly_Select_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Polygon_Counter { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Polygon_Counter_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PolyMeshObject { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PolyMeshObject_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PolymorphicGeom { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PolymorphicGeom_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PolymorphicGeomshape { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PolymorphicGeomshape_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// The PolyTools properties from here through PolyToolsUVWTweak are independent one-line getters.
  /// Adding, removing or reordering them changes no other property's result, since none refers to
  /// another.
  /// </summary>
  static public Class_ID PolyToolsModeling { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PolyToolsModeling_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PolyToolsPaintDeform { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PolyToolsPaintDeform_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PolyToolsPolyDraw { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PolyToolsPolyDraw_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PolyToolsSelect { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PolyToolsSelect_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PolyToolsShift { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PolyToolsShift_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PolyToolsTopology { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PolyToolsTopology_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PolyToolsUVWTweak { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PolyToolsUVWTweak_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID POmniFlect { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_POmniFlect_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID POmniFlectMod { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_POmniFlectMod_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PopCharacter { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PopCharacter_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PopSegControl { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PopSegControl_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PopSkinControl { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PopSkinControl_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PopSkinObject { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PopSkinObject_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Populate { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Populate_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// A caller that uses this value to look something up should first confirm it is non-null.
  /// Passing the null from a zero pointer onward defers the failure to wherever the value is first
  /// dereferenced.
  /// </summary>
  static public Class_ID Portable_Network_Graphics { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Portable_Network_Graphics_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_Constraint { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Constraint_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_Expression { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Expression_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_Icon { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Icon_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_Layer { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Layer_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// position_list and position_script below keep lower-case initials, while the surrounding
  /// Position_ properties are capitalised. The accessors mirror each spelling exactly.
  /// </summary>
  static public Class_ID position_list { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_position_list_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID position_ListDummyEntry { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_position_ListDummyEntry_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_Manip { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Manip_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_Mixer_Controller { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Mixer_Controller_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_Motion_Capture { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Motion_Capture_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_Object { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Object_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_Reactor { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Reactor_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID position_script { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_position_script_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// No caching occurs, so if the native accessor returns a different pointer on a later call, the
  /// next read wraps that new pointer. An earlier result still holds the pointer it was built with.
  /// </summary>
  static public Class_ID Position_Value { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Value_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_Wire { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_Wire_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Position_XYZ { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Position_XYZ_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Preserve { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Preserve_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Preset_Flow { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Preset_Flow_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// PresetDummyOperator, PresetDummyOperIcon and PresetDummyTest are separate getters from
  /// PresetOperator, PresetOperIcon and PresetTest further down. Each of the six calls its own
  /// accessor.
  /// </summary>
  static public Class_ID PresetDummyOperator { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PresetDummyOperator_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PresetDummyOperIcon { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PresetDummyOperIcon_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PresetDummyTest { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PresetDummyTest_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PresetOperator { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PresetOperator_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PresetOperIcon { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PresetOperIcon_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PresetTest { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PresetTest_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID PresetTestIcon { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_PresetTestIcon_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// Thread use adds no shared data to guard here, because the getter touches only its local
  /// pointer and the new wrapper it returns. Whether the native accessor itself may be called
  /// concurrently is decided by that accessor.
  /// </summary>
  static public Class_ID Priority { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Priority_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID Prism { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Prism_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID ProBoolean { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_ProBoolean_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID ProCutter { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_ProCutter_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// ProEngineer_Assembly_Import and ProEngineer_Import on the next line call distinct accessors
  /// and may differ independently in whether they return null.
  /// </summary>
  static public Class_ID ProEngineer_Assembly_Import { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_ProEngineer_Assembly_Import_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  static public Class_ID ProEngineer_Import { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_ProEngineer_Import_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
  /// <summary>
  /// The property has only a getter, so an assignment such as ClassIds.Project_Mapping = x does not
  /// compile. A new property added after this one should keep the same single-line form and the
  /// same zero-pointer check.
  /// </summary>
  static public Class_ID Project_Mapping { get { IntPtr ptr = MaxPlusPINVOKE.ClassIds_Project_Mapping_get(); return (ptr != IntPtr.Zero)? new Class_ID(ptr, false):null; } }
}

}
