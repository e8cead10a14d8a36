/*
 * Exposes type codes as static readonly ints, each read once from its own native getter when the
 * class is first initialized, so their numeric values exist only at run time. The scalar codes
 * come first, then list variants with a Tab suffix in the same order, then five _ValueIs codes.
 * Instances wrap a native pointer with the same ownership and Dispose pattern as the other
 * wrappers, while every constant is static.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Indices into the FPType from the registered descriptor.
/// </summary>
public class FPTypeConstants : IDisposable {
  /// <summary>
  /// HandleRef keeps this object alive for the duration of each native call that takes the pointer;
  /// it becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the internal constructor; Dispose deletes the native object only while this is true and
  /// clears it first so the delete happens once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The class declares only this internal constructor, so instances can be created only by code
  /// inside this assembly.
  /// </summary>
  internal FPTypeConstants(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FPTypeConstants obj) {
    // A null wrapper maps to a zero pointer rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FPTypeConstants() {
    // The finalizer and an explicit Dispose share one path; once the handle is zeroed, a second
    // call skips the native delete.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FPTypeConstants(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization after an explicit Dispose keeps the finalizer from running the
      // same path again.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Static readonly fields with initializers run in textual order during type initialization, so
  /// the first access to any constant calls every getter below; if one throws, the class fails with
  /// TypeInitializationException and stays unusable for the rest of the process.
  /// </summary>
  public readonly static int Float = MaxPlusPINVOKE.FPTypeConstants_Float_get();
  /// <summary>
  /// Because these are readonly rather than const, they cannot appear as switch case labels,
  /// attribute arguments or default parameter values; comparisons against them have to use if
  /// chains or lookups.
  /// </summary>
  public readonly static int Int = MaxPlusPINVOKE.FPTypeConstants_Int_get();
  public readonly static int Rgb = MaxPlusPINVOKE.FPTypeConstants_Rgb_get();
  public readonly static int Point3 = MaxPlusPINVOKE.FPTypeConstants_Point3_get();
  /// <summary>
  /// BOOL here and Bool further down come from separate getters, so code must not assume they hold
  /// the same code; the same goes for Str and String, and for Color, Rgb and FRgb.
  /// </summary>
  public readonly static int BOOL = MaxPlusPINVOKE.FPTypeConstants_BOOL_get();
  public readonly static int Angle = MaxPlusPINVOKE.FPTypeConstants_Angle_get();
  public readonly static int PercentFraction = MaxPlusPINVOKE.FPTypeConstants_PercentFraction_get();
  public readonly static int World = MaxPlusPINVOKE.FPTypeConstants_World_get();
  /// <summary>
  /// Inside this class the field names String, Object, Int64, Double, ClassDesc and FPInterface
  /// hide the types of those names, so code added here must qualify the types, for example
  /// System.String.
  /// </summary>
  public readonly static int String = MaxPlusPINVOKE.FPTypeConstants_String_get();
  public readonly static int FileName = MaxPlusPINVOKE.FPTypeConstants_FileName_get();
  public readonly static int ColorChannel = MaxPlusPINVOKE.FPTypeConstants_ColorChannel_get();
  public readonly static int TimeValue = MaxPlusPINVOKE.FPTypeConstants_TimeValue_get();
  public readonly static int RadioButtonIndex = MaxPlusPINVOKE.FPTypeConstants_RadioButtonIndex_get();
  public readonly static int Mtl = MaxPlusPINVOKE.FPTypeConstants_Mtl_get();
  public readonly static int Texmap = MaxPlusPINVOKE.FPTypeConstants_Texmap_get();
  public readonly static int Bitmap = MaxPlusPINVOKE.FPTypeConstants_Bitmap_get();
  public readonly static int Node = MaxPlusPINVOKE.FPTypeConstants_Node_get();
  public readonly static int RefTarg = MaxPlusPINVOKE.FPTypeConstants_RefTarg_get();
  public readonly static int Index = MaxPlusPINVOKE.FPTypeConstants_Index_get();
  public readonly static int Matrix3 = MaxPlusPINVOKE.FPTypeConstants_Matrix3_get();
  public readonly static int PBlock2 = MaxPlusPINVOKE.FPTypeConstants_PBlock2_get();
  public readonly static int Point4 = MaxPlusPINVOKE.FPTypeConstants_Point4_get();
  public readonly static int FRgb = MaxPlusPINVOKE.FPTypeConstants_FRgb_get();
  public readonly static int Enum = MaxPlusPINVOKE.FPTypeConstants_Enum_get();
  public readonly static int Void = MaxPlusPINVOKE.FPTypeConstants_Void_get();
  public readonly static int Interval = MaxPlusPINVOKE.FPTypeConstants_Interval_get();
  public readonly static int AngAxis = MaxPlusPINVOKE.FPTypeConstants_AngAxis_get();
  public readonly static int Quat = MaxPlusPINVOKE.FPTypeConstants_Quat_get();
  public readonly static int Ray = MaxPlusPINVOKE.FPTypeConstants_Ray_get();
  public readonly static int Point2 = MaxPlusPINVOKE.FPTypeConstants_Point2_get();
  public readonly static int BitArray = MaxPlusPINVOKE.FPTypeConstants_BitArray_get();
  public readonly static int ClassDesc = MaxPlusPINVOKE.FPTypeConstants_ClassDesc_get();
  public readonly static int Mesh = MaxPlusPINVOKE.FPTypeConstants_Mesh_get();
  public readonly static int BezierShape = MaxPlusPINVOKE.FPTypeConstants_BezierShape_get();
  public readonly static int Object = MaxPlusPINVOKE.FPTypeConstants_Object_get();
  public readonly static int Control = MaxPlusPINVOKE.FPTypeConstants_Control_get();
  public readonly static int Point = MaxPlusPINVOKE.FPTypeConstants_Point_get();
  public readonly static int Str = MaxPlusPINVOKE.FPTypeConstants_Str_get();
  public readonly static int IObject = MaxPlusPINVOKE.FPTypeConstants_IObject_get();
  /// <summary>
  /// This int field only shares its name with the FPInterface wrapper class and holds a type code,
  /// not an interface.
  /// </summary>
  public readonly static int FPInterface = MaxPlusPINVOKE.FPTypeConstants_FPInterface_get();
  public readonly static int HWND = MaxPlusPINVOKE.FPTypeConstants_HWND_get();
  public readonly static int Name = MaxPlusPINVOKE.FPTypeConstants_Name_get();
  public readonly static int Color = MaxPlusPINVOKE.FPTypeConstants_Color_get();
  public readonly static int FPValue = MaxPlusPINVOKE.FPTypeConstants_FPValue_get();
  public readonly static int Value = MaxPlusPINVOKE.FPTypeConstants_Value_get();
  public readonly static int DWORD = MaxPlusPINVOKE.FPTypeConstants_DWORD_get();
  public readonly static int Bool = MaxPlusPINVOKE.FPTypeConstants_Bool_get();
  /// <summary>
  /// The scalar is named FpIntPtr while its list counterpart further down is IntPtrTab, so pairing
  /// scalars and lists by a plain Tab suffix misses this one.
  /// </summary>
  public readonly static int FpIntPtr = MaxPlusPINVOKE.FPTypeConstants_FpIntPtr_get();
  public readonly static int Int64 = MaxPlusPINVOKE.FPTypeConstants_Int64_get();
  public readonly static int Double = MaxPlusPINVOKE.FPTypeConstants_Double_get();
  public readonly static int Box3 = MaxPlusPINVOKE.FPTypeConstants_Box3_get();
  public readonly static int MaxGuid = MaxPlusPINVOKE.FPTypeConstants_MaxGuid_get();
  /// <summary>
  /// MSFloat is the last scalar and has no Tab counterpart in the list below.
  /// </summary>
  public readonly static int MSFloat = MaxPlusPINVOKE.FPTypeConstants_MSFloat_get();
  /// <summary>
  /// From here every scalar from Float through MaxGuid reappears with a Tab suffix in the same
  /// order, each again read from its own native getter; this class never derives a list code from a
  /// scalar code by arithmetic.
  /// </summary>
  public readonly static int FloatTab = MaxPlusPINVOKE.FPTypeConstants_FloatTab_get();
  public readonly static int IntTab = MaxPlusPINVOKE.FPTypeConstants_IntTab_get();
  public readonly static int RgbTab = MaxPlusPINVOKE.FPTypeConstants_RgbTab_get();
  public readonly static int Point3Tab = MaxPlusPINVOKE.FPTypeConstants_Point3Tab_get();
  public readonly static int BOOLTab = MaxPlusPINVOKE.FPTypeConstants_BOOLTab_get();
  public readonly static int AngleTab = MaxPlusPINVOKE.FPTypeConstants_AngleTab_get();
  public readonly static int PercentFractionTab = MaxPlusPINVOKE.FPTypeConstants_PercentFractionTab_get();
  public readonly static int WorldTab = MaxPlusPINVOKE.FPTypeConstants_WorldTab_get();
  public readonly static int StringTab = MaxPlusPINVOKE.FPTypeConstants_StringTab_get();
  public readonly static int FileNameTab = MaxPlusPINVOKE.FPTypeConstants_FileNameTab_get();
  public readonly static int ColorChannelTab = MaxPlusPINVOKE.FPTypeConstants_ColorChannelTab_get();
  public readonly static int TimeValueTab = MaxPlusPINVOKE.FPTypeConstants_TimeValueTab_get();
  public readonly static int RadioButtonIndexTab = MaxPlusPINVOKE.FPTypeConstants_RadioButtonIndexTab_get();
  public readonly static int MtlTab = MaxPlusPINVOKE.FPTypeConstants_MtlTab_get();
  public readonly static int TexmapTab = MaxPlusPINVOKE.FPTypeConstants_TexmapTab_get();
  public readonly static int BitmapTab = MaxPlusPINVOKE.FPTypeConstants_BitmapTab_get();
  public readonly static int NodeTab = MaxPlusPINVOKE.FPTypeConstants_NodeTab_get();
  public readonly static int RefTargTab = MaxPlusPINVOKE.FPTypeConstants_RefTargTab_get();
  public readonly static int IndexTab = MaxPlusPINVOKE.FPTypeConstants_IndexTab_get();
  public readonly static int Matrix3Tab = MaxPlusPINVOKE.FPTypeConstants_Matrix3Tab_get();
  public readonly static int PBlock2Tab = MaxPlusPINVOKE.FPTypeConstants_PBlock2Tab_get();
  public readonly static int Point4Tab = MaxPlusPINVOKE.FPTypeConstants_Point4Tab_get();
  public readonly static int FRgbTab = MaxPlusPINVOKE.FPTypeConstants_FRgbTab_get();
  public readonly static int EnumTab = MaxPlusPINVOKE.FPTypeConstants_EnumTab_get();
  public readonly static int VoidTab = MaxPlusPINVOKE.FPTypeConstants_VoidTab_get();
  public readonly static int IntervalTab = MaxPlusPINVOKE.FPTypeConstants_IntervalTab_get();
  public readonly static int AngAxisTab = MaxPlusPINVOKE.FPTypeConstants_AngAxisTab_get();
  public readonly static int QuatTab = MaxPlusPINVOKE.FPTypeConstants_QuatTab_get();
  public readonly static int RayTab = MaxPlusPINVOKE.FPTypeConstants_RayTab_get();
  public readonly static int Point2Tab = MaxPlusPINVOKE.FPTypeConstants_Point2Tab_get();
  public readonly static int BitArrayTab = MaxPlusPINVOKE.FPTypeConstants_BitArrayTab_get();
  public readonly static int ClassDescTab = MaxPlusPINVOKE.FPTypeConstants_ClassDescTab_get();
  public readonly static int MeshTab = MaxPlusPINVOKE.FPTypeConstants_MeshTab_get();
  public readonly static int BezierShapeTab = MaxPlusPINVOKE.FPTypeConstants_BezierShapeTab_get();
  public readonly static int ObjectTab = MaxPlusPINVOKE.FPTypeConstants_ObjectTab_get();
  public readonly static int ControlTab = MaxPlusPINVOKE.FPTypeConstants_ControlTab_get();
  public readonly static int PointTab = MaxPlusPINVOKE.FPTypeConstants_PointTab_get();
  public readonly static int StrTab = MaxPlusPINVOKE.FPTypeConstants_StrTab_get();
  public readonly static int IObjectTab = MaxPlusPINVOKE.FPTypeConstants_IObjectTab_get();
  public readonly static int FPInterfaceTab = MaxPlusPINVOKE.FPTypeConstants_FPInterfaceTab_get();
  public readonly static int HWNDTab = MaxPlusPINVOKE.FPTypeConstants_HWNDTab_get();
  public readonly static int NameTab = MaxPlusPINVOKE.FPTypeConstants_NameTab_get();
  public readonly static int ColorTab = MaxPlusPINVOKE.FPTypeConstants_ColorTab_get();
  public readonly static int FPValueTab = MaxPlusPINVOKE.FPTypeConstants_FPValueTab_get();
  public readonly static int ValueTab = MaxPlusPINVOKE.FPTypeConstants_ValueTab_get();
  public readonly static int DWORDTab = MaxPlusPINVOKE.FPTypeConstants_DWORDTab_get();
  public readonly static int BoolTab = MaxPlusPINVOKE.FPTypeConstants_BoolTab_get();
  public readonly static int IntPtrTab = MaxPlusPINVOKE.FPTypeConstants_IntPtrTab_get();
  public readonly static int Int64Tab = MaxPlusPINVOKE.FPTypeConstants_Int64Tab_get();
  public readonly static int DoubleTab = MaxPlusPINVOKE.FPTypeConstants_DoubleTab_get();
  public readonly static int Box3Tab = MaxPlusPINVOKE.FPTypeConstants_Box3Tab_get();
  public readonly static int MaxGuidTab = MaxPlusPINVOKE.FPTypeConstants_MaxGuidTab_get();
  /// <summary>
  /// These _ValueIs codes are read like the type codes, but this class never combines them with any
  /// type code; it only exposes them.
  /// </summary>
  public readonly static int _ValueIsByValue = MaxPlusPINVOKE.FPTypeConstants__ValueIsByValue_get();
  public readonly static int _ValueIsByReference = MaxPlusPINVOKE.FPTypeConstants__ValueIsByReference_get();
  public readonly static int _ValueIsByPointer = MaxPlusPINVOKE.FPTypeConstants__ValueIsByPointer_get();
  /// <summary>
  /// The name joins the three preceding _ValueIs names, yet the value comes from its own getter and
  /// is not computed here from those three.
  /// </summary>
  public readonly static int _ValueIsByValueOrReferenceOrPointer = MaxPlusPINVOKE.FPTypeConstants__ValueIsByValueOrReferenceOrPointer_get();
  /// <summary>
  /// Like every constant here it is public, static and readonly, so callers can read it but never
  /// reassign it after type initialization.
  /// </summary>
  public readonly static int _ValueIsTab = MaxPlusPINVOKE.FPTypeConstants__ValueIsTab_get();
}

}
