/*
 * Exposes native class identifiers as read-only static properties of ClassIds. Each getter calls
 * its own MaxPlusPINVOKE entry point, which returns a raw native address, and turns that address
 * into a Class_ID wrapper, or into null when the address is zero. No managed state is kept between
 * calls. Every read goes back to native code and builds a fresh wrapper, so there is no required
 * call order and no cache to keep in step. The properties do not depend on each other; they share
 * only the PINVOKE class and one fixed shape.
 */
namespace Autodesk.Max.MaxPlus {
using System;

public partial class ClassIds : IDisposable {

  /// <summary>
  /// CharacterAssembly is the first of many getters that share the same three steps: call the
  /// native getter, test for zero, wrap. A new identifier should copy this shape exactly, because
  /// callers rely on getting null rather than a wrapper around address zero.
  /// </summary>
  public static Class_ID CharacterAssembly {
    get {
			// Every native entry point here is named ClassIds_, then the property name, then _get.
			// Adding a property therefore also needs an extern with that exact name in
			// MaxPlusPINVOKE, or the call will not compile.
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CharacterAssembly_get();
      // Only IntPtr.Zero becomes null; any other address is wrapped as given, with no check. A
      // native result of 0 gives null here, and a nonzero result gives a new Class_ID holding that
      // address. The false argument follows the SWIG convention of marking the wrapper as not
      // owning the native object.
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The property is static, has no setter and reads no instance fields. It works without a
  /// ClassIds instance, and disposing an instance has no effect on it.
  /// </summary>
  public static Class_ID Checker {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Checker_get();
      // Each successful read allocates a new Class_ID, so ReferenceEquals(ClassIds.Checker,
      // ClassIds.Checker) is false whenever the native side returns a nonzero address. Store the
      // result in a local when it is needed inside a loop, which also avoids one native call per
      // iteration.
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The double underscore in names such as Checker__3dsmax appears the same way in the native
  /// entry point. A rename should change both sides together so that the one-to-one naming used
  /// throughout the class still holds.
  /// </summary>
  public static Class_ID Checker__3dsmax {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Checker__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Entries are in alphabetical order that ignores case, which is why CIN comes between
  /// Checker__3dsmax and Circle, and collapse comes between CogControl and Collision. Inserting new
  /// entries in that order keeps duplicates easy to spot.
  /// </summary>
  public static Class_ID CIN {
    get {
			// The global:: prefix makes System resolve from the root namespace, so a namespace or
			// type named System nested under Autodesk.Max.MaxPlus cannot redirect IntPtr.
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CIN_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Like every getter here, Circle throws nothing of its own when the native side has no
  /// identifier. That case shows up only as a null result, so callers should test for it before
  /// use.
  /// </summary>
  public static Class_ID Circle {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Circle_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Typical use is var id = ClassIds.Clean_MultiMaterial; if (id != null) { ... }. Dereferencing a
  /// null result throws NullReferenceException in the caller, not inside this getter.
  /// </summary>
  public static Class_ID Clean_MultiMaterial {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Clean_MultiMaterial_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Clip_Associations {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Clip_Associations_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// ClipAssigner and ClipState share a prefix but are separate properties with separate native
  /// getters. Neither one reads or reuses the other's wrapper.
  /// </summary>
  public static Class_ID ClipAssigner {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ClipAssigner_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID ClipState {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ClipState_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Clone_and_Align_Tool {
    get {
			// cPtr is a local in each getter, so reads of different properties share no managed
			// variables. The only common dependency is the static MaxPlusPINVOKE class.
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Clone_and_Align_Tool_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Cloth {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Cloth_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Short uppercase names such as CMB are kept exactly as written. C# is case-sensitive, so
  /// ClassIds.Cmb or ClassIds.Cmb_ would not compile.
  /// </summary>
  public static Class_ID CMB {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CMB_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CogControl {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CogControl_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Lowercase names like collapse, contrast and cubic are legal property names. Call sites must
  /// use the lowercase spelling, because ClassIds.Collapse does not exist.
  /// </summary>
  public static Class_ID collapse {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_collapse_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Collision {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Collision_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Collision and Collision_Spawn differ only by a suffix. Picking the wrong one compiles cleanly
  /// and silently yields a different identifier, so match names exactly.
  /// </summary>
  public static Class_ID Collision_Spawn {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Collision_Spawn_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_Alpha__base {
    get {
			// Properties ending in __base, from Color_Alpha__base to Color_Spread__base, each call
			// their own native getter. The shared suffix does not mean they share a value.
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Alpha__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_Average__base {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Average__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_Balance {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Balance_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_Clipboard {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Clipboard_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Color_Correction, Color_Correction__adsk and ColorCorrection__3dsmax are three distinct
  /// properties, each with its own native entry point. Their similar spellings are not aliases of
  /// one another.
  /// </summary>
  public static Class_ID Color_Correction {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Correction_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_Correction__adsk {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Correction__adsk_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_Intensity__base {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Intensity__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_Interpolate__base {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Interpolate__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_Mix__base {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Mix__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_Override_Ray_Type_Switcher {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Override_Ray_Type_Switcher_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_RGB {
    get {
			// Color_RGB and Color_RGBA are fetched by two different native calls. A null from one
			// says nothing about whether the other returns a wrapper.
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_RGB_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_RGBA {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_RGBA_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Color_Spread__base {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Color_Spread__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Unlike Color_Correction, this name has no underscore after Color. That is why it sorts after
  /// the whole Color_ group rather than beside Color_Correction.
  /// </summary>
  public static Class_ID ColorCorrection__3dsmax {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ColorCorrection__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// colorReferenceTarget keeps its lowercase first letter and sorts among the Color names because
  /// the ordering ignores case.
  /// </summary>
  public static Class_ID colorReferenceTarget {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_colorReferenceTarget_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID COM_DCOM_Server_Control {
    get {
			// The underscores in COM_DCOM_Server_Control are part of both the property name and
			// the entry point ClassIds_COM_DCOM_Server_Control_get, so neither side can drop them
			// alone.
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_COM_DCOM_Server_Control_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Combi__contour {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Combi__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Compass {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Compass_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CompleteMap {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CompleteMap_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Component_Falloff {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Component_Falloff_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Component_Reflection {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Component_Reflection_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Composite__3dsmax {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Composite__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Composite__3dsmax, compositematerial and CompositeTexturemap are three unrelated getters. The
  /// casing of compositematerial must be kept exactly at every call site.
  /// </summary>
  public static Class_ID compositematerial {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_compositematerial_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CompositeTexturemap {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CompositeTexturemap_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// A null from Condition means only that the native side returned zero. The getter does not retry
  /// and does not fall back to any other property.
  /// </summary>
  public static Class_ID Condition {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Condition_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Cone {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Cone_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Cone and Cone_Angle are separate entries; the shorter name is not a prefix lookup for the
  /// longer one.
  /// </summary>
  public static Class_ID Cone_Angle {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Cone_Angle_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Conform {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Conform_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Conform and ConformSpaceWarp follow the same rule: separate native getters and separate
  /// results.
  /// </summary>
  public static Class_ID ConformSpaceWarp {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ConformSpaceWarp_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Connect {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Connect_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Container {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Container_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Contour_Composite__contour {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Contour_Composite__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Long names like this one must match their native entry point character for character,
  /// including the double underscore before contour. A single typo in the extern name leaves the
  /// call unresolved at compile time.
  /// </summary>
  public static Class_ID Contour_Contrast_Function_Levels__contour {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Contour_Contrast_Function_Levels__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Contour_Contrast_Function_Simple__contour {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Contour_Contrast_Function_Simple__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Contour_Data_Packet {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Contour_Data_Packet_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Contour_Only__contour {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Contour_Only__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Contour_PS__contour {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Contour_PS__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// contour_shader_maxcolor and contour_shader_silhouette start in lowercase and still sort among
  /// the Contour_ entries because the ordering ignores case.
  /// </summary>
  public static Class_ID contour_shader_maxcolor {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_contour_shader_maxcolor_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID contour_shader_silhouette {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_contour_shader_silhouette_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Contour_Store_Function__contour {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Contour_Store_Function__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Contour_Store_Function_Simple__contour {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Contour_Store_Function_Simple__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Contour_Translator {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Contour_Translator_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID contrast {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_contrast_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID ControlContainer {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ControlContainer_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID ControlContainerGeometry {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ControlContainerGeometry_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Conversion_Color_To_Float and Conversion_Float_To_Color are mirror-named but separate
  /// identifiers. Swapping them compiles without warning and returns the other identifier.
  /// </summary>
  public static Class_ID Conversion_Color_To_Float {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Conversion_Color_To_Float_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Conversion_Float_To_Color {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Conversion_Float_To_Color_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Inside ClassIds, an unqualified Convert resolves to this property instead of System.Convert.
  /// Any code added to this class that needs the conversion helpers must write System.Convert or
  /// global::System.Convert.
  /// </summary>
  public static Class_ID Convert {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Convert_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Cook_Variable {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Cook_Variable_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Cookie {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Cookie_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Copy_Out {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Copy_Out_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Crash_Utility_Plugin {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Crash_Utility_Plugin_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CreaseMod {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CreaseMod_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CreaseSetMod {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CreaseSetMod_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Create_Out_of_Range_Keys {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Create_Out_of_Range_Keys_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// CrosFade is spelled with one s, so a search for the double-s spelling will miss it. Keep the
  /// spelling, since the native entry point uses the same form.
  /// </summary>
  public static Class_ID CrosFade {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CrosFade_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CrossSection {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CrossSection_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Crowd {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Crowd_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CrowdAssignment {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CrowdAssignment_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// CrowdState, CrowdTeam, CrowdTransition and CrowdAssignment each return a fresh wrapper per
  /// read. Holding one does not keep the others alive or loaded.
  /// </summary>
  public static Class_ID CrowdState {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CrowdState_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CrowdTeam {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CrowdTeam_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CrowdTransition {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CrowdTransition_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// cubic and Cubic_Morph_Controller sort next to each other because case is ignored. Only the
  /// exact spelling selects between them.
  /// </summary>
  public static Class_ID cubic {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_cubic_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Cubic_Morph_Controller {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Cubic_Morph_Controller_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Curvature__contour {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Curvature__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CurveClass {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CurveClass_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CurveControl {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CurveControl_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CustAttribContainer {
    get {
			// CustAttribContainer follows the same zero check. A caller that expects a non-null
			// result must still guard for null, because that depends solely on what the native
			// getter returns.
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CustAttribContainer_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CV_Curve {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CV_Curve_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CV_Curveshape {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CV_Curveshape_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CV_Surf {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CV_Surf_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID CylGizmo {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_CylGizmo_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Cylinder {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Cylinder_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// D6Joint contains a digit, which C# allows because the name starts with a letter. The native
  /// entry point keeps the same digit.
  /// </summary>
  public static Class_ID D6Joint {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_D6Joint_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DAEEXP {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DAEEXP_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// DAEIMP and DAEEXP are separate getters; the difference of one word ending in the name is the
  /// only thing that selects between them.
  /// </summary>
  public static Class_ID DAEIMP {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DAEIMP_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Damper {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Damper_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Data_Icon {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Data_Icon_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Data_Operator {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Data_Operator_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Data_Test {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Data_Test_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DataOpDeleteCatcher {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DataOpDeleteCatcher_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DataViewGroup {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DataViewGroup_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Daylight {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Daylight_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DaylightAssemblyHead {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DaylightAssemblyHead_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// DDS is a plain uppercase name, and like CMB it must be written exactly that way by callers.
  /// </summary>
  public static Class_ID DDS {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DDS_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Default_Color_Picker {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Default_Color_Picker_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Default_Scanline_Renderer, Default_Color_Picker and Default_Sound share a prefix only. Each
  /// one makes its own native call on every read.
  /// </summary>
  public static Class_ID Default_Scanline_Renderer {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Default_Scanline_Renderer_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Default_Sound {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Default_Sound_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Deflector {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Deflector_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Deflectorbinding {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Deflectorbinding_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Deform_Curve {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Deform_Curve_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Deformable_gPoly {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Deformable_gPoly_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Delegate is a legal property name because the C# keyword is the lowercase delegate. Inside
  /// ClassIds, an unqualified Delegate now means this property, so code here needing the type must
  /// write System.Delegate.
  /// </summary>
  public static Class_ID Delegate {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Delegate_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DeleteMesh {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DeleteMesh_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DeleteParticles {
    get {
			// The getter turns zero into null before any wrapper is built, so no Class_ID is ever
			// created around a zero address.
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DeleteParticles_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DeletePatch {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DeletePatch_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DeleteSplineModifier {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DeleteSplineModifier_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Dent {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Dent_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Dent__3dsmax {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Dent__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Depth_Fade__contour {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Depth_Fade__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Depth_of_Field {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Depth_of_Field_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Depth_of_Field___Bokeh has three underscores before Bokeh, and the entry point
  /// ClassIds_Depth_of_Field___Bokeh_get matches that count. Changing it on one side alone breaks
  /// the name pairing.
  /// </summary>
  public static Class_ID Depth_of_Field___Bokeh {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Depth_of_Field___Bokeh_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID Depth_of_Field__mental_ray {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Depth_of_Field__mental_ray_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Depth_of_Field, Depth_of_Field___Bokeh, Depth_of_Field__mental_ray and
  /// Depth_of_FieldMPassCamEffect are four separate identifiers, chosen only by exact name.
  /// </summary>
  public static Class_ID Depth_of_FieldMPassCamEffect {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Depth_of_FieldMPassCamEffect_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The DGS_Material entries differ only in their suffixes, __3dsmax, __physics and
  /// __physics_phen. Each suffix maps to its own native getter.
  /// </summary>
  public static Class_ID DGS_Material__3dsmax {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DGS_Material__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DGS_Material__physics {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DGS_Material__physics_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DGS_Material__physics_phen {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DGS_Material__physics_phen_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// DGS_Material_Photon__3dsmax and DGS_Material_Photon__physics form a pair like the ones above,
  /// each with an independent native call and null check.
  /// </summary>
  public static Class_ID DGS_Material_Photon__3dsmax {
    get {
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DGS_Material_Photon__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

  public static Class_ID DGS_Material_Photon__physics {
    get {
			// The last getter ends the run with the same conversion as the first: address 0 yields
			// null and any other address yields a new Class_ID, so callers can treat every
			// property in ClassIds the same way.
			global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DGS_Material_Photon__physics_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    }
  }

}
}
