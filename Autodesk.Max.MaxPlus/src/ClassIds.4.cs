/*
 * Exposes a set of static, read-only Class_ID properties whose values come from native code
 * through MaxPlusPINVOKE, with one native entry point per property. Each getter calls its native
 * function, receives a raw IntPtr, and turns it into a managed Class_ID, or into null when the
 * pointer is IntPtr.Zero. No field or cache sits in between, so every read goes back to native
 * code and builds a new wrapper, and no two properties share any state. The properties need no
 * call order among them: any one can be read on its own, without an instance of ClassIds.
 */
namespace Autodesk.Max.MaxPlus {
using System;

public partial class ClassIds : global::System.IDisposable {
  /// <summary>
  /// Every property below has this shape: call MaxPlusPINVOKE.ClassIds_DialogMonitor_get, hold the
  /// result in cPtr, and test it against IntPtr.Zero before wrapping it. That test keeps a zero
  /// pointer from reaching the Class_ID constructor and turns it into a null return instead, so
  /// callers must check for null before using the value. Any other pointer goes to new
  /// Class_ID(cPtr, false), and every getter in this class passes the same false flag.
  /// </summary>
  public static Class_ID DialogMonitor { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DialogMonitor_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Dielectric__base and the four entries after it share a prefix, but each calls its own native
  /// getter. A null from one therefore says nothing about the others. The double-underscore
  /// suffixes such as __base, __3dsmax and __physics are part of the names exactly as written.
  /// </summary>
  public static Class_ID Dielectric__base { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Dielectric__base_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Dielectric_Material__3dsmax { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Dielectric_Material__3dsmax_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Dielectric_Material__physics { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Dielectric_Material__physics_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Dielectric_Material_Photon__3dsmax { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Dielectric_Material_Photon__3dsmax_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Dielectric_Material_Photon__physics { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Dielectric_Material_Photon__physics_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Diffuse { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Diffuse_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// In this class the native entry point is always ClassIds_ plus the property name plus _get,
  /// with the same casing. For example, diffuseMap maps to ClassIds_diffuseMap_get and Diffuse maps
  /// to ClassIds_Diffuse_get. That correspondence finds the native function behind any property
  /// from its name alone.
  /// </summary>
  public static Class_ID diffuseMap { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_diffuseMap_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DigitData { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DigitData_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DigitDataFloatController { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DigitDataFloatController_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Directionallight { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Directionallight_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Each read runs new Class_ID(...), so reading DirectX_9_Shader twice yields two separate
  /// Class_ID objects even when native code returns the same pointer both times. Code that compares
  /// IDs should not rely on object identity between two reads.
  /// </summary>
  public static Class_ID DirectX_9_Shader { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DirectX_9_Shader_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DirectX_9_ShaderReferenceTarget { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DirectX_9_ShaderReferenceTarget_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DirectX_Shader_Default { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DirectX_Shader_Default_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Discretizator { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Discretizator_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// A read costs one native call plus one allocation. Code that needs an ID such as Disp_Approx
  /// inside a loop can read it once into a local and reuse that wrapper, rather than creating a new
  /// one on every iteration.
  /// </summary>
  public static Class_ID Disp_Approx { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Disp_Approx_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Displace { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Displace_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Displace_Mesh { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Displace_Mesh_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// A new ID needs a property of this same shape and a matching ClassIds_&lt;name&gt;_get method
  /// on MaxPlusPINVOKE. If the zero check were left out, a zero pointer would reach the Class_ID
  /// constructor instead of producing null.
  /// </summary>
  public static Class_ID Displace_NURBS { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Displace_NURBS_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Displacebinding { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Displacebinding_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Displacement_3D__3dsmax { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Displacement_3D__3dsmax_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Display_Script { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Display_Script_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DisplayData { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DisplayData_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DisplayParticles { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DisplayParticles_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Distortion__lume { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Distortion__lume_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Donut { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Donut_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The false argument is the same literal in every getter, and the properties share no helper
  /// method. Any change to how wrappers are built here has to be made in each property separately.
  /// </summary>
  public static Class_ID DoublePacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DoublePacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DoubleSided { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DoubleSided_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Drag { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Drag_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DragMod { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DragMod_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Dummy { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Dummy_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DummyRadMapClass { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DummyRadMapClass_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DWF_Exporter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DWF_Exporter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DWG_Export { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DWG_Export_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DWG_ExportExporterPlugin { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DWG_ExportExporterPlugin_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The Dwg-prefixed entries through DwgTableRecord follow the same getter pattern. Their names
  /// mix Filter, Packet, Table and ReferenceMaker suffixes, kept exactly as the native entry point
  /// names spell them.
  /// </summary>
  public static Class_ID DwgAlwaysEqualFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgAlwaysEqualFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgBlockDefinitionFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgBlockDefinitionFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgBlockInsAsNodeHierarchyFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgBlockInsAsNodeHierarchyFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgBlockInsertFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgBlockInsertFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgCameraPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgCameraPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgColorFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgColorFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgColorMaterialPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgColorMaterialPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgColorSplitByMaterialFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgColorSplitByMaterialFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgEnhancedLayerFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgEnhancedLayerFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgEnhColorPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgEnhColorPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgEnhLayerPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgEnhLayerPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgEntityPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgEntityPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgExtrusionFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgExtrusionFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgExtrusionPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgExtrusionPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// No lock and no static field is involved, so these getters add no managed shared state of their
  /// own. Behaviour under concurrent reads depends only on the native getter each one calls.
  /// </summary>
  public static Class_ID DwgFactory { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgFactory_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgFilterList { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgFilterList_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgGridPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgGridPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgHandleFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgHandleFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgLayerFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgLayerFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgLayerTable { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgLayerTable_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgLightPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgLightPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgMaterialFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgMaterialFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// DwgMaterialFilterReferenceMaker and the other entries ending in ReferenceMaker are independent
  /// properties. Nothing here derives them from the entries without the suffix, such as
  /// DwgMaterialFilter.
  /// </summary>
  public static Class_ID DwgMaterialFilterReferenceMaker { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgMaterialFilterReferenceMaker_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgMaterialPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgMaterialPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgMaterialPacketReferenceMaker { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgMaterialPacketReferenceMaker_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgPluginTranslatorForwardingFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgPluginTranslatorForwardingFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgPointTrans { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgPointTrans_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgSunPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgSunPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgTableEntryPacket { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgTableEntryPacket_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID DwgTableRecord { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DwgTableRecord_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Worked example: if ClassIds_Ease_get returns IntPtr.Zero, the comparison cPtr == IntPtr.Zero
  /// is true and Ease evaluates to null. If it returns a nonzero pointer p, Ease returns new
  /// Class_ID(p, false).
  /// </summary>
  public static Class_ID Ease { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ease_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Edge__lume { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Edge__lume_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Edge_Shadow__lume { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Edge_Shadow__lume_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Edit_Mesh { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Edit_Mesh_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Edit_Normals { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Edit_Normals_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Edit_Patch { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Edit_Patch_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Edit_Poly { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Edit_Poly_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Edit_Spline { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Edit_Spline_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// These properties are static, so reading them creates no ClassIds instance. The class's
  /// IDisposable contract applies only to instances and plays no part in these reads.
  /// </summary>
  public static Class_ID Editable_mesh { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Editable_mesh_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Editable_Patch { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Editable_Patch_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Editable_Poly { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Editable_Poly_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Egg { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Egg_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Ellipse { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ellipse_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Empty_Flow { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Empty_Flow_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID EmptyModifier { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_EmptyModifier_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// EmptyModifier and EmptyModifier_Old are distinct properties with distinct native getters, and
  /// nothing in this class links the two. Choosing one over the other only chooses which native
  /// value is read.
  /// </summary>
  public static Class_ID EmptyModifier_Old { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_EmptyModifier_Old_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Emulator { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Emulator_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Double underscores, as in Environment__3dsmax, and the __mi suffixes in the entries that
  /// follow carry into the entry point names unchanged. This one calls
  /// ClassIds_Environment__3dsmax_get.
  /// </summary>
  public static Class_ID Environment__3dsmax { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Environment__3dsmax_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Environment_Background_Camera_Map__mi { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Environment_Background_Camera_Map__mi_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Environment_Background_Switcher__mi { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Environment_Background_Switcher__mi_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Environment_Blur { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Environment_Blur_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Environment_Probe_Chrome_Ball__mi { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Environment_Probe_Chrome_Ball__mi_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Environment_Probe_Gray_Ball__mi { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Environment_Probe_Gray_Ball__mi_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID EPS_Image { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_EPS_Image_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Euler_Filter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Euler_Filter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Euler_XYZ { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Euler_XYZ_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Event is an ordinary identifier in C#, since the keyword is lowercase event. It therefore
  /// needs no @ escape as a property name, and neither does its native entry point name.
  /// </summary>
  public static Class_ID Event { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Event_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ExportHTR { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ExportHTR_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The Expose_ entries through ExposeTm differ only in the native getter they call. All of them
  /// return a Class_ID, or null on a zero pointer, whatever their names suggest.
  /// </summary>
  public static Class_ID Expose_Euler_Control { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Expose_Euler_Control_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Expose_Float_Control { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Expose_Float_Control_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Expose_Point3_Control { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Expose_Point3_Control_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID ExposeTm { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ExposeTm_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Express_Save { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Express_Save_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Extrude { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Extrude_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Facade__lume { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Facade__lume_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Face_Extrude { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Face_Extrude_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Faces_Orientation { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Faces_Orientation_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Factor_Color__contour { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Factor_Color__contour_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Fade { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Fade_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// falloff, Falloff2__3dsmax, Falloff__3dsmax and fallofftextureMap differ by case and suffix. C#
  /// treats them as unrelated members, so a reference to one must match its name exactly, including
  /// case.
  /// </summary>
  public static Class_ID falloff { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_falloff_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Falloff2__3dsmax { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Falloff2__3dsmax_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Falloff__3dsmax { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Falloff__3dsmax_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID Falloff_Manipulator { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Falloff_Manipulator_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID fallofftextureMap { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_fallofftextureMap_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// FBXEXP and FBXIMP are read the same way. A null return from either only reflects a zero
  /// pointer from the native getter, and the C# code throws no exception in that case.
  /// </summary>
  public static Class_ID FBXEXP { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FBXEXP_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID FBXIMP { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FBXIMP_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID FbxMaxByMaterialFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxByMaterialFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID FbxMaxByObjectFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxByObjectFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID FbxMaxByRevitCategoryFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxByRevitCategoryFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID FbxMaxByRevitTypeFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxByRevitTypeFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// The FbxMax-prefixed entries keep the same rule: null on a zero pointer, a new wrapper
  /// otherwise, and no value kept between reads.
  /// </summary>
  public static Class_ID FbxMaxFactory { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxFactory_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID FbxMaxFilterList { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxFilterList_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID FbxMaxObjTranslator { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxObjTranslator_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID FbxMaxOneObjectFilter { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxOneObjectFilter_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID FbxMaxRevitFactory { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxRevitFactory_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  public static Class_ID FbxMaxTableRecord { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxTableRecord_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
  /// <summary>
  /// Like the rest, the last entry returns a new wrapper or null on every read. Anything that
  /// stores the result holds its own Class_ID object, unaffected by later reads of the same
  /// property.
  /// </summary>
  public static Class_ID FbxMaxTableRecordReferenceMaker { get { IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxTableRecordReferenceMaker_get(); return (cPtr == IntPtr.Zero) ? null : new Class_ID(cPtr, false); } }
}

}
