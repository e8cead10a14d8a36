/*
 * Exposes a run of native class identifiers as static read-only properties of ClassIds, mostly
 * with names beginning with L or M, plus a few driver and container entries. Every getter follows
 * the same path. It calls its own MaxPlusPINVOKE accessor to get a native address, turns a zero
 * address into null, and otherwise wraps the address in a new Class_ID built with false as its
 * second argument. No getter shares state with another or caches its result, so each read repeats
 * the native call and returns a fresh wrapper. The properties do not depend on one another and can
 * be read in any order.
 */
namespace Autodesk.Max.MaxPlus {
  
  
  using Autodesk.Max;
  
  /// <summary>
  /// ClassIds needs to be initialized before being used. The ClassIds fields are only
  /// valid until the next initialization. The protected fields have been made public
  /// for the purpose of scripting. New ClassIds are not available until the next call
  /// to MaxPlus.Init().
  /// </summary>
  public partial class ClassIds : System.IDisposable {
    
    /// <summary>
    /// Class for linkconstraints with the new link manager in 4.0.
    ///
    /// </summary>
    public static Class_ID Linked_XForm {
      // The getter is static and reads no field of a ClassIds instance, so it behaves the same
      // whether or not any ClassIds object exists or has been disposed.
      get {
        // The native accessor hands back a raw address. The C# property name and the accessor name
        // are paired by hand, so renaming the property does not rename the call, and changing the
        // accessor name needs a native export with the new name.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Linked_XForm_get();
        // A zero address becomes null instead of a wrapper around nothing. Any other address, say
        // 0x1000, is passed to Class_ID with false as the second argument, the same flag every
        // getter in this class passes, so a change here should be matched across all of them.
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        // ret goes back unchanged, so the null case reaches the caller directly. Callers must test
        // for null before use, because a zero address yields null rather than an exception.
        return ret;
      } 
    }
    
