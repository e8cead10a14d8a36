/*
 * Exposes a read-only set of static Class_ID values, each fetched on demand from a native accessor
 * in MaxPlusPINVOKE and wrapped in a managed Class_ID object. Every getter follows one path: it
 * calls its own ClassIds_<Name>_get entry point and receives a raw IntPtr. It returns null when
 * that pointer is IntPtr.Zero, and otherwise constructs a fresh Class_ID around it with false as
 * the second constructor argument. The getters keep no fields and cache nothing, so they share no
 * managed state and can be read in any order. Each read calls into the native layer again and,
 * when non-null, yields a new wrapper object.
 */
namespace Autodesk.Max.MaxPlus {
using System;

public partial class ClassIds : IDisposable {
  /// <summary>
  /// Reading this property takes two steps: fetch a raw pointer from the native accessor, then wrap
  /// it or return null. The same two steps drive each property below, with only the entry point
  /// changed.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FbxMaxWrapper {
    get {
      // cPtr lives only for this call and the getter stores nothing, so a second read of
      // FbxMaxWrapper calls ClassIds_FbxMaxWrapper_get again rather than reusing this pointer.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FbxMaxWrapper_get();
      // The zero test runs before the constructor, so no wrapper is ever built around IntPtr.Zero.
      // A native result of 0 returns null, while any nonzero address is wrapped without further
      // checks.
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Because the non-null branch uses new, two reads of FFD_2x2x2 give two distinct objects.
  /// object.ReferenceEquals on them is false even when both wrap the same native address.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FFD_2x2x2 {
    get {
      // The global:: prefix resolves System from the root namespace, so a type or namespace called
      // System inside Autodesk.Max.MaxPlus cannot redirect IntPtr here.
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FFD_2x2x2_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Callers must test the result for null. Code such as FFD_3x3x3.ToString() throws
  /// NullReferenceException whenever the native accessor handed back a zero pointer.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FFD_3x3x3 {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FFD_3x3x3_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The property is static and has no setter. It is read as ClassIds.FFD_4x4x4 without creating a
  /// ClassIds instance, and assigning to it does not compile.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FFD_4x4x4 {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FFD_4x4x4_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// No try block surrounds the native call, so any exception raised while calling
  /// ClassIds_FFD_Binding_get reaches the caller unchanged and no wrapper is created.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FFD_Binding {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FFD_Binding_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Each property name matches its entry point exactly, as FFD_Select maps to
  /// ClassIds_FFD_Select_get. Renaming one side without the other breaks that pairing.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FFD_Select {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FFD_Select_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// In a loop, reading FFDBox once into a local saves one native call per iteration, since the
  /// getter does not cache its result.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FFDBox {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FFDBox_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// No getter reads another property or any field, so FFDCyl and its neighbours can be read in any
  /// order, and their placement in the class has no effect on results.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FFDCyl {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FFDCyl_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The false passed as the second constructor argument is the same for every property here. A new
  /// property should pass the same value so that it behaves like its neighbours.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID File_Link_Manager {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_File_Link_Manager_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// A null result from File_Output is the only signal that no value came back. The getter neither
  /// logs nor throws when the accessor returns IntPtr.Zero.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID File_Output {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_File_Output_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Underscores in names such as FileLink_LinkTable are part of both the C# identifier and the
  /// native entry point, so callers must spell them exactly as shown.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FileLink_LinkTable {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FileLink_LinkTable_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Using these objects as dictionary keys finds a stored entry only if Class_ID's Equals and
  /// GetHashCode compare contents, because each read returns a fresh wrapper.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FileLinkAsDwgImporter {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FileLinkAsDwgImporter_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Reading Fillet_Chamfer has no managed side effect beyond the possible allocation of one
  /// Class_ID. No field or static value changes.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Fillet_Chamfer {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Fillet_Chamfer_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Spline_Chamfer sits among the F names but follows the same pattern. Member order inside the
  /// class does not affect lookup or behaviour.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Spline_Chamfer {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Spline_Chamfer_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// A debugger watch on Film_Grain runs this getter. Each time the watch refreshes, it performs
  /// the native call and, for a nonzero pointer, allocates a new wrapper.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Film_Grain {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Film_Grain_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Like every getter here, this one takes no input, so the native accessor alone decides which
  /// pointer comes back.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Filter_kernel_plug_in_not_found {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Filter_kernel_plug_in_not_found_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Find_Target has no parameters and no overloads. The only way to obtain this value is through
  /// ClassIds_Find_Target_get, filtered by the zero test.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Find_Target {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Find_Target_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The conditional expression picks between exactly two outcomes, null or a new Class_ID. There
  /// is no third path, such as a default instance, when the pointer is zero.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Fire_Effect {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Fire_Effect_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The double underscore is part of this identifier and of ClassIds_Fire_Effect__3dsmax_get.
  /// Collapsing it to one underscore would name a different member on both sides.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Fire_Effect__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Fire_Effect__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The getter holds no lock. Concurrent readers each make their own native call and receive their
  /// own wrapper, and nothing managed is shared between them.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Fix_Ambient {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Fix_Ambient_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Fixed is a plain identifier here, not the lowercase keyword fixed, so it needs no @ prefix
  /// when used from C#.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Fixed {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Fixed_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// When adding a property, copy this shape: a static get-only property that calls its own
  /// ClassIds_&lt;Name&gt;_get accessor and keeps the IntPtr.Zero test before constructing.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Flat_Mirror {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Flat_Mirror_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// This getter and Flat_Mirror share a prefix but no code path. Each fetches its pointer
  /// independently, so their results can differ.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Flat_Mirror__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Flat_Mirror__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Storing Flex in a field of the caller freezes one wrapper. Later reads of Flex still return
  /// new objects, so they are not that same instance.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Flex {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Flex_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Reading Flight_Studio from another class's static initializer is allowed, since this getter
  /// depends on no static state in ClassIds that might not yet be set.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Flight_Studio {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Flight_Studio_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Despite the words in its name, this property returns a Class_ID wrapper like the rest, not a
  /// string.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Flight_Studio_Bitmap_Class_Name {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Flight_Studio_Bitmap_Class_Name_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Two reads in a row, as in if (Flipped_UVW_Faces != null) Use(Flipped_UVW_Faces), make two
  /// native calls and build two wrappers. Reading once into a local avoids both the repeat and any
  /// gap between the check and the use.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Flipped_UVW_Faces {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Flipped_UVW_Faces_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Float_Expression and the Float names that follow differ only in entry point. No helper method
  /// is used, so changing shared behaviour such as the null test means editing each getter
  /// separately.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Float_Expression {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Float_Expression_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Returning null rather than throwing lets callers use null-conditional access. For example,
  /// Float_Layer?.ToString() yields null when the accessor returned zero.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Float_Layer {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Float_Layer_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Lowercase names such as float_limit are real identifiers. C# is case-sensitive, so Float_limit
  /// would not compile against this class.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID float_limit {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_float_limit_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// A null from float_list comes only from ClassIds_float_list_get returning IntPtr.Zero. The
  /// managed code never produces null on its own.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID float_list {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_float_list_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Mixed casing within one name, as in float_ListDummyEntry, must be matched exactly in both the
  /// property and the accessor name.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID float_ListDummyEntry {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_float_ListDummyEntry_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Each non-null read costs one managed allocation. In hot paths that use Float_Mixer_Controller
  /// repeatedly, caching it in a local keeps allocations to one.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Float_Mixer_Controller {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Float_Mixer_Controller_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Callers get either null or a Class_ID, never an IntPtr, so no raw pointer leaves this
  /// property.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Float_Motion_Capture {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Float_Motion_Capture_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Float_Reactor can be read before any other member of this class is touched, because no
  /// initialization step here must run first.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Float_Reactor {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Float_Reactor_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Comparing against default(IntPtr) would be equivalent to the IntPtr.Zero test, since
  /// IntPtr.Zero is the default value of IntPtr.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID float_script {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_float_script_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Comparing Float_Wire with another Class_ID should use whatever comparison Class_ID provides.
  /// Unless Class_ID overloads ==, using it on two fresh reads compares references.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Float_Wire {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Float_Wire_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// FloatPacket uses no underscore while Float_Wire above uses one. Both naming styles carry
  /// through to the accessor names, so neither can be normalised without matching changes.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FloatPacket {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FloatPacket_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Flow returns null when its accessor yields 0. For a nonzero result such as 0x1000, the getter
  /// builds new Class_ID(cPtr, false) around that exact value.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Flow {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Flow_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The getter logic does not depend on the name FltGUP beyond selecting ClassIds_FltGUP_get as
  /// the accessor.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FltGUP {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FltGUP_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Wrapping happens once per read, and a later read never hands out the wrapper created by an
  /// earlier FltImport read.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FltImport {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FltImport_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Fog, Fog__3dsmax and FogHelper begin with the same letters but call three separate accessors,
  /// so each needs its own null check at the call site.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Fog {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Fog_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Fog__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Fog__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// In FogHelper ?? fallback, the getter runs once, and fallback is used only when the accessor
  /// returned zero.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FogHelper {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FogHelper_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Foliage {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Foliage_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The lowercase "texture" inside FoliagetextureMap is part of the identifier, and the matching
  /// accessor ClassIds_FoliagetextureMap_get uses the same casing.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FoliagetextureMap {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FoliagetextureMap_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Construction happens inside the same unguarded return expression, so any exception from the
  /// Class_ID constructor also passes straight out.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Follow_Bank {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Follow_Bank_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// A getter here performs exactly one native call and at most one allocation per read. The call
  /// always runs; the allocation happens only for nonzero pointers.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Footsteps {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Footsteps_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Force is declared as a property, not a method. Callers write ClassIds.Force without
  /// parentheses, yet each access still runs code.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Force {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Force_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Frame_Fade__contour {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Frame_Fade__contour_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Free_Area and the Free getters after it never fall back to one another. A null from one is
  /// returned as null, not replaced with a sibling's value.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Free_Area {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Free_Area_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Free_Cylinder {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Free_Cylinder_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Free_Disc {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Free_Disc_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Free_Light {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Free_Light_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Free_Linear {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Free_Linear_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Free_Sphere {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Free_Sphere_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Freecamera {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Freecamera_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID freeSpot {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_freeSpot_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Names ending in ReferenceTarget, here and geometryReferenceTarget below, still return Class_ID
  /// wrappers, and the suffix does not change the getter's logic.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID FunctionReferenceTarget {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_FunctionReferenceTarget_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Garment_Maker != null tests whether a value is available, but it still makes the native call
  /// and may allocate a wrapper that is then discarded.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Garment_Maker {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Garment_Maker_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The zero comparison itself cannot throw. This getter can fail only through the native call or
  /// the constructor.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Gengon {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Gengon_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Geo_Cone__base and the other Geo base getters differ only in accessor. A change to how one
  /// handles the pointer should be made to every sibling to keep results consistent.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Geo_Cone__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Geo_Cone__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Geo_Cube__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Geo_Cube__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Geo_Cylinder__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Geo_Cylinder__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Geo_Instance__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Geo_Instance__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// This identifier and its accessor ClassIds_Geo_Instnace_mlist__base_get share exactly the same
  /// spelling, and callers must use the name as it stands.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Geo_Instnace_mlist__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Geo_Instnace_mlist__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Geo_Plane__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Geo_Plane__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Geo_Sphere__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Geo_Sphere__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Geo_Torus__base {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Geo_Torus__base_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID geometryReferenceTarget {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_geometryReferenceTarget_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// GeoSphere and Geo_Sphere__base are distinct properties with distinct accessors. Similar names
  /// do not mean the two return equal Class_ID values.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID GeoSphere {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_GeoSphere_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// No allocation happens when the pointer is zero, so a null GIF costs only the native call.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID GIF {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_GIF_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Glare__lume {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Glare__lume_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID GlaretextureMap {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_GlaretextureMap_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Glass__lume {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Glass__lume_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Glass__physics_phen {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Glass__physics_phen_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Global_Clip_Associations, Global_Container and Global_Motion_Clip share no state despite the
  /// common prefix. Each read reaches only its own accessor.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Global_Clip_Associations {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Global_Clip_Associations_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Global_Container {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Global_Container_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Global_Motion_Clip {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Global_Motion_Clip_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Glow__lume {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Glow__lume_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Glow_Element {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Glow_Element_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Go_To_Rotation {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Go_To_Rotation_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Gradient, Gradient__3dsmax, Gradient_GradCtlData, Gradient_Ramp and Gradient_Ramp__3dsmax are
  /// five separate getters. Checking one for null tells nothing about the other four.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Gradient {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Gradient_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Gradient__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Gradient__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Gradient_GradCtlData {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Gradient_GradCtlData_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Gradient_Ramp {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Gradient_Ramp_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Gradient_Ramp__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Gradient_Ramp__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID gravity {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_gravity_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Gravitybinding {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Gravitybinding_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// grid, like gravity above, is lowercase. Renaming it to match the surrounding style would also
  /// require renaming its native accessor to keep the name-to-accessor pairing.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID grid {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_grid_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Group_Operator {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Group_Operator_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Group_Select {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Group_Select_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// The Hair getters from here through HairRenderElement mix underscore and camel-case names. Each
  /// still maps one-to-one to a ClassIds_&lt;Name&gt;_get accessor.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Hair_Atmospheric {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Hair_Atmospheric_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Hair_Atmospheric_Gizmo {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Hair_Atmospheric_Gizmo_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Hair_GI_Atmospheric {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Hair_GI_Atmospheric_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// A long name changes nothing in behaviour. This getter, like the short ones, is one native call
  /// followed by one conditional wrap.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID Hair_Instanced_Geometry_MR_Shader {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Hair_Instanced_Geometry_MR_Shader_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Hair_MR_Geom_Shader {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Hair_MR_Geom_Shader_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Hair_MR_Object {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Hair_MR_Object_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HairEffect {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HairEffect_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HairLightAttr {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HairLightAttr_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HairMaxUtility {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HairMaxUtility_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HairMod {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HairMod_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HairRenderElement {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HairRenderElement_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HalfRound {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HalfRound_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HdlTrans {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HdlTrans_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HDR_Image_Motion_Blur__mi {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HDR_Image_Motion_Blur__mi_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HDRI {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HDRI_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Hedra {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Hedra_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Height_Map_Displacement__3dsmax {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Height_Map_Displacement__3dsmax_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HeightMap {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HeightMap_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Helix {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Helix_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// Despite Cache in its name, this getter keeps nothing between reads, and each access repeats
  /// the native call.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID HiddenUnselectedNodeCache {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HiddenUnselectedNodeCache_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Hose {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Hose_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID Hotspot_Manip {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_Hotspot_Manip_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HSDS {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HSDS_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HSUtil {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HSUtil_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HubObject {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HubObject_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID HubTrans {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_HubTrans_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// icon is a static property of ClassIds, so code outside this class must qualify it as
  /// ClassIds.icon.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID icon {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_icon_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID IdleAreaObj {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IdleAreaObj_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// IES_Sky and IES_Sun are adjacent getters whose accessors return the same IntPtr type. Swapping
  /// their accessor calls would still compile and silently return each other's pointer.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID IES_Sky {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IES_Sky_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID IES_Sun {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IES_Sun_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID IFL {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IFL_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  public static Autodesk.Max.MaxPlus.Class_ID IFL_Manager {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IFL_Manager_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// IGES_Export and IGES_Import close the list. A getter appended after them should keep the same
  /// null test and constructor call.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID IGES_Export {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IGES_Export_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }

  /// <summary>
  /// IGES_Import returns null on a zero pointer and a new wrapper otherwise, so callers using both
  /// IGES getters should null-check each one separately.
  /// </summary>
  public static Autodesk.Max.MaxPlus.Class_ID IGES_Import {
    get {
      global::System.IntPtr cPtr = MaxPlusPINVOKE.ClassIds_IGES_Import_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new Autodesk.Max.MaxPlus.Class_ID(cPtr, false);
    }
  }
}
}
