/*
 * Exposes a long list of read-only static properties, each of which asks the native layer through
 * MaxPlusPINVOKE for a pointer and hands it back as a Class_ID. Every getter follows one shape. It
 * calls the matching ClassIds_<name>_get entry point and keeps the pointer in a local. It returns
 * null when that pointer is IntPtr.Zero, and otherwise wraps it in a new Class_ID with the flag
 * false. No field is read or written, so the getters share no managed state and need no call
 * order. Each read crosses into native code again and builds a fresh wrapper.
 */
using System;

namespace Autodesk.Max.MaxPlus {
  public partial class ClassIds : IDisposable {
    /// <summary>
    /// Read through the type name, as ClassIds.adsk_Utility_CurveControl; no ClassIds instance is
    /// created, since a static getter cannot reach instance members.
    /// </summary>
    static public Class_ID adsk_Utility_CurveControl {
      get {
        // Keeping the native result in cPtr lets the zero test and the constructor see the same
        // pointer, and the native getter runs once per read rather than twice.
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_CurveControl_get();
        // Zero is the only value that yields null; any other pointer returned natively is wrapped
        // with no further check.
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Each successful read builds a new object, so ReferenceEquals on two reads of
    /// adsk_Utility_Falloff is false; whether == or Equals match them is up to Class_ID.
    /// </summary>
    static public Class_ID adsk_Utility_Falloff {
      get {
        // Property X calls MaxPlusPINVOKE.ClassIds_X_get in every getter here, so adding an id
        // takes a native entry point of that name plus a getter of this same shape.
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Falloff_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// There is no set accessor, so assigning to adsk_Utility_Float3_to_Color does not compile; the
    /// value comes only from the native side.
    /// </summary>
    static public Class_ID adsk_Utility_Float3_to_Color {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Float3_to_Color_get();
        // Traced: a native result of IntPtr.Zero makes the test false and the caller gets null; a
        // pointer p gives new Class_ID(p, false).
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Nothing is cached, so reading adsk_Utility_Float3_to_Float inside a loop crosses into native
    /// code on each pass; keep the result in a local when it is reused.
    /// </summary>
    static public Class_ID adsk_Utility_Float3_to_Float {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Float3_to_Float_get();
        // System.IntPtr.Zero has the process's pointer width, so this same test holds in both
        // 32-bit and 64-bit processes.
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Check the result for null before use: calling a method on adsk_Utility_Float_to_Color throws
    /// NullReferenceException when the native getter returned zero.
    /// </summary>
    static public Class_ID adsk_Utility_Float_to_Color {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Float_to_Color_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Only a local is used, so concurrent reads of adsk_Utility_Float_to_Float3 share no managed
    /// state inside this getter; any sharing lies in the native call or in Class_ID.
    /// </summary>
    static public Class_ID adsk_Utility_Float_to_Float3 {
      get {
        // The pointer reaches Class_ID unchanged; what the false argument means for the wrapper's
        // lifetime handling is settled by Class_ID's constructor.
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Float_to_Float3_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Returning null rather than wrapping zero means no Class_ID handed out by these getters
    /// carries a zero pointer.
    /// </summary>
    static public Class_ID adsk_Utility_Gamma {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Gamma_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Writing if (ClassIds.adsk_Utility_GenericNoise != null)
    /// Use(ClassIds.adsk_Utility_GenericNoise) makes two native calls, and the null test covers
    /// only the first result; read once into a local.
    /// </summary>
    static public Class_ID adsk_Utility_GenericNoise {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_GenericNoise_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID adsk_Utility_Int_to_Float {
      get {
        // IntPtr here and System.IntPtr.Zero below name the same type, since the using directive
        // already brings System into scope.
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Int_to_Float_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// The value is fetched when the property is read, not when ClassIds is first loaded, so each
    /// access reflects what the native getter returns at that moment.
    /// </summary>
    static public Class_ID adsk_Utility_IntState {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_IntState_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// No reference to the returned object is kept here, so whatever a caller changes on the
    /// adsk_Utility_InvertScalar wrapper is seen by no other caller.
    /// </summary>
    static public Class_ID adsk_Utility_InvertScalar {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_InvertScalar_get();
        // Null propagation fits this contract: ClassIds.adsk_Utility_InvertScalar?.ToString()
        // yields null instead of throwing when the pointer is zero.
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Because each read returns a distinct object, a HashSet&lt;Class_ID&gt; filled from repeated
    /// reads of adsk_Utility_LightmapSwitcher holds one entry per read unless Class_ID overrides
    /// Equals and GetHashCode.
    /// </summary>
    static public Class_ID adsk_Utility_LightmapSwitcher {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_LightmapSwitcher_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Caching the wrapper in this getter would make all callers share one object, so a change one
    /// caller makes to what it receives would reach every other caller.
    /// </summary>
    static public Class_ID adsk_Utility_LuminanceToIntensity {
      get {
        // The native call takes no arguments, so the result cannot depend on any managed value
        // passed in; only native state can change what comes back.
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_LuminanceToIntensity_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// A null return is a normal outcome here rather than an exception, so code that treats a
    /// missing id as an error must throw for itself.
    /// </summary>
    static public Class_ID adsk_Utility_MiaDecomposer {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_MiaDecomposer_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Example: two back-to-back reads of adsk_Utility_Mix2Color that both get non-zero pointers
    /// produce two Class_ID objects, even when the native pointer is the same both times.
    /// </summary>
    static public Class_ID adsk_Utility_Mix2Color {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Mix2Color_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// The getter raises nothing of its own; only the native call or the Class_ID constructor could
    /// throw out of a read of adsk_Utility_Mix8Shader.
    /// </summary>
    static public Class_ID adsk_Utility_Mix8Shader {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Mix8Shader_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Every property here returns Class_ID, so adsk_Utility_MultiplyDivide and its neighbours can
    /// be held interchangeably in one variable of that type.
    /// </summary>
    static public Class_ID adsk_Utility_MultiplyDivide {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_MultiplyDivide_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID adsk_Utility_NodeVisibility {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_NodeVisibility_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Reading adsk_Utility_Noise and adsk_Utility_Noise_Tweakable calls two distinct native entry
    /// points; the similar names share no code or state in these getters.
    /// </summary>
    static public Class_ID adsk_Utility_Noise {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Noise_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID adsk_Utility_Noise_Tweakable {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Noise_Tweakable_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Storing the result in a static readonly field elsewhere would freeze the first value,
    /// including a null one, for the rest of the process; reading the property keeps asking native
    /// code.
    /// </summary>
    static public Class_ID adsk_Utility_Output {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Output_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// When the native side yields zero, the caller sees null with no hint of why; this getter
    /// gives no error code or message.
    /// </summary>
    static public Class_ID adsk_Utility_PatternGenerator {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_PatternGenerator_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// In a switch or dictionary keyed by these ids, use the value of one read per key; rereading
    /// for lookup produces a different object.
    /// </summary>
    static public Class_ID adsk_Utility_ScalarShaderSwitcher {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_ScalarShaderSwitcher_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Property names keep the native spelling and case, such as adsk_Utility_ScalarState beside
    /// adsk_Utility_scale_zero_up; C# matches them case-sensitively.
    /// </summary>
    static public Class_ID adsk_Utility_ScalarState {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_ScalarState_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID adsk_Utility_scale_zero_up {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_scale_zero_up_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// The test is inequality with zero only; small, odd or unaligned pointer values all pass and
    /// are wrapped.
    /// </summary>
    static public Class_ID adsk_Utility_Shader_PassThrough {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Shader_PassThrough_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Callers comparing ids from adsk_Utility_SimpleFloatMixer and adsk_Utility_SimpleMixer should
    /// compare through Class_ID's own members, since the wrappers from two reads are always
    /// different objects.
    /// </summary>
    static public Class_ID adsk_Utility_SimpleFloatMixer {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_SimpleFloatMixer_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID adsk_Utility_SimpleMixer {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_SimpleMixer_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Every read allocates one managed object on success and none on the null path, so frequent
    /// reads add garbage-collector work in proportion to their count.
    /// </summary>
    static public Class_ID adsk_Utility_State {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_State_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// The false flag is the same literal in every getter here, so a change to how wrappers are
    /// constructed has to be repeated in each property to stay consistent.
    /// </summary>
    static public Class_ID adsk_Utility_Switch8Color {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_Switch8Color_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Used in a query such as ids.Where(x =&gt; x == ClassIds.adsk_Utility_VectorCoords), the
    /// property is read once per element, each a separate native call.
    /// </summary>
    static public Class_ID adsk_Utility_VectorCoords {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_VectorCoords_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Any rewrite of this getter must still test for zero before construction, or callers that
    /// check for null would receive a wrapper around zero instead.
    /// </summary>
    static public Class_ID adsk_Utility_VectorState {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_VectorState_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID adsk_Utility_XYZGenerator {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_adsk_Utility_XYZGenerator_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// ADT_Category begins a run of ids named with ADT and Adt; each still maps to its own
    /// ClassIds_&lt;name&gt;_get entry with exactly the property's spelling.
    /// </summary>
    static public Class_ID ADT_Category {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ADT_Category_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// ADT_Object_Manager returns null in the same way as every other getter, so callers can take
    /// that null as the sign that the native side produced no id.
    /// </summary>
    static public Class_ID ADT_Object_Manager {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ADT_Object_Manager_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// ADT_Object_Manager and ADT_Object_Manager_Wrapper are separate getters with separate native
    /// calls; reading one never fetches the other.
    /// </summary>
    static public Class_ID ADT_Object_Manager_Wrapper {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ADT_Object_Manager_Wrapper_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID ADT_Style {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ADT_Style_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID ADT_StyleComposite {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ADT_StyleComposite_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// ADT_SyleLeaf keeps this exact spelling in both the property and the native entry point, so
    /// renaming only one side breaks the build or breaks callers.
    /// </summary>
    static public Class_ID ADT_SyleLeaf {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ADT_SyleLeaf_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AdtObjTranslator {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AdtObjTranslator_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Adv__Ray_Traced maps to ClassIds_Adv__Ray_Traced_get with the double underscore intact;
    /// property and entry names must match character for character.
    /// </summary>
    static public Class_ID Adv__Ray_Traced {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Adv__Ray_Traced_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Advanced_Lighting_Override {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Advanced_Lighting_Override_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Affect_Region {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Affect_Region_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Like every getter here, Age_Test returns either null or a new wrapper, never a shared
    /// instance, so changes to it affect only the caller.
    /// </summary>
    static public Class_ID Age_Test {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Age_Test_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Lowercase names such as alpha and angle are ordinary public properties and follow the same
    /// null-or-new-wrapper rule as the rest.
    /// </summary>
    static public Class_ID alpha {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_alpha_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AlphaMap {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AlphaMap_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AlwaysEqualFilter {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AlwaysEqualFilter_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Ambient_Occlusion is read independently of the two Ambient_Reflective_Occlusion getters
    /// below; its result says nothing about theirs.
    /// </summary>
    static public Class_ID Ambient_Occlusion {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ambient_Occlusion_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// The two Ambient_Reflective_Occlusion getters differ only in suffix; mixing them up compiles
    /// and silently returns the other id, so copy names with care.
    /// </summary>
    static public Class_ID Ambient_Reflective_Occlusion__3dsmax {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ambient_Reflective_Occlusion__3dsmax_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Ambient_Reflective_Occlusion__base {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Ambient_Reflective_Occlusion__base_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AmountChange {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AmountChange_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Anchor builds its return value only after the zero test, so the Class_ID constructor is
    /// never called with IntPtr.Zero from here.
    /// </summary>
    static public Class_ID Anchor {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Anchor_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID angle {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_angle_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Animation_Store {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Animation_Store_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AnimTrack {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AnimTrack_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Anisotropic {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Anisotropic_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// When a caller needs several of these ids at once, each read is independent; there is no
    /// batch call, so N properties cost N native calls.
    /// </summary>
    static public Class_ID APF_Import {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_APF_Import_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// The getter block is the whole property and has no backing field, so what
    /// Apollo_Param_Container returns can change only through the native entry point.
    /// </summary>
    static public Class_ID Apollo_Param_Container {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Apollo_Param_Container_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// ArbBone and Arc, like every getter, take no arguments and depend on nothing else in
    /// ClassIds, so they may be read in any order.
    /// </summary>
    static public Class_ID ArbBone {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ArbBone_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Arc {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Arc_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Arch___Design__mi carries three and then two underscores; the matching entry point repeats
    /// them exactly, and any change must keep both in step.
    /// </summary>
    static public Class_ID Arch___Design__mi {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Arch___Design__mi_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Arch__DOF___Bokeh {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Arch__DOF___Bokeh_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Arch__Environment_Blur {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Arch__Environment_Blur_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Null-coalescing gives a fallback in one read: ClassIds.Arch__Exposure___Photographic ??
    /// fallback calls the native getter once and substitutes fallback when it returns zero.
    /// </summary>
    static public Class_ID Arch__Exposure___Photographic {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Arch__Exposure___Photographic_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Architectural {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Architectural_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// For Architectural__Environment_Portal, a caller that stores the result and a caller that
    /// reads afresh each time hold different objects for the same id.
    /// </summary>
    static public Class_ID Architectural__Environment_Portal {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Architectural__Environment_Portal_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Because the property returns null rather than a default id, code that dereferences
    /// Architectural__Photometric_Light without a check fails at the use site, not here.
    /// </summary>
    static public Class_ID Architectural__Photometric_Light {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Architectural__Photometric_Light_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Architectural__Round_Corners_Bump {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Architectural__Round_Corners_Bump_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Architectural__Self_Illuminator {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Architectural__Self_Illuminator_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Area {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Area_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Area_Shadows {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Area_Shadows_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AsciiExp {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AsciiExp_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Assign_Vertex_Colors is static, so it cannot be overridden; hiding it with new in a subclass
    /// would not change what ClassIds.Assign_Vertex_Colors returns.
    /// </summary>
    static public Class_ID Assign_Vertex_Colors {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Assign_Vertex_Colors_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Tracing a null from Atmosphere means looking at ClassIds_Atmosphere_get, since this getter
    /// turns a zero pointer into null without logging it.
    /// </summary>
    static public Class_ID Atmosphere {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Atmosphere_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID ATSMax {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ATSMax_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Attachment {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Attachment_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// The Audio getters from AudioClip to AudioScale are six separate properties; fetching all of
    /// them means six native round trips and six wrappers.
    /// </summary>
    static public Class_ID AudioClip {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AudioClip_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AudioFloat {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AudioFloat_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AudioPoint3 {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AudioPoint3_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AudioPosition {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AudioPosition_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AudioRotation {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AudioRotation_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AudioScale {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AudioScale_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Auto_Secondary_Element {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Auto_Secondary_Element_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Reading AutoCADImport inside a property of another class re-runs the native call each time
    /// that outer property is read, since nothing here memoizes.
    /// </summary>
    static public Class_ID AutoCADImport {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AutoCADImport_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID AutoCam {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AutoCam_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Autodesk_Alias_Wire_Export {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Autodesk_Alias_Wire_Export_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Autodesk_Map and Autodesk_Material are neighbours by name only; picking the wrong one
    /// compiles and yields a different id without any error.
    /// </summary>
    static public Class_ID Autodesk_Map {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Autodesk_Map_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Autodesk_Material {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Autodesk_Material_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Automatic_Exposure_Control {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Automatic_Exposure_Control_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// A short name like AVI follows the same contract; this getter gives no property special
    /// treatment by name.
    /// </summary>
    static public Class_ID AVI {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_AVI_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Avoid_Behavior {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Avoid_Behavior_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Awning {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Awning_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Axis_Helper {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Axis_Helper_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Background and BackgroundRenderElement are distinct entries; a lookup built by name prefix
    /// would merge them, so match whole names.
    /// </summary>
    static public Class_ID Background {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Background_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID BackgroundRenderElement {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_BackgroundRenderElement_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Barycentric_Morph_Controller {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Barycentric_Morph_Controller_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Base_LayerBase_Layer {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Base_LayerBase_Layer_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Comparing the result with null is the only check a caller needs before use, since a non-null
    /// value always came from a non-zero pointer.
    /// </summary>
    static public Class_ID Batch_ProOptimizer {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Batch_ProOptimizer_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Batch_Render_Manager {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Batch_Render_Manager_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Beam__lume {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Beam__lume_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Beauty {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Beauty_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Bend {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Bend_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Bevel {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Bevel_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Bevel_Profile {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Bevel_Profile_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// The bezier_ getters from bezier_color to bezier_scale are eight separate properties; each
    /// returns null or a fresh wrapper independently of the others.
    /// </summary>
    static public Class_ID bezier_color {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_bezier_color_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID bezier_float {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_bezier_float_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID bezier_point3 {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_bezier_point3_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// bezier_point4 sits beside bezier_point3; the digit is part of both the property and the
    /// entry point name, and the two are unrelated in this code.
    /// </summary>
    static public Class_ID bezier_point4 {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_bezier_point4_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID bezier_position {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_bezier_position_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID bezier_rgba {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_bezier_rgba_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID bezier_rotation {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_bezier_rotation_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID bezier_scale {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_bezier_scale_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// BiFold's getter body matches every other here apart from the name, so a bulk change can be
    /// made by text substitution over the ClassIds_&lt;name&gt;_get pattern, checking that each
    /// name survives intact.
    /// </summary>
    static public Class_ID BiFold {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_BiFold_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Billboard {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Billboard_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Biped_Object, Biped_SubAnim, bipedSystem and BipDriven_Control differ in case and spelling;
    /// the compiler treats each as a separate, case-sensitive name.
    /// </summary>
    static public Class_ID Biped_Object {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Biped_Object_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID Biped_SubAnim {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Biped_SubAnim_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// bipedSystem starts with a lower-case letter, so ClassIds.BipedSystem does not compile; the
    /// name must be written exactly.
    /// </summary>
    static public Class_ID bipedSystem {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_bipedSystem_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    static public Class_ID BipDriven_Control {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_BipDriven_Control_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Birth, Birth_File and Birth_Group each call their own entry point; reading Birth never
    /// triggers the other two.
    /// </summary>
    static public Class_ID Birth {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Birth_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Birth_File returns null under the same rule as the rest; code that loops over these ids must
    /// skip nulls rather than assume every read succeeds.
    /// </summary>
    static public Class_ID Birth_File {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Birth_File_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
    /// <summary>
    /// Birth_Group ends the list; a getter appended after it needs no other change in this class,
    /// since nothing here enumerates the properties.
    /// </summary>
    static public Class_ID Birth_Group {
      get {
        IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Birth_Group_get();
        if (cPtr != System.IntPtr.Zero)
          return new Class_ID(cPtr, false);
        else
          return null;
      }
    }
  }
}
