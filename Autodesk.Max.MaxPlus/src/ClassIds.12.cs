/*
 * Exposes a block of static, read-only Class_ID properties on the partial ClassIds class, each
 * backed by its own native getter reached through MaxPlusPINVOKE. A read calls that getter and
 * receives an IntPtr. It then returns null when the pointer is IntPtr.Zero, and otherwise wraps
 * the pointer in a new Class_ID whose second constructor argument is false. No managed state is
 * kept: nothing is cached, so every read crosses into native code again and builds a fresh
 * wrapper. The properties do not depend on one another, take no input and need no call order, so
 * the only case the code handles is a zero pointer.
 */
namespace Autodesk.Max.MaxPlus {
using System;

public partial class ClassIds : IDisposable {
  /// <summary>
  /// The pointer is tested before any wrapper is built, so IntPtr.Zero never reaches the Class_ID
  /// constructor. As a traced case, if the native getter returns a nonzero pointer p, the test
  /// fails and the result is new Class_ID(p, false). If it returns IntPtr.Zero, the test succeeds
  /// and Project_Mapping_Holder yields null, so a caller that dereferences the result without
  /// checking it gets a NullReferenceException.
  /// </summary>
  public static Class_ID Project_Mapping_Holder { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Project_Mapping_Holder_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// C# is case-sensitive, so projected and Projection on the next line are distinct members with
  /// distinct native entry points. Callers must use the exact casing shown, because a one-letter
  /// case change selects a different identifier or fails to compile.
  /// </summary>
  public static Class_ID projected { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_projected_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Projection { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Projection_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Fourteen ProMaterials V2 properties run from here to Water_V2. Each calls its own native
  /// entry, and nothing groups them. Code that needs all of them must therefore name each property
  /// explicitly; there is no index or enumeration to loop over.
  /// </summary>
  public static Class_ID ProMaterials__Ceramic_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Ceramic_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProMaterials__Concrete_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Concrete_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Every read of this property performs one native call and allocates one Class_ID. A caller that
  /// uses the identifier several times should keep the returned reference in a local rather than
  /// reading the property again in each place.
  /// </summary>
  public static Class_ID ProMaterials__Generic_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Generic_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProMaterials__Glazing_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Glazing_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProMaterials__Hardwood_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Hardwood_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProMaterials__Masonry_CMU_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Masonry_CMU_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Metal_V2 and Metallic_Paint_V2 on the next line call different native getters. Choosing the
  /// wrong one raises no error: the read succeeds and simply hands back a different identifier.
  /// </summary>
  public static Class_ID ProMaterials__Metal_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Metal_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProMaterials__Metallic_Paint_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Metallic_Paint_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProMaterials__Mirror_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Mirror_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProMaterials__Plastic_Vinyl_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Plastic_Vinyl_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Two reads of the same property return two separate wrapper objects. object.ReferenceEquals on
  /// them is false even when both wrap the same native pointer, so any comparison must go through
  /// whatever Class_ID itself provides.
  /// </summary>
  public static Class_ID ProMaterials__Solid_Glass_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Solid_Glass_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProMaterials__Stone_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Stone_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProMaterials__Wall_Paint_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Wall_Paint_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProMaterials__Water_V2 { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProMaterials__Water_V2_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The native function a property reaches is fixed by the MaxPlusPINVOKE method named in its
  /// body, not by the property name. Renaming the property changes only the managed name, while
  /// renaming the called method requires a matching native export.
  /// </summary>
  public static Class_ID ProOptimizer { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProOptimizer_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProSound { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProSound_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Protractor { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Protractor_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ProxSensor { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ProxSensor_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The name prs is used exactly as it stands and maps to ClassIds_prs_get. The only logic here is
  /// the zero-pointer test, so a null result means the native getter returned IntPtr.Zero.
  /// </summary>
  public static Class_ID prs { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_prs_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID PSD_I_O { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_PSD_I_O_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// This property and the next differ only by the textureMap suffix and read two separate native
  /// entries. Their results are independent: one can be null while the other is not.
  /// </summary>
  public static Class_ID Pseudo_Color_Camera_Exposure__3dsmax { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Pseudo_Color_Camera_Exposure__3dsmax_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Pseudo_Color_Camera_Exposure__3dsmaxtextureMap { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Pseudo_Color_Camera_Exposure__3dsmaxtextureMap_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The pointer is read once into the local cPtr so the null test and the wrapper use the same
  /// value. Calling the native getter twice inside the expression would double the crossing and
  /// could test one pointer while wrapping another.
  /// </summary>
  public static Class_ID Pseudo_Color_Exposure_Control { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Pseudo_Color_Exposure_Control_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Push, PushMod and PushSpaceWarp each reach their own getter. They share nothing beyond the
  /// identical wrapping step, so a null from one says nothing about the others.
  /// </summary>
  public static Class_ID Push { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Push_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID PushMod { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_PushMod_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID PushSpaceWarp { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_PushSpaceWarp_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID PView_Manager { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_PView_Manager_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID pxJoint { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_pxJoint_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Pyramid { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Pyramid_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Because the class is partial, new identifiers can sit in any part of it. A new entry should
  /// copy this exact body and point at a matching extern in MaxPlusPINVOKE so that it keeps the
  /// same zero-pointer handling.
  /// </summary>
  public static Class_ID PythonHost { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_PythonHost_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID QTime { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_QTime_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Quadify_Mesh { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Quadify_Mesh_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID quadPatch { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_quadPatch_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Quadratic { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Quadratic_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID QuarterRound { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_QuarterRound_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The getter takes no arguments and the property has no setter, so the result depends only on
  /// what the native side returns at the moment of the read. Managed code has no way to assign or
  /// override this identifier.
  /// </summary>
  public static Class_ID Quicksilver_Hardware_Renderer { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Quicksilver_Hardware_Renderer_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Radiosity { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Radiosity_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID radiusManip { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_radiusManip_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RagdollVisualizer { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RagdollVisualizer_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Railing { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Railing_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Randomize_Keys { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Randomize_Keys_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The false second argument is the same for every property in this block. New entries should
  /// keep it unchanged, because the Class_ID constructor, not this code, decides what that flag
  /// does with the wrapped pointer.
  /// </summary>
  public static Class_ID randomReferenceTarget { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_randomReferenceTarget_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RandomWalk { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RandomWalk_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Raster_Image_Packet { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Raster_Image_Packet_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Raster_Image_Translator { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Raster_Image_Translator_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Ray_Element { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ray_Element_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Properties are evaluated lazily on each access rather than in a static constructor. Merely
  /// loading the class performs no native calls; only reading Ray_Engine or a sibling does.
  /// </summary>
  public static Class_ID Ray_Engine { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ray_Engine_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Ray_Marcher__base { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ray_Marcher__base_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RayFX { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RayFX_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RayMeshGridIntersect { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RayMeshGridIntersect_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Raytrace and the three Raytrace-prefixed properties after it are separate lookups. Code that
  /// needs several of them pays one native call and one allocation per property read.
  /// </summary>
  public static Class_ID Raytrace { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Raytrace_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Raytrace_Texture_ParamBlock { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Raytrace_Texture_ParamBlock_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RaytraceGlobalSettings { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RaytraceGlobalSettings_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RaytraceMaterial { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RaytraceMaterial_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID raytraceShadow { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_raytraceShadow_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Declaration order has no effect. Each property is self-contained, so moving or reordering
  /// lines changes nothing at run time.
  /// </summary>
  public static Class_ID Reaction_Manager { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Reaction_Manager_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Reaction_Driver { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Reaction_Driver_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Reaction_Set { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Reaction_Set_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Reactor_Angle_Manip { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Reactor_Angle_Manip_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Inside ClassIds an unqualified Rectangle refers to this static property. Code added to this
  /// class that needs a type of the same name must qualify it to avoid the clash.
  /// </summary>
  public static Class_ID Rectangle { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Rectangle_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Reflect__base { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Reflect__base_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Reflect_Refract { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Reflect_Refract_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Reflect_Refract__3dsmax { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Reflect_Refract__3dsmax_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Reflection and Refraction, along with the __base variants around them, are all distinct native
  /// entries. A null from one is handled only at that property, and the others still return their
  /// own wrappers.
  /// </summary>
  public static Class_ID Reflection { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Reflection_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Refract__base { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Refract__base_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Refraction { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Refraction_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Refraction_Index__base { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Refraction_Index__base_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// RefTargContainer and RefTargMonitor follow the same null-or-wrap rule. A caller storing either
  /// in a collection must allow for null, since the code returns null rather than throwing when the
  /// pointer is zero.
  /// </summary>
  public static Class_ID RefTargContainer { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RefTargContainer_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RefTargMonitor { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RefTargMonitor_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Relax { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Relax_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Render_Subset_of_Scene_Masking__mi { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Render_Subset_of_Scene_Masking__mi_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Renderable_Spline { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Renderable_Spline_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RenderEffects { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RenderEffects_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Each access allocates a new managed Class_ID even when the native pointer is unchanged. In a
  /// loop over many scene objects, hoisting this read out of the loop saves one native call and one
  /// allocation per iteration.
  /// </summary>
  public static Class_ID RenderElementMgr { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RenderElementMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RenderEnvironment { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RenderEnvironment_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RenderParticles { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RenderParticles_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Repel_Behavior { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Repel_Behavior_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Rescale_World_Units { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Rescale_World_Units_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Reservoir { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Reservoir_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Reset_XForm is read exactly like the others. A null here means only that its native getter
  /// returned IntPtr.Zero, not that any other identifier in the class is unavailable.
  /// </summary>
  public static Class_ID Reset_XForm { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Reset_XForm_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Resource_Collector { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Resource_Collector_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Retimer { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Retimer_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The names rgb and RGB_Multiply differ by case as well as by suffix. The lower-case rgb maps to
  /// ClassIds_rgb_get, and callers must match that casing exactly.
  /// </summary>
  public static Class_ID rgb { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_rgb_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RGB_Multiply { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RGB_Multiply_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RGB_Multiply__3dsmax { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RGB_Multiply__3dsmax_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RGB_Tint { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RGB_Tint_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RGB_to_BW { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RGB_to_BW_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Ring_Array { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ring_Array_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Ring_Element { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ring_Element_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RingWave { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RingWave_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Ripple { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ripple_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Ripplebinding { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ripplebinding_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The name RLA is kept as it stands. The same null-or-wrap step applies, and nothing here looks
  /// at the value beyond whether the pointer is zero.
  /// </summary>
  public static Class_ID RLA { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RLA_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RmModel { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RmModel_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RmModelGeometry { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RmModelGeometry_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// RootNodeClass reaches its own getter like every other entry here. A null result must be
  /// checked by the caller, since nothing here substitutes a default identifier.
  /// </summary>
  public static Class_ID RootNodeClass { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RootNodeClass_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The lower-case rotation begins a run of nine rotation-related properties. It is distinct from
  /// Rotation_Layer and rotation_list, which differ in casing or suffix and each call separate
  /// native entries.
  /// </summary>
  public static Class_ID rotation { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_rotation_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Rotation_Layer { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Rotation_Layer_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID rotation_list { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_rotation_list_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID rotation_ListDummyEntry { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_rotation_ListDummyEntry_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Rotation_Mixer_Controller { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Rotation_Mixer_Controller_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Rotation_Motion_Capture { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Rotation_Motion_Capture_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Rotation_Reactor { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Rotation_Reactor_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID rotation_script { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_rotation_script_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Rotation_Wire closes the rotation run. Its scale counterparts from Scale_Expression onward
  /// follow the same per-property pattern, but nothing links a rotation entry to a scale entry, so
  /// each must be read separately.
  /// </summary>
  public static Class_ID Rotation_Wire { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Rotation_Wire_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RPF { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RPF_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RvtComponentPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RvtComponentPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// RvtElementtPacket must be spelled exactly as declared, because it matches the native entry
  /// ClassIds_RvtElementtPacket_get that it calls.
  /// </summary>
  public static Class_ID RvtElementtPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RvtElementtPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID RvtObjTranslator { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_RvtObjTranslator_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID SATImport { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_SATImport_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Save_Verification { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Save_Verification_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Scalar, like every property here, returns either null or a new wrapper. There is no exception
  /// path in the managed code, so failure to obtain an identifier shows up only as a null return.
  /// </summary>
  public static Class_ID Scalar { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scalar_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Scale_Expression { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scale_Expression_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Scale_Layer { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scale_Layer_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// scale_list and scale_ListDummyEntry differ in casing from the Scale_ entries around them. Each
  /// name is a separate member bound to its own native function.
  /// </summary>
  public static Class_ID scale_list { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_scale_list_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID scale_ListDummyEntry { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_scale_ListDummyEntry_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Scale_Mixer_Controller { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scale_Mixer_Controller_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Scale_Motion_Capture { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scale_Motion_Capture_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Scale_Reactor { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scale_Reactor_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID scale_script { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_scale_script_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Scale_Test is the last property in this part of the class. It follows the same rule as all the
  /// others: one native call per read, null on a zero pointer, and otherwise a fresh Class_ID built
  /// with false as its second argument.
  /// </summary>
  public static Class_ID Scale_Test { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Scale_Test_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
}
}
