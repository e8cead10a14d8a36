/*
 * Exposes class identifiers as static, read-only properties, each fetching one identifier from
 * native code when it is read. A getter calls its own parameterless function on MaxPlusPINVOKE,
 * receives a raw pointer, and either wraps it in a new Class_ID or yields null when the pointer is
 * IntPtr.Zero. The properties keep no managed state and share none, so they can be read in any
 * order and without creating a ClassIds instance. Nothing is cached, so each read repeats the
 * native call and allocates a fresh wrapper; callers who read the same identifier often can hold
 * the result in a local.
 */
namespace Autodesk.Max.MaxPlus {
/// <summary>
/// Access all known ClassIDs of the system
/// </summary>
public partial class ClassIds: System.IDisposable {
  /// <summary>
  /// Default Shadow
  /// </summary>
  public static Class_ID? max_DefaultShadow { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_DefaultShadow_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Diffuse Element
  /// adds lighting without specular highlights and shadows to the Video Post buffer.
  /// </summary>
  public static Class_ID? max_DiffuseBakeElement { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_DiffuseBakeElement_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Directional Light
  /// </summary>
  public static Class_ID? max_DirectionalLight { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_DirectionalLight_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Double Sided
  /// </summary>
  public static Class_ID? max_DoubleSidedMaterial { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_DoubleSidedMaterial_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Double Sided Contour
  /// </summary>
  public static Class_ID? max_DoubleSidedMaterial_Contour { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_DoubleSidedMaterial_Contour_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Dummy
  /// </summary>
  public static Class_ID? max_dummy { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_dummy_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// MAX File Finder
  /// </summary>
  public static Class_ID? MAX_File_Finder { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MAX_File_Finder_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Generic Element
  /// adds lighting without shadows or textures to the Video Post buffer.
  /// </summary>
  public static Class_ID? max_GenericBakeElement { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_GenericBakeElement_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The native pointer lands in the local cPtr and is checked before any wrapper is built. A
  /// pointer equal to IntPtr.Zero takes the null branch, so callers must test the result before
  /// using it as a Class_ID.
  /// </summary>
  public static Class_ID? max_GizmoData { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_GizmoData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Fast Normals
  /// </summary>
  public static Class_ID? max_GNormal { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_GNormal_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Height Element
  /// Black and white image with intensity depending on height value
  /// </summary>
  public static Class_ID? max_HeightBakeElement { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_HeightBakeElement_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Ies Skylight
  /// </summary>
  public static Class_ID? max_IesSkylight { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_IesSkylight_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// No field backs this property, so the native function runs on every access. Reading it twice
  /// with a nonzero pointer creates two separate Class_ID objects around the same pointer value.
  /// </summary>
  public static Class_ID? max_is_material_editor { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_is_material_editor_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Lighting Element
  /// </summary>
  public static Class_ID? max_LightBakeElement { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_LightBakeElement_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Worked case of the branch: if the native getter returns 0, cPtr == IntPtr.Zero is true and the
  /// property yields null. For any other pointer value, the else branch constructs new
  /// Class_ID(cPtr, false) around it.
  /// </summary>
  public static Class_ID? Max_LightMap_Lightmeter_Shader { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Max_LightMap_Lightmeter_Shader_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Lightmeter
  /// </summary>
  public static Class_ID? max_LightMeterMaterial { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_LightMeterMaterial_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The property and the native entry point are linked only by the explicit call on this line, not
  /// by any lookup by name. Renaming the property leaves the call to ClassIds_Max_Driver_Clip_get
  /// unchanged, and renaming the native member means editing this line.
  /// </summary>
  public static Class_ID? Max_Driver_Clip { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Max_Driver_Clip_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Matte/Shadow
  /// </summary>
  public static Class_ID? max_MatteMaterial { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_MatteMaterial_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// MIA_Material render elements
  /// </summary>
  public static Class_ID? max_mia_material_renderelements { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_mia_material_renderelements_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Motion Mixer Track
  /// </summary>
  public static Class_ID? Max_MotionClip_Implementation { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Max_MotionClip_Implementation_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mental ray RenderElement
  /// </summary>
  public static Class_ID? max_mrRenderElement { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_mrRenderElement_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mental_ray store elements
  /// </summary>
  public static Class_ID? max_mrStoreElements { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_mrStoreElements_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Multi/Sub-Object
  /// </summary>
  public static Class_ID? max_MultiMaterial { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_MultiMaterial_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Multi/Sub Material Contour
  /// </summary>
  public static Class_ID? max_MultiMaterial_Contour { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_MultiMaterial_Contour_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The getter reads no instance field, so it can be called as ClassIds.max_NodeData without
  /// constructing or disposing a ClassIds object. The class's IDisposable side has no bearing on
  /// it.
  /// </summary>
  public static Class_ID? max_NodeData { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_NodeData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Normals Element
  /// </summary>
  public static Class_ID? max_NormalsBakeElement { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_NormalsBakeElement_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The second constructor argument is false here, as in every other getter of this class. Keeping
  /// it uniform means all wrappers handed out by ClassIds are created the same way, so changing it
  /// for one property would set that property apart from the rest.
  /// </summary>
  public static Class_ID? max_ObjectData { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_ObjectData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Omni Light
  /// </summary>
  public static Class_ID? max_OmniLight { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_OmniLight_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// With no setter, managed code can only read this identifier. Its value is decided entirely by
  /// the native function, and nothing in this class can replace or override it.
  /// </summary>
  public static Class_ID? max_ParticleData { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_ParticleData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Photometric Light
  /// </summary>
  public static Class_ID? max_PhotometricPointLight { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_PhotometricPointLight_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// A zero pointer produces null rather than an exception. A caller that passes the result
  /// straight on to code expecting a Class_ID should check for null first, or use the
  /// null-conditional operator to skip the work.
  /// </summary>
  public static Class_ID? max_PhysicalSun { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_PhysicalSun_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The value is evaluated at each read rather than once when the type loads. The returned wrapper
  /// therefore reflects what the native function gives at the moment of the call, and there is no
  /// stored copy to refresh.
  /// </summary>
  public static Class_ID? max_Raytrace { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_Raytrace_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Raytrace Compatiblity Material
  /// </summary>
  public static Class_ID? max_RaytraceMaterial { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_RaytraceMaterial_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Reflection/Refraction Element
  /// </summary>
  public static Class_ID? max_ReflectRefractBakeElement { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_ReflectRefractBakeElement_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// RenderElement List
  /// </summary>
  public static Class_ID? max_RenderElementHandler { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_RenderElementHandler_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// This is paired with max_rtt_output and max_RTTCageData below. The three share no code beyond
  /// the null-or-wrap pattern and each calls its own native function, so a null result from one
  /// says nothing about the others.
  /// </summary>
  public static Class_ID? max_rtt_lens { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_rtt_lens_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// This reads independently of max_rtt_lens. The order in which these properties are accessed has
  /// no effect, since none of them writes any state that another reads.
  /// </summary>
  public static Class_ID? max_rtt_output { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_rtt_output_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The global:: prefix on System.IntPtr resolves the type from the root namespace. A namespace or
  /// type named System inside Autodesk.Max.MaxPlus therefore cannot capture the name and change
  /// which IntPtr the check compares against.
  /// </summary>
  public static Class_ID? max_RTTCageData { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_RTTCageData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The getter has no try or catch, so any exception raised by the native call passes straight to
  /// the caller instead of becoming a null result. A null return means only that the pointer was
  /// IntPtr.Zero.
  /// </summary>
  public static Class_ID? max_SceneData { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_SceneData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Render Shader List
  /// </summary>
  public static Class_ID? max_ShaderList { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_ShaderList_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Shadow Element
  /// </summary>
  public static Class_ID? max_ShadowBakeElement { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_ShadowBakeElement_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Shadow Wrapper
  /// </summary>
  public static Class_ID? max_ShadowWrapper { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_ShadowWrapper_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The conditional expression combines null with a Class_ID, giving the declared Class_ID? type.
  /// This keeps the whole result in one expression, with no wrapper built for the zero case.
  /// </summary>
  public static Class_ID? max_ShellacMaterial { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_ShellacMaterial_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Shell Material Contour
  /// </summary>
  public static Class_ID? max_ShellacMaterial_Contour { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_ShellacMaterial_Contour_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Specular Element
  /// </summary>
  public static Class_ID? max_SpecularBakeElement { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_SpecularBakeElement_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Target Spot
  /// </summary>
  public static Class_ID? max_SpotLight { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_SpotLight_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Standard 
  /// </summary>
  public static Class_ID? max_StandardMaterial { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_StandardMaterial_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Standard Elements
  /// </summary>
  public static Class_ID? max_StdRenderElements { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_StdRenderElements_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Textured Skylight
  /// </summary>
  public static Class_ID? max_TexturedSkylight { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_TexturedSkylight_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Photographic Tone Mapping
  /// </summary>
  public static Class_ID? max_ToneOpPhoto { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_ToneOpPhoto_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Top/Bottom
  /// </summary>
  public static Class_ID? max_TopBottomMaterial { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_TopBottomMaterial_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Top/Bottom Contour
  /// </summary>
  public static Class_ID? max_TopBottomMaterial_Contour { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_TopBottomMaterial_Contour_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Unknown Material
  /// </summary>
  public static Class_ID? max_UnknownMaterial { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_UnknownMaterial_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// cPtr lives only while the getter runs. After it returns, the pointer survives only inside the
  /// wrapper, if one was built, so callers never handle the raw IntPtr.
  /// </summary>
  public static Class_ID? max_vdm { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_vdm_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Results from separate reads cannot be matched by reference identity, because each nonzero read
  /// allocates a new wrapper. Compare identifiers through what Class_ID provides rather than with
  /// reference checks.
  /// </summary>
  public static Class_ID? max_Vectormap { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_Vectormap_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Render Service
  /// </summary>
  public static Class_ID? MaxRenderer_COM_Server { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MaxRenderer_COM_Server_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Reading this property in a loop repeats the native call and the allocation on each iteration.
  /// Reading it once into a local before the loop needs a single call, provided the native value
  /// does not change meanwhile.
  /// </summary>
  public static Class_ID? MAXScript { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MAXScript_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Both outcomes return from a single statement, so every path through the getter yields either
  /// null or a newly constructed wrapper. No path falls through to a default value.
  /// </summary>
  public static Class_ID? MaxscriptParticleContainer { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MaxscriptParticleContainer_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The identifier is fetched with no arguments, so its value cannot depend on anything the caller
  /// supplies. Any variation between reads can only come from the native side.
  /// </summary>
  public static Class_ID? Mb_select { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Mb_select_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// cloth modifier
  /// </summary>
  public static Class_ID? mCloth { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mCloth_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// This getter offers no default identifier when the pointer is zero. Callers that need a
  /// non-null value must throw or fall back at the call site, for instance with the ?? operator.
  /// </summary>
  public static Class_ID? Measure { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Measure_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Nothing here checks the pointer beyond the IntPtr.Zero test, and any nonzero value is wrapped
  /// as given. The null check is the only filter between the native result and the returned
  /// Class_ID.
  /// </summary>
  public static Class_ID? Melt { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Melt_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// General Custom Attributes category ClassID
  /// </summary>
  public static Class_ID? mental_ray { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Area Light custom attribute ClassID
  /// </summary>
  public static Class_ID? mental_ray__Area_Light_custom_attribute { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray__Area_Light_custom_attribute_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Indirect Illumination custom attribute ClassID
  /// </summary>
  public static Class_ID? mental_ray__Indirect_Illumination_custom_attribute { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray__Indirect_Illumination_custom_attribute_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// light shader custom attribute ClassID
  /// </summary>
  public static Class_ID? mental_ray__light_shader_custom_attribute { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray__light_shader_custom_attribute_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// material custom attribute ClassID
  /// </summary>
  public static Class_ID? mental_ray__material_custom_attribute { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray__material_custom_attribute_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// material custom attribute manager ClassID
  /// </summary>
  public static Class_ID? mental_ray__material_custom_attributes_manager { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray__material_custom_attributes_manager_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// object custom attributes manager ClassID
  /// </summary>
  public static Class_ID? mental_ray__object_custom_attributes_manager { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray__object_custom_attributes_manager_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// This follows the pattern of the mental_ray getters around it but calls a distinct native
  /// function. Its result is independent of whether those returned null.
  /// </summary>
  public static Class_ID? mental_ray_Import { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray_Import_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mental ray Material Override options ClassID
  /// </summary>
  public static Class_ID? mental_ray_material_override_options { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray_material_override_options_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mental ray renderer ClassID
  /// </summary>
  public static Class_ID? mental_ray_renderer { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray_renderer_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Shadow Map custom attribute ClassID
  /// </summary>
  public static Class_ID? mental_ray_Shadow_Map { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mental_ray_Shadow_Map_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Because the value is known only at run time, after the native call, this static property can
  /// appear wherever an expression is allowed. It cannot be used as a constant, a case label or an
  /// attribute argument.
  /// </summary>
  public static Class_ID? Mesh_Select { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Mesh_Select_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Class_ID of the MeshCollision modifier
  /// </summary>
  public static Class_ID? MeshCollision { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MeshCollision_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The getter never writes to the pointer or to any shared field. Its only effects are the native
  /// call and, for a nonzero pointer, the wrapper allocation.
  /// </summary>
  public static Class_ID? Mesher { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Mesher_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Class_ID of the MeshProjIntersect modifier
  /// </summary>
  public static Class_ID? MeshProjIntersect { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MeshProjIntersect_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// This keeps the same null test as the rest: a zero pointer short-circuits the construction. As
  /// a result, the Class_ID constructor is never called with IntPtr.Zero from this class.
  /// </summary>
  public static Class_ID? meshsmooth { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_meshsmooth_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Metal_lume
  /// </summary>
  public static Class_ID? Metal__lume { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Metal__lume_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Metal_Bump
  /// </summary>
  public static Class_ID? Metal_Bump9 { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Metal_Bump9_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Metalshader
  /// </summary>
  public static Class_ID? MetalShader { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MetalShader_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Any property here may return null independently of the others. Code that works through several
  /// identifiers should check each result rather than assume all are present once one is.
  /// </summary>
  public static Class_ID? Metronome { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Metronome_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Reading the property triggers a native call, which costs more than a field access even though
  /// the property syntax hides it. Frequently run code should keep the returned wrapper instead of
  /// rereading.
  /// </summary>
  public static Class_ID? mi_bump_flakes { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mi_bump_flakes_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Car Paint shader
  /// </summary>
  public static Class_ID? mi_car_paint_phen { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mi_car_paint_phen_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// This is distinct from mi_car_paint_phen above: each property binds to its own native entry
  /// point. Neither result is derived from the other in this class.
  /// </summary>
  public static Class_ID? mi_car_paint_phen_x { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mi_car_paint_phen_x_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Glossy Reflection shader
  /// </summary>
  public static Class_ID? mi_Glossy_Reflection__mi { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mi_Glossy_Reflection__mi_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Glossy Refraction shader
  /// </summary>
  public static Class_ID? mi_Glossy_Refraction__mi { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mi_Glossy_Refraction__mi_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The ternary evaluates new Class_ID only in the nonzero branch, so no wrapper is allocated when
  /// the pointer is zero. In that case the cost of a read is the native call alone.
  /// </summary>
  public static Class_ID? mi_metallic_paint { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mi_metallic_paint_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Metallic Paint Output Mixer shader
  /// </summary>
  public static Class_ID? mi_metallic_paint_output_mixer { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mi_metallic_paint_output_mixer_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Like mi_metallic_paint, the value is fetched with a fresh call at each read. Two reads in
  /// sequence perform two native calls and, when the pointer is nonzero, two allocations.
  /// </summary>
  public static Class_ID? mi_metallic_paint_x { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mi_metallic_paint_x_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mia_ciesky shader
  /// </summary>
  public static Class_ID? mia_ciesky { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mia_ciesky_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mia_cieskylight shader
  /// </summary>
  public static Class_ID? mia_cieskylight { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mia_cieskylight_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Inspecting this property in a debugger evaluates the getter. That performs the same native
  /// call and allocation as an access from code.
  /// </summary>
  public static Class_ID? mia_exposure_simple { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mia_exposure_simple_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mia_physicalsky shader
  /// </summary>
  public static Class_ID? mia_physicalsky { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mia_physicalsky_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mia_physicalskylight shader
  /// </summary>
  public static Class_ID? mia_physicalskylight { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mia_physicalskylight_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mia_physicalsun shader
  /// </summary>
  public static Class_ID? mia_physicalsun { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mia_physicalsun_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Bent Normal Environment shader
  /// </summary>
  public static Class_ID? mib_bent_normal_env { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_bent_normal_env_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Blackbody shader
  /// </summary>
  public static Class_ID? mib_blackbody { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_blackbody_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The signature offers no parameter for choosing an identifier. Callers pick one by naming the
  /// property in code, or by reflecting over the static properties of ClassIds.
  /// </summary>
  public static Class_ID? mib_bump_map2 { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_bump_map2_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Through reflection these appear as static, get-only properties. Invoking the getter that way
  /// runs the same native call and zero check as a direct access.
  /// </summary>
  public static Class_ID? mib_cie_d { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_cie_d_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Continue shader
  /// </summary>
  public static Class_ID? mib_continue { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_continue_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// A null result should be handled at the call site as no identifier being available. The getter
  /// gives no detail about why the native pointer was zero.
  /// </summary>
  public static Class_ID? mib_fast_occlusion { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_fast_occlusion_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// This has the same shape as mib_fast_occlusion above, but the two are not linked. Neither
  /// reuses the other's pointer, and each zero check looks only at its own cPtr.
  /// </summary>
  public static Class_ID? mib_fg_occlusion { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_fg_occlusion_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// This begins a run of mib_map_get getters, each calling a separately named native function.
  /// Supporting a further identifier means writing a new property with its own call rather than
  /// extending an existing one.
  /// </summary>
  public static Class_ID? mib_map_get_color { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_map_get_color_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The property and its call are kept in step by hand. The native function named on this line is
  /// the only thing that decides which identifier the property returns.
  /// </summary>
  public static Class_ID? mib_map_get_integer { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_map_get_integer_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// map_get_integer_array shader
  /// </summary>
  public static Class_ID? mib_map_get_integer_array { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_map_get_integer_array_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// map_get_scalar shader
  /// </summary>
  public static Class_ID? mib_map_get_scalar { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_map_get_scalar_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// map_get_scalar_array shader
  /// </summary>
  public static Class_ID? mib_map_get_scalar_array { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_map_get_scalar_array_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// map_get_transform shader
  /// </summary>
  public static Class_ID? mib_map_get_transform { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_map_get_transform_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// map_get_vector shader
  /// </summary>
  public static Class_ID? mib_map_get_vector { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_map_get_vector_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mib_texture_filter_lookup_2 shader
  /// </summary>
  public static Class_ID? mib_texture_filter_lookup_2 { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_texture_filter_lookup_2_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Texture Lookup 2
  /// </summary>
  public static Class_ID? mib_texture_lookup2 { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mib_texture_lookup2_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// When the result serves as a dictionary key or comparison target, fetch it once and reuse it.
  /// Each read yields a new object, so matching then depends on how Class_ID defines equality.
  /// </summary>
  public static Class_ID? MIDI_Device { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MIDI_Device_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// The managed code takes no lock around the read. Whether concurrent reads are allowed depends
  /// on the native function, and this getter adds no guarantee of its own.
  /// </summary>
  public static Class_ID? MinMaxAvg { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MinMaxAvg_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mip_fgshooter shader
  /// </summary>
  public static Class_ID? mip_fgshooter__mi { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mip_fgshooter__mi_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mip_rayswitch_stage shader
  /// </summary>
  public static Class_ID? mip_rayswitch_stage__mi { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mip_rayswitch_stage__mi_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// mirror shader
  /// </summary>
  public static Class_ID? mirror { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mirror_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Class ID of Atmospheric Apparatus which could not be found
  /// </summary>
  public static Class_ID? Missing_Atmospheric { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Missing_Atmospheric_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Class ID of Camera which could not be found
  /// </summary>
  public static Class_ID? Missing_Camera { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Missing_Camera_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Class ID of Custom Attribute Plugin which could not be found
  /// </summary>
  public static Class_ID? Missing_Custom_Attribute_Plugin { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Missing_Custom_Attribute_Plugin_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }

  /// <summary>
  /// Class ID of Exposure Control which could not be found
  /// </summary>
  public static Class_ID? Missing_Exposure_Control { get {global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Missing_Exposure_Control_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
} //ClassIds
} //Autodesk.Max.MaxPlus namespace
