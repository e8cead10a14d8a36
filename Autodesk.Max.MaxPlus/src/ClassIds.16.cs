/*
 * Exposes a run of static, read-only Class_ID properties, each of which asks the native MaxPlus
 * layer through MaxPlusPINVOKE for a pointer to a class ID and wraps it. Every getter takes the
 * same steps: fetch the pointer, return null when it is zero, and otherwise build a new Class_ID
 * over it with the ownership flag set to false, so the wrapper never deletes the native object. No
 * managed state is kept between reads. Each read makes a fresh native call and a fresh wrapper,
 * and no getter depends on another having been read first.
 */
namespace Autodesk.Max.MaxPlus {

public partial class ClassIds : global::System.IDisposable {

  /// <summary>
  /// Reading ClassIds.UVW_Xform twice runs ClassIds_UVW_Xform_get twice and yields two separate
  /// Class_ID objects, so ReferenceEquals on the two results is false even when the pointers match.
  /// Compare GetPartA and GetPartB values when two results must be checked for sameness.
  /// </summary>
  public static Class_ID UVW_Xform {
    get {
      // The native accessor is called here on every read, and nothing is cached in a static field.
      // The P/Invoke crossing is paid per access, so a loop that needs the value many times should
      // hold it in a local.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_UVW_Xform_get();
      // A zero pointer maps to null rather than to a wrapper over address zero, because Class_ID's
      // methods pass the stored handle straight to native code. Callers must handle null before
      // calling GetPartA or GetPartB on the result.
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Uvwmap {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Uvwmap_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Property names keep the casing and underscores of the native accessor they call, as
  /// uvwMappingHeightManip does with ClassIds_uvwMappingHeightManip_get. Any lookup by name,
  /// reflection included, must match that exact spelling.
  /// </summary>
  public static Class_ID uvwMappingHeightManip {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_uvwMappingHeightManip_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID uvwMappingLengthManip {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_uvwMappingLengthManip_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID uvwMappingPositionManip {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_uvwMappingPositionManip_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID uvwMappingWidthManip {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_uvwMappingWidthManip_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Vector, Vector_Displacement, Vector_Field, Vector_Field_Modifier and Vector_Map are five
  /// separate getters with five separate native calls. The shared prefix implies no relationship in
  /// this code.
  /// </summary>
  public static Class_ID Vector {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vector_get();
      // The raw pointer is handed to the Class_ID constructor, which stores it in its own
      // HandleRef and passes the result of Class_ID_SWIGUpcast on it to the Wrapper base. The base
      // and derived sides therefore each hold their own form of the same pointer.
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vector_Displacement {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vector_Displacement_get();
      // The false ownership argument leaves the native object's lifetime with the native side.
      // Class_ID.Dispose only calls delete_Class_ID when the owner flag is set, so disposing or
      // finalizing this wrapper just clears its handle.
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vector_Field {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vector_Field_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vector_Field_Modifier {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vector_Field_Modifier_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vector_Map {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vector_Map_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID velocity {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_velocity_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  /// <summary>
  /// Vertex_Color, Vertex_Color__3dsmax and Vertex_Colors differ only in suffix, yet they call
  /// three different accessors. Swapping one for another changes which pointer is wrapped without
  /// any compile or runtime error.
  /// </summary>
  public static Class_ID Vertex_Color {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vertex_Color_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vertex_Color__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vertex_Color__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vertex_Colors {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vertex_Colors_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vertex_Paint_Startup_GUP {
    get {
      // The result here, as from every getter in this class, is unowned. To get a Class_ID whose
      // wrapper is marked as owner, pass the result to the Class_ID(Class_ID) constructor, which
      // builds its wrapper with the ownership flag set. If null is passed there, Class_ID.getCPtr
      // turns it into a zero handle.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vertex_Paint_Startup_GUP_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vertex_Weld {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vertex_Weld_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID VertexPaint {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_VertexPaint_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vertical_Horizontal_Turn {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vertical_Horizontal_Turn_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Video {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Video_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Viewport_Render {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Viewport_Render_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ViewportManager {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ViewportManager_get();
      // ViewportManager and ViewportManagerCustAttrib are independent getters. Reading one neither
      // reads nor affects the other.
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID ViewportManagerCustAttrib {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_ViewportManagerCustAttrib_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Visual_MAXScript {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Visual_MAXScript_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vol__Select {
    get {
      // Double underscores, as in Vol__Select and Volume__base, are kept from the native accessor
      // names. The line compiles only if MaxPlusPINVOKE declares ClassIds_Vol__Select_get with
      // exactly that spelling.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vol__Select_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Volume__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Volume__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Volume_Fog {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Volume_Fog_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Volume_Fog__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Volume_Fog__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Volume_Light {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Volume_Light_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Volume_Light__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Volume_Light__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Vortex {
    get {
      // Wrapping the result in a using statement deletes nothing. On an unowned wrapper, Dispose
      // only zeroes the handle and calls the base Dispose. After that, methods on that instance
      // would pass a zero handle to native code, but reading the property again gives a fresh
      // wrapper.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Vortex_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID VortexMod {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_VortexMod_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID VRBL_Export {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_VRBL_Export_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID VrmlImp {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_VrmlImp_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID VUE_File_Renderer {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_VUE_File_Renderer_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID VzMaterialTable {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_VzMaterialTable_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID VzObjectTable {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_VzObjectTable_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID VzObjectTableRecord {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_VzObjectTableRecord_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID WalkThroughGUP {
    get {
      // A null result here, as in every other getter, depends only on what the native accessor
      // returns. No other managed condition in this class produces null.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_WalkThroughGUP_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wall {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wall_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wall_Repel_Behavior {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wall_Repel_Behavior_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wall_Seek_Behavior {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wall_Seek_Behavior_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID WalledRectangle {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_WalledRectangle_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wander_Behavior {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wander_Behavior_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Water {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Water_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Water__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Water__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Water_Surface__lume {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Water_Surface__lume_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Water_Surface_Shadow__lume {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Water_Surface_Shadow__lume_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wave {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wave_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wavebinding {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wavebinding_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Waveform_Float {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Waveform_Float_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID WaveMaster {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_WaveMaster_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID WaveObject {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_WaveObject_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Welder {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Welder_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wet_Dry_Mixer__lume {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wet_Dry_Mixer__lume_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID WideFlange {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_WideFlange_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Width_From_Color__contour {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Width_From_Color__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Width_From_Light__contour {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Width_From_Light__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Width_From_Light_Dir__contour {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Width_From_Light_Dir__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wind {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wind_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Windbinding {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Windbinding_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wipe {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wipe_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wire_Import {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wire_Import_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wood {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wood_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Wood__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Wood__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID WrapAround__lume {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_WrapAround__lume_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID XForm {
    get {
      // XForm and UVW_Xform are different properties. C# member names are case-sensitive, so a
      // near-match such as Xform would not bind to this one.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_XForm_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID XMLImp2 {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_XMLImp2_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID XRef_Controller {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_XRef_Controller_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID XRef_Material {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_XRef_Material_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID XRefAtmosWrapper {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_XRefAtmosWrapper_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID XRefObject {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_XRefObject_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID xView {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_xView_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID XYZ_Coordinate__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_XYZ_Coordinate__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID XYZ_Generator__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_XYZ_Generator__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID YUV {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_YUV_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

  public static Class_ID Z_Depth {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Z_Depth_get();
      // As with the other getters, a caller cannot tell from the managed side why null came back.
      // The only signal is the zero pointer from ClassIds_Z_Depth_get.
      return (cPtr == global::System.IntPtr.Zero) ? null : new Class_ID(cPtr, false);
    } 
  }

}

}
