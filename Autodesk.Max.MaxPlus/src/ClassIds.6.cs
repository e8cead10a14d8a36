/*
 * Exposes a long run of named Class_ID values as static read-only properties, each backed by its
 * own native getter in MaxPlusPINVOKE. Every getter takes the same path: call its entry point,
 * receive a raw IntPtr, then return null for a zero pointer or wrap the address in a new Class_ID
 * built with false as the second argument. Nothing is cached and no field is shared, so the
 * properties can be read in any order, from any caller, any number of times. Each read repeats the
 * native call and allocates a fresh wrapper.
 */
namespace Autodesk.Max.MaxPlus {
public partial class ClassIds : global::System.IDisposable {
  /// <summary>
  /// The native call runs on every read of the property. A zero IntPtr becomes null rather than a
  /// wrapper around address zero, so callers must check for null before using the result. A nonzero
  /// pointer is passed to Class_ID along with false. What that flag means is decided inside
  /// Class_ID, not in this getter.
  /// </summary>
  public static Class_ID IK_Chain_Object { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IK_Chain_Object_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Every entry keeps one naming rule: the property name, prefixed with ClassIds_ and suffixed
  /// with _get, gives the native entry point. For example, IK_Controller maps to
  /// ClassIds_IK_Controller_get. A new property needs a matching method on MaxPlusPINVOKE, or the
  /// file will not compile.
  /// </summary>
  public static Class_ID IK_Controller { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IK_Controller_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Each read constructs a new Class_ID, so reading IK_ControllerMatrix3Controller twice yields
  /// two distinct wrapper objects, each holding whatever pointer that call returned. Code that
  /// depends on object identity should read the property once and keep the result.
  /// </summary>
  public static Class_ID IK_ControllerMatrix3Controller { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IK_ControllerMatrix3Controller_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID IK_Position_Controller { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IK_Position_Controller_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// IK_Spline_End_Twist_Manip and IK_Spline_Start_Twist_Manip differ only in one word but call two
  /// different native getters. When copying a line to add a sibling, both the property name and the
  /// entry point inside the body must be edited, or the new name will silently return the old
  /// value.
  /// </summary>
  public static Class_ID IK_Spline_End_Twist_Manip { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IK_Spline_End_Twist_Manip_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID IK_Spline_Start_Twist_Manip { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IK_Spline_Start_Twist_Manip_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID IK_Swivel_Manip { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IK_Swivel_Manip_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// IKChainControl and IKControl read through ClassIds_IKChainControl_get and
  /// ClassIds_IKControl_get. These are separate entry points from the underscored IK_ properties
  /// above, so a similar-looking name is a different lookup with its own result.
  /// </summary>
  public static Class_ID IKChainControl { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IKChainControl_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID IKControl { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IKControl_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Unusual capitalisation, as in IKHISolver and IKTargTrans, is repeated exactly in the entry
  /// point name. Keep the property name and the call inside its body changed together, so the
  /// pairing rule stays readable at a glance.
  /// </summary>
  public static Class_ID IKHISolver { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IKHISolver_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID IKLimb { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IKLimb_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// IKTarget and IKTargTrans are independent getters. Reading one never triggers or affects the
  /// other, since neither touches any shared field.
  /// </summary>
  public static Class_ID IKTarget { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IKTarget_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID IKTargTrans { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IKTargTrans_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The Illum_ entries with a double underscore before base keep it in their entry point, so
  /// Illum_Blinn__base calls ClassIds_Illum_Blinn__base_get. Collapsing it to a single underscore
  /// would name a different method that MaxPlusPINVOKE would have to declare.
  /// </summary>
  public static Class_ID Illum_Blinn__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illum_Blinn__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Illum_CookTorr__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illum_CookTorr__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Illum_Hair__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illum_Hair__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Illum_Lambert__base follows the same two-outcome logic as every getter here. The only test is
  /// against IntPtr.Zero, and any other address is wrapped without further checks.
  /// </summary>
  public static Class_ID Illum_Lambert__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illum_Lambert__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Illum_Phong__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illum_Phong__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Illum_Ward__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illum_Ward__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Illum_Ward_Deriv__base and Illum_Ward__base are separate native calls. Their closeness in the
  /// list is alphabetical only, and no value is derived from another.
  /// </summary>
  public static Class_ID Illum_Ward_Deriv__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illum_Ward_Deriv__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The getter has exactly two results: null for a zero pointer and a new Class_ID for anything
  /// else. It does not inspect a nonzero pointer, so whatever address the native side returns is
  /// wrapped as is.
  /// </summary>
  public static Class_ID Illuminance_HDR_Data { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illuminance_HDR_Data_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Illuminance_Render_Element { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illuminance_Render_Element_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Illumination__lume and Illumination_Phong show that a double underscore and a single
  /// underscore are both legal in these names. The entry point copies whichever form the property
  /// uses.
  /// </summary>
  public static Class_ID Illumination__lume { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illumination__lume_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Illumination_Phong { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illumination_Phong_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Illumination_Render_Element { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Illumination_Render_Element_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// No try or catch surrounds the native call. Any exception raised while invoking
  /// ClassIds_ImportHTR_get propagates directly to whoever reads the property.
  /// </summary>
  public static Class_ID ImportHTR { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ImportHTR_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ImportTRC { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ImportTRC_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID IndirectRefTargContainer { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IndirectRefTargContainer_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// These properties are static, so reading Initial_State needs no ClassIds instance and uses no
  /// instance field. Code can read it without constructing or disposing anything.
  /// </summary>
  public static Class_ID Initial_State { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Initial_State_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Ink { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ink_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Ink, Ink__N_Paint__3dsmax and InkNPaint are three properties with three native getters.
  /// Nothing in this code relates their values, so whether any two return equal IDs is determined
  /// entirely on the native side.
  /// </summary>
  public static Class_ID Ink__N_Paint__3dsmax { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ink__N_Paint__3dsmax_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID InkNPaint { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_InkNPaint_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Inline { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Inline_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Input_mParticles keeps its lowercase m both in the property and in
  /// ClassIds_Input_mParticles_get. Callers must use the exact casing, since C# member lookup is
  /// case-sensitive.
  /// </summary>
  public static Class_ID Input_mParticles { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Input_mParticles_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Input_Proxy { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Input_Proxy_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID InputCustom { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_InputCustom_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// InputCustom and InputStandard have no underscore, while Input_Proxy above does. Each spelling
  /// is a distinct member, and the getter body mirrors whichever spelling the property has.
  /// </summary>
  public static Class_ID InputStandard { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_InputStandard_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Instance_Duplicate_Maps { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Instance_Duplicate_Maps_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Instance_Manager_Wrapper { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Instance_Manager_Wrapper_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The return type is Class_ID for every entry, including names such as Int64Packet and
  /// IntPacket. The name carries no type information into C#, and each property yields the same
  /// wrapper type.
  /// </summary>
  public static Class_ID Int64Packet { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Int64Packet_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID IntPacket { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IntPacket_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID InventorImport { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_InventorImport_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// A long name such as Inverse_of_Photographic_Exposure costs nothing extra at run time. The read
  /// is still one interop call, one comparison with zero, and at most one allocation.
  /// </summary>
  public static Class_ID Inverse_of_Photographic_Exposure { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Inverse_of_Photographic_Exposure_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Invisible__physics_phen { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Invisible__physics_phen_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Lowercase-led names such as iray_Plugin_Options and iray_Renderer must stay as written.
  /// Callers refer to them by exact name, and the entry points repeat the same casing.
  /// </summary>
  public static Class_ID iray_Plugin_Options { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_iray_Plugin_Options_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID iray_Renderer { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_iray_Renderer_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Isolated_Vertices { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Isolated_Vertices_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The J-prefixed entries from JAngleData to JWorldData share the same getter shape. Reading all
  /// sixteen of them costs sixteen native calls and up to sixteen new wrappers, so loops that read
  /// them repeatedly pay that cost on every pass.
  /// </summary>
  public static Class_ID JAngleData { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JAngleData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JBinaryData { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JBinaryData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JBoolData { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JBoolData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JColor3Data { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JColor3Data_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JColorData { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JColorData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JFlagCtlData { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JFlagCtlData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// JFlagSetData and JFlagCtlData are separate lookups. Neither depends on the other having been
  /// read first, since there is no order of calls this code requires.
  /// </summary>
  public static Class_ID JFlagSetData { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JFlagSetData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JFloat3Data { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JFloat3Data_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JFloatData { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JFloatData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JGradCtlData { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JGradCtlData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Join_Bodies follows the same null-or-wrap rule. A caller that passes the result on without
  /// checking it can hand null to code that expects an object.
  /// </summary>
  public static Class_ID Join_Bodies { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Join_Bodies_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Joint_Angle_Deformer { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Joint_Angle_Deformer_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Joystick_Input_Device { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Joystick_Input_Device_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// JPEG is an all-capitals name. It still maps by the rule to ClassIds_JPEG_get, with no casing
  /// change between the property and the entry point.
  /// </summary>
  public static Class_ID JPEG { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JPEG_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JPercent3Data { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JPercent3Data_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JPercentData { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JPercentData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JSubtex { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JSubtex_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// JT_Import keeps its underscore in the entry point, ClassIds_JT_Import_get. Removing it from
  /// only one side would leave the property calling a different native getter than its name
  /// suggests.
  /// </summary>
  public static Class_ID JT_Import { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JT_Import_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JWorld3Data { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JWorld3Data_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID JWorldData { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_JWorldData_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Keep_Apart { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Keep_Apart_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Kelvin_Temperature_Color is read fresh from the native side each time. If the underlying value
  /// could change between reads, callers holding an earlier wrapper would not see the change.
  /// </summary>
  public static Class_ID Kelvin_Temperature_Color { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Kelvin_Temperature_Color_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID KeyValueUtility { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_KeyValueUtility_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// L_Ext and L_Type_Stair begin with a single letter followed by an underscore. The getter treats
  /// them like any other name and calls ClassIds_L_Ext_get and ClassIds_L_Type_Stair_get.
  /// </summary>
  public static Class_ID L_Ext { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_L_Ext_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID L_Type_Stair { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_L_Type_Stair_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Landscape__lume { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Landscape__lume_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID LandscapetextureMap { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LandscapetextureMap_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Runs of underscores, three in LandXML___DEM_Model_Import, are reproduced exactly in
  /// ClassIds_LandXML___DEM_Model_Import_get. Miscounting them while editing makes the call target
  /// a different name.
  /// </summary>
  public static Class_ID LandXML___DEM_Model_Import { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LandXML___DEM_Model_Import_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lathe { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lathe_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lattice { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lattice_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The Layer entries from Layer_Manager through LayerWeights each own a getter. Underscored and
  /// joined forms, such as Layer_Output and LayerFloat, are unrelated members despite the shared
  /// prefix.
  /// </summary>
  public static Class_ID Layer_Manager { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Layer_Manager_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Layer_Output { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Layer_Output_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Layer_Thinner__contour { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Layer_Thinner__contour_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID LayerFloat { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LayerFloat_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID LayerInfo { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LayerInfo_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// LayerMatrix3 ends in a digit, which carries straight into the entry point,
  /// ClassIds_LayerMatrix3_get. The digit is part of the name, not an index into any table here.
  /// </summary>
  public static Class_ID LayerMatrix3 { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LayerMatrix3_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID LayerRoot { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LayerRoot_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID LayerTransform { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LayerTransform_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID LayerWeights { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LayerWeights_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lens_Clamp__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lens_Clamp__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Lens_Effects and the four Lens_Effects_*_Filter entries after it are independent. Reading the
  /// base name does not load the filters, and reading a filter does not read the base.
  /// </summary>
  public static Class_ID Lens_Effects { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lens_Effects_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lens_Effects_Flare_Filter { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lens_Effects_Flare_Filter_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lens_Effects_Focus_Filter { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lens_Effects_Focus_Filter_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lens_Effects_Glow_Filter { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lens_Effects_Glow_Filter_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lens_Effects_Hilight_Filter { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lens_Effects_Hilight_Filter_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Lens_Stencil__base and Lens_Clamp__base follow the double-underscore-before-base pattern, like
  /// the Illum_ and Light_ entries. Each form is matched exactly by its entry point.
  /// </summary>
  public static Class_ID Lens_Stencil__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lens_Stencil__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Level_of_Detail { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Level_of_Detail_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The Light_ entries mix double underscores, as in Light_Infinite__base, with single ones, as in
  /// Light_lines and Light_RollAngle_Manipulator. Only the exact spelling links a property to its
  /// native getter.
  /// </summary>
  public static Class_ID Light_Infinite__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Light_Infinite__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Light_lines { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Light_lines_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Light_Photometric__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Light_Photometric__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Light_Point__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Light_Point__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Light_RollAngle_Manipulator { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Light_RollAngle_Manipulator_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Light_Spot__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Light_Spot__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Light_Tracer { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Light_Tracer_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Lighting, Lighting_Analysis_Data and Lighting_Analysis_Overlay are three separate reads. A
  /// null from one says nothing about the others, so each result needs its own null check.
  /// </summary>
  public static Class_ID Lighting { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lighting_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lighting_Analysis_Data { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lighting_Analysis_Data_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lighting_Analysis_Overlay { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lighting_Analysis_Overlay_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID LightingMap { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LightingMap_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// LightMap, LightingMap and Lightmap_Sample__base differ in casing and wording and are distinct
  /// members. Lightmap with a lowercase m in the last one is not the same name as LightMap.
  /// </summary>
  public static Class_ID LightMap { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LightMap_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lightmap_Sample__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lightmap_Sample__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lightmap_Write__base { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lightmap_Write__base_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID LightMeter { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LightMeter_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The property named line is lowercase and is separate from Lines further down. Each maps to its
  /// own entry point, ClassIds_line_get and ClassIds_Lines_get.
  /// </summary>
  public static Class_ID line { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_line_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Linear_Exposure_Control { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Linear_Exposure_Control_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The linear_ entries for float, position, rotation and scale are four independent getters.
  /// Reading one does not compute or cache the others.
  /// </summary>
  public static Class_ID linear_float { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_linear_float_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID linear_position { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_linear_position_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID linear_rotation { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_linear_rotation_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID linear_scale { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_linear_scale_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// LinearShape has no underscore and is unrelated to the linear_ group above. The shared prefix
  /// in the name does not link their getters in any way.
  /// </summary>
  public static Class_ID LinearShape { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LinearShape_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Lines { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lines_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Link_Constraint, Link_Inheritance__Selected and Link_Transform each call their own entry
  /// point. The double underscore in Link_Inheritance__Selected is kept verbatim in
  /// ClassIds_Link_Inheritance__Selected_get.
  /// </summary>
  public static Class_ID Link_Constraint { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Link_Constraint_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Link_Inheritance__Selected { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Link_Inheritance__Selected_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Link_Transform { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Link_Transform_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// transform_list sits among the Link entries but follows the same rule, reading
  /// ClassIds_transform_list_get. Its position in the list has no effect on behaviour, since every
  /// property stands alone.
  /// </summary>
  public static Class_ID transform_list { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_transform_list_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID LinkBlockInstance { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LinkBlockInstance_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// LinkBlockInstanceshape and LinkCompositeshape end in lowercase shape. Their getters are
  /// separate from LinkBlockInstance and LinkComposite, which differ from them by that suffix
  /// alone.
  /// </summary>
  public static Class_ID LinkBlockInstanceshape { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LinkBlockInstanceshape_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID LinkComposite { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LinkComposite_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// When adding entries after this one, copy the whole body, including the zero check. Without
  /// that check, a zero pointer from the native side would be wrapped in a Class_ID instead of
  /// being returned as null.
  /// </summary>
  public static Class_ID LinkCompositeshape { get { global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LinkCompositeshape_get(); return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
}
}