    /// <summary>
    /// for Link Manager 4.0
    ///
    /// </summary>
    public static Class_ID LinkLeaf {
      get {
        // This is the same three steps as Linked_XForm, aimed at the LinkLeaf accessor. A new
        // Class_ID object is created on every read, so two reads give two distinct objects even
        // when the native address is the same.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LinkLeaf_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// For linkleaf shape replacement
    ///
    /// </summary>
    public static Class_ID LinkLeafshape {
      get {
        // When the native side reports zero this is null, so chaining a member call onto
        // LinkLeafshape without a check throws NullReferenceException in that case.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LinkLeafshape_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// For Link Manager pivot point helper
    ///
    /// </summary>
    public static Class_ID LinkOriginPtHelper {
      get {
        // Each read crosses into native code. A caller that needs this identifier repeatedly can
        // read it once into a local instead of calling the getter in a loop.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LinkOriginPtHelper_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// for Link Constraint Timing control.
    ///
    /// </summary>
    public static Class_ID LinkTimeControl {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LinkTimeControl_get();
        // The null test compares against IntPtr.Zero only; any nonzero value, valid or not, is
        // wrapped without further checking.
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Local_Euler_XYZ has no summary of its own. Its getter is the same zero-to-null wrap, here
    /// over ClassIds_Local_Euler_XYZ_get.
    /// </summary>
    public static Class_ID Local_Euler_XYZ {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Local_Euler_XYZ_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Lock_Bond has a getter and no setter, so scripts can read this identifier through the class
    /// but can never assign it.
    /// </summary>
    public static Class_ID Lock_Bond {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lock_Bond_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Locked Texmap for Persistant atoms
    /// </summary>
    public static Class_ID LockedMapWrapper {
      get {
        // LockedMapWrapper and the other Locked*Wrapper getters that follow each call a separate
        // accessor. None derives its value from another, so they can be read independently and in
        // any order.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LockedMapWrapper_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Locked material
    /// </summary>
    public static Class_ID LockedMaterialWrapper {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LockedMaterialWrapper_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Locked modifier
    ///
    /// </summary>
    public static Class_ID LockedModifierWrapper {
      get {
        // The Class_ID returned here is built the same way as in every other getter, so callers
        // can treat the Locked*Wrapper results alike when testing for null.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LockedModifierWrapper_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Locked object
    ///
    /// </summary>
    public static Class_ID LockedObjectWrapper {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LockedObjectWrapper_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// LockedObjectWrapper_Obsolete has its own accessor, separate from LockedObjectWrapper's.
    /// Reading one never touches the other, and each can come back null on its own.
    /// </summary>
    public static Class_ID LockedObjectWrapper_Obsolete {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LockedObjectWrapper_Obsolete_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// LOD and LOD_Controller are two unrelated reads. Each goes to its own accessor, and neither
    /// getter consults the other's result.
    /// </summary>
    public static Class_ID LOD {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LOD_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LOD_Controller {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LOD_Controller_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Loft and LoftObject differ only by suffix. Each one calls a different native accessor, so
    /// mixing up the two names picks a different identifier without any compile-time warning.
    /// </summary>
    public static Class_ID Loft {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Loft_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LoftObject {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LoftObject_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2012.0
    /// </summary>
    public static Class_ID Logarithmic_Camera_Exposure__3dsmax {
      // The property name carries the double underscore as it stands. Scripts must spell it
      // exactly, since C# property names are case- and character-sensitive.
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Logarithmic_Camera_Exposure__3dsmax_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Logarithmic_Exposure_Control {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Logarithmic_Exposure_Control_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// lookat starts with a lowercase letter and is a different property from LookAt_Constraint
    /// below. C# case sensitivity lets both coexist, and each calls its own accessor.
    /// </summary>
    public static Class_ID lookat {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_lookat_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2010.0
    /// </summary>
    public static Class_ID LookAt_Constraint {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LookAt_Constraint_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// The five Lookup_*__base properties each make their own native call. Reading all five costs
    /// five calls into native code, because nothing here is shared or cached.
    /// </summary>
    public static Class_ID Lookup_Background__base {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lookup_Background__base_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Lookup_Cube1__base {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lookup_Cube1__base_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Lookup_Cube6__base {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lookup_Cube6__base_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Lookup_Cylindrical__base {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lookup_Cylindrical__base_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Lookup_Spherical__base {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lookup_Spherical__base_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// The Lume_* getters produce a new wrapper on every access. Holding one of these objects does
    /// not keep later reads from creating more.
    /// </summary>
    public static Class_ID Lume_Glow_Material__Lambertian {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lume_Glow_Material__Lambertian_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Lume_Metal_Material__Phong {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lume_Metal_Material__Phong_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Lume_Translucent_Material__Lambertian {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lume_Translucent_Material__Lambertian_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Luminaire {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Luminaire_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Luminance_HDR_Data, Luminance_Render_Element and Lumination_Render_Element have similar
    /// names but call three distinct accessors, so the exact spelling decides which identifier
    /// comes back.
    /// </summary>
    public static Class_ID Luminance_HDR_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Luminance_HDR_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2012.0
    /// </summary>
    public static Class_ID Luminance_Render_Element {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Luminance_Render_Element_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Lumination_Render_Element uses its own accessor. Its result is independent of
    /// Luminance_Render_Element above, even if both return non-null.
    /// </summary>
    public static Class_ID Lumination_Render_Element {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Lumination_Render_Element_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// The LZFlare_* properties from here on share only the shape of their getter, not any data.
    /// Any one of them can be null while another is not.
    /// </summary>
    public static Class_ID LZFlare_AutoSec_Base {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_AutoSec_Base_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_AutoSec_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_AutoSec_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_Aux_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_Aux_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// This is the same pattern again: a native address from the accessor, null for zero, otherwise
    /// a fresh Class_ID with the false flag.
    /// </summary>
    public static Class_ID LZFlare_Glow_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_Glow_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_Inferno_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_Inferno_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_ManSec_Base {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_ManSec_Base_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_ManSec_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_ManSec_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// The value is not stored between reads. Reading LZFlare_Prefs_Data twice makes two native
    /// calls and two Class_ID objects.
    /// </summary>
    public static Class_ID LZFlare_Prefs_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_Prefs_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_Rays_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_Rays_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_Rend_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_Rend_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_Ring_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_Ring_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_Star_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_Star_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZFlare_Streak_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFlare_Streak_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// LZFocus_Data breaks the LZFlare_ prefix but follows the identical getter. The prefix has no
    /// effect on how the value is obtained.
    /// </summary>
    public static Class_ID LZFocus_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZFocus_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// The LZGlow_* and LZHilight_* getters each map a zero address to null. Code that iterates
    /// over them should skip null results instead of assuming every entry is present.
    /// </summary>
    public static Class_ID LZGlow_Aux_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZGlow_Aux_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZGlow_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZGlow_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZGlow_Rend_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZGlow_Rend_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZHilight_Aux_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZHilight_Aux_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZHilight_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZHilight_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID LZHilight_Rend_Data {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_LZHilight_Rend_Data_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// MACUtilities is read through ClassIds_MACUtilities_get alone. The property name is used as
    /// it stands, and nothing is derived from it.
    /// </summary>
    public static Class_ID MACUtilities {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MACUtilities_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Manual_Secondary_Element {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Manual_Secondary_Element_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// If the native accessor returns zero, the result is null. A caller comparing it against
    /// another Class_ID must handle null first.
    /// </summary>
    public static Class_ID Map_to_Material_Conversion {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Map_to_Material_Conversion_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// mapping, with a lowercase first letter, is separate from Mapping_Object below. Each property
    /// calls its own accessor, so the two are never aliases of one another here.
    /// </summary>
    public static Class_ID mapping {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_mapping_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2012.0
    /// </summary>
    public static Class_ID Mapping_Object {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Mapping_Object_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// MapScaler, MapScalerOSM and MapScalerSpaceWarp are three separate static reads. None falls
    /// back to another when its own accessor yields zero; that property simply returns null.
    /// </summary>
    public static Class_ID MapScaler {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MapScaler_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID MapScalerOSM {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MapScalerOSM_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2012.0
    /// </summary>
    public static Class_ID MapScalerSpaceWarp {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MapScalerSpaceWarp_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2014.1
    /// </summary>
    public static Class_ID Marble {
      // Marble and Marble__3dsmax each call their own accessor. A null from one says nothing about
      // whether the other is null.
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Marble_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2012.0
    /// </summary>
    public static Class_ID Marble__3dsmax {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Marble__3dsmax_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2014.1
    /// </summary>
    public static Class_ID Mask {
      // Mask and Mask__3dsmax follow the same pairing as the Marble getters above. Each read is
      // independent, and each wraps its own address.
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Mask_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2012.0
    /// </summary>
    public static Class_ID Mask__3dsmax {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Mask__3dsmax_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// The MassFX_Loader_Linkage getter and the MassFX_RBody getter below are unrelated calls.
    /// Reading one does not prepare or affect the other.
    /// </summary>
    public static Class_ID MassFX_Loader_Linkage {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MassFX_Loader_Linkage_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// MassFX constants and classes
    /// </summary>
    public static Class_ID MassFX_RBody {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MassFX_RBody_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// "Driver Block Control (plugin not found)"
    /// </summary>
    public static Class_ID Driver_Block_Control_plugin_not_found {
      // The property name comes from the quoted text in its summary, with spaces and parentheses
      // turned into underscores. Behavior is the same zero-to-null wrap as every other getter.
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Driver_Block_Control_plugin_not_found_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// "Driver Motion Clip"
    /// </summary>
    public static Class_ID Driver_Motion_Clip {
      get {
        // Driver_Motion_Clip reads its own accessor. A new Class_ID is built only when that
        // accessor returns a nonzero address.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Driver_Motion_Clip_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// "Point Controller Container".
    /// </summary>
    public static Class_ID Point_Controller_Container {
      get {
        // Point_Controller_Container sits among the driver entries rather than in name order.
        // Placement in the class has no effect, since each property is reached by its name.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Point_Controller_Container_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// DriverBlock
    /// </summary>
    public static Class_ID DriverBlock {
      get {
        // DriverBlock has its own accessor, separate from Driver_Block_Control_plugin_not_found
        // above, so the two can return different identifiers or differ in being null.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_DriverBlock_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// The Material_* getters that follow each make one native call per read and keep nothing
    /// afterward.
    /// </summary>
    public static Class_ID Material_Dynamic {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Material_Dynamic_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Material_EditorReferenceMaker {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Material_EditorReferenceMaker_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Material_Frequency {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Material_Frequency_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Material_ID is a property of type Class_ID, not a number. Like the rest, it comes back null
    /// when its accessor reports zero.
    /// </summary>
    public static Class_ID Material_ID {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Material_ID_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Material_Static {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Material_Static_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Material_to_Shader {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Material_to_Shader_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Material_XML_Exporter {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Material_XML_Exporter_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID MaterialByElement {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MaterialByElement_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// materialhelper and Materialmodifier differ in case and suffix. They call two different
    /// accessors, and scripts must use the exact spelling.
    /// </summary>
    public static Class_ID materialhelper {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_materialhelper_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Materialmodifier {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Materialmodifier_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Math_Color_Add, Math_Color_Mix and Math_Color_Multiply each call their own accessor. A
    /// script that picks one by string name must match the property name character for character.
    /// </summary>
    public static Class_ID Math_Color_Add {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Math_Color_Add_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2011.1
    /// </summary>
    public static Class_ID Math_Color_Mix {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Math_Color_Mix_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID Math_Color_Multiply {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Math_Color_Multiply_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Matrix3_Mixer_Controller uses the same wrap as every getter here. A zero address yields
    /// null, and any other address yields a fresh Class_ID.
    /// </summary>
    public static Class_ID Matrix3_Mixer_Controller {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Matrix3_Mixer_Controller_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// The __mi suffix is part of the property name as written. Its getter calls
    /// ClassIds_Matte_Shadow_Reflection__mi_get and nothing else.
    /// </summary>
    public static Class_ID Matte_Shadow_Reflection__mi {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Matte_Shadow_Reflection__mi_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2010.0
    /// </summary>
    public static Class_ID MatteRenderElement {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MatteRenderElement_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// MatteShadow and MatteRenderElement are separate reads. Each builds its own wrapper, and
    /// neither reuses the other's object.
    /// </summary>
    public static Class_ID MatteShadow {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_MatteShadow_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// The max_ properties from here to the end keep the lowercase prefix in their names and follow
    /// the same getter. The prefix changes nothing about how the value is fetched.
    /// </summary>
    public static Class_ID max_AlphaBakeElement {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_AlphaBakeElement_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2011.1
    /// </summary>
    public static Class_ID max_ArchitecturalMaterial {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_ArchitecturalMaterial_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Each max_base_* getter runs the same zero check. With the fifteen such properties in this
    /// class, reading them all makes fifteen native calls and can create up to fifteen objects.
    /// </summary>
    public static Class_ID max_base_AnisotropicIllumination {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_AnisotropicIllumination_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2015.0, QA v. 27500095
    /// </summary>
    public static Class_ID max_base_BlinnIllumination {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_BlinnIllumination_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2015.0, QA v. 27500095
    /// </summary>
    public static Class_ID max_base_ConstantIllumination {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_ConstantIllumination_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2015.0, QA v. 27500095
    /// </summary>
    public static Class_ID max_base_Curve {
      get {
        // max_base_Curve and max_base_CurveControl call different accessors. A null from one does
        // not imply a null from the other.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_Curve_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID max_base_CurveControl {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_CurveControl_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2014.1
    /// </summary>
    public static Class_ID max_base_GBuffer {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_GBuffer_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2014.1
    /// </summary>
    public static Class_ID max_base_GBuffer_lens {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_GBuffer_lens_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2014.1
    /// </summary>
    public static Class_ID max_base_ImageCollector {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_ImageCollector_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2015.0, QA v. 27500095
    /// </summary>
    public static Class_ID max_base_MeditBackground {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_MeditBackground_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2015.0, QA v. 27500095
    /// </summary>
    public static Class_ID max_base_MetalIllumination {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_MetalIllumination_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2016.0, QA v. 28900052
    /// </summary>
    public static Class_ID max_base_MultiLayerIllumination {
      // Like every getter here, this one returns ret without validating it beyond the zero check.
      // Any further checks are up to the caller.
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_MultiLayerIllumination_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2016.0, QA v. 28900052
    /// </summary>
    public static Class_ID max_base_OrenNayarBlinnIllumination {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_OrenNayarBlinnIllumination_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2016.0
    /// </summary>
    public static Class_ID max_base_Output {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_Output_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2015.0, QA v. 27500095
    /// </summary>
    public static Class_ID max_base_PhongIllumination {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_PhongIllumination_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2015.0, QA v. 27500095
    /// </summary>
    public static Class_ID max_base_StraussIllumination {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_StraussIllumination_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2015.0, QA v. 27500095
    /// </summary>
    public static Class_ID max_base_TranslucentIllumination {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_TranslucentIllumination_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2014.1
    /// </summary>
    public static Class_ID max_base_VideoColorCorrect {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_VideoColorCorrect_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2014.1
    /// </summary>
    public static Class_ID max_base_VideoSuperBlack {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_VideoSuperBlack_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2015.0, QA v. 27500095
    /// </summary>
    public static Class_ID max_base_WardIllumination {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_base_WardIllumination_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2011.1
    /// </summary>
    public static Class_ID Max_Bitmap__3dsmax {
      get {
        // Max_Bitmap__3dsmax starts with an uppercase M, unlike the neighboring max_ names. C#
        // treats it as a distinct identifier, and its getter calls its own accessor.
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Max_Bitmap__3dsmax_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID max_BlendBakeElement {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_BlendBakeElement_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// max_BlendMaterial and max_BlendMaterial_Contour each make their own native call. The Contour
    /// variant does not read or extend the base value.
    /// </summary>
    public static Class_ID max_BlendMaterial {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_BlendMaterial_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// Max SDK v. 2012.0
    /// </summary>
    public static Class_ID max_BlendMaterial_Contour {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_BlendMaterial_Contour_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID max_CameraMap {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_CameraMap_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID max_CompleteBakeElement {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_CompleteBakeElement_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// max_CompositeMaterial and max_CompositeMaterial_Contour follow the same pairing as the blend
    /// pair above, with two accessors and two independent results.
    /// </summary>
    public static Class_ID max_CompositeMaterial {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_CompositeMaterial_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID max_CompositeMaterial_Contour {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_CompositeMaterial_Contour_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    public static Class_ID max_default_mtl_phen {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_default_mtl_phen_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// max_DefaultLight returns a new Class_ID on every access. Callers that keep the object across
    /// calls hold their own wrapper, not a shared one.
    /// </summary>
    public static Class_ID max_DefaultLight {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_DefaultLight_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
    
    /// <summary>
    /// max_DefaultMaterial is the last getter here and matches the rest: a static read with null
    /// for a zero address and a fresh wrapper with the false flag otherwise.
    /// </summary>
    public static Class_ID max_DefaultMaterial {
      get {
        global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_max_DefaultMaterial_get();
        Class_ID ret = (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
        return ret;
      } 
    }
  }
}
