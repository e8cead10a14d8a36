/*
 * Exposes a set of integer part identifiers whose values come from native code, one getter call
 * per field, rather than being written in the managed source. The class also carries the usual
 * handle-and-ownership pair, so an instance can wrap a native object and delete it on Dispose. The
 * identifiers themselves are static and need no instance.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ReferenceMessagePartIds : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument. Dispose deletes the native object only when this flag is
  /// true.
  /// </summary>
  protected bool swigCMemOwn;

  internal ReferenceMessagePartIds(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ReferenceMessagePartIds obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReferenceMessagePartIds() {
    Dispose();
  }

  /// <summary>
  /// Virtual so that derived wrappers can override it. A repeat call finds a zero handle and does
  /// nothing beyond suppressing finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ReferenceMessagePartIds(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Static fields are initialized in textual order the first time the type is used, so this line
  /// makes the first native call. If any getter throws, the type initializer fails and every later
  /// use of the class throws TypeInitializationException.
  /// </summary>
  public static readonly int PartObjectType = MaxPlusPINVOKE.ReferenceMessagePartIds_PartObjectType_get();
  public static readonly int PartTm = MaxPlusPINVOKE.ReferenceMessagePartIds_PartTm_get();
  public static readonly int PartObj = MaxPlusPINVOKE.ReferenceMessagePartIds_PartObj_get();
  /// <summary>
  /// These are readonly fields, not constants, so their values are fixed only at run time. They
  /// cannot appear in switch case labels or attribute arguments, and other assemblies read the
  /// current value rather than a copy fixed at build time.
  /// </summary>
  public static readonly int PartAll = MaxPlusPINVOKE.ReferenceMessagePartIds_PartAll_get();
  /// <summary>
  /// The Gi group runs from here through PartGiContrastThreshold. Each field is fetched by its own
  /// getter, and nothing in the managed code relates their values to one another or to PartAll.
  /// </summary>
  public static readonly int PartGiExcluded = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiExcluded_get();
  public static readonly int PartGiOccluder = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiOccluder_get();
  public static readonly int PartGiReceiver = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiReceiver_get();
  public static readonly int PartGiDiffuse = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiDiffuse_get();
  public static readonly int PartGiSpecular = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiSpecular_get();
  public static readonly int PartGiNbrefinesteps = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiNbrefinesteps_get();
  public static readonly int PartGiMeshsize = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiMeshsize_get();
  public static readonly int PartGiMeshingenabled = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiMeshingenabled_get();
  public static readonly int PartGiUseglobalmeshing = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiUseglobalmeshing_get();
  public static readonly int PartGiExcludefromregathering = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiExcludefromregathering_get();
  public static readonly int PartGiStoreillummesh = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiStoreillummesh_get();
  public static readonly int PartGiRaymult = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiRaymult_get();
  public static readonly int PartGiUseAdaptiveSubdivision = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiUseAdaptiveSubdivision_get();
  public static readonly int PartGiMinMeshSize = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiMinMeshSize_get();
  public static readonly int PartGiInitialMeshSize = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiInitialMeshSize_get();
  public static readonly int PartGiContrastThreshold = MaxPlusPINVOKE.ReferenceMessagePartIds_PartGiContrastThreshold_get();
  /// <summary>
  /// Start of the RendProp group. As with the others, the managed side assigns no values, so
  /// compare against these fields rather than against literal numbers.
  /// </summary>
  public static readonly int PartRendPropRenderable = MaxPlusPINVOKE.ReferenceMessagePartIds_PartRendPropRenderable_get();
  public static readonly int PartRendPropCastShadow = MaxPlusPINVOKE.ReferenceMessagePartIds_PartRendPropCastShadow_get();
  public static readonly int PartRendPropRcvShadow = MaxPlusPINVOKE.ReferenceMessagePartIds_PartRendPropRcvShadow_get();
  public static readonly int PartRendPropRenderOccluded = MaxPlusPINVOKE.ReferenceMessagePartIds_PartRendPropRenderOccluded_get();
  public static readonly int PartRendPropVisibility = MaxPlusPINVOKE.ReferenceMessagePartIds_PartRendPropVisibility_get();
  public static readonly int PartRendPropInheritVis = MaxPlusPINVOKE.ReferenceMessagePartIds_PartRendPropInheritVis_get();
  public static readonly int PartRendPropPrimaryInvisibility = MaxPlusPINVOKE.ReferenceMessagePartIds_PartRendPropPrimaryInvisibility_get();
  public static readonly int PartRendPropSecondaryInvisibility = MaxPlusPINVOKE.ReferenceMessagePartIds_PartRendPropSecondaryInvisibility_get();
  /// <summary>
  /// The DispProp group runs from here through PartDispPropColorVerts, each fetched individually.
  /// </summary>
  public static readonly int PartDispPropIsHidden = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropIsHidden_get();
  public static readonly int PartDispPropIsFrozen = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropIsFrozen_get();
  public static readonly int PartDispPropShowFrznWithMtl = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropShowFrznWithMtl_get();
  public static readonly int PartDispPropBoxMode = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropBoxMode_get();
  public static readonly int PartDispPropBackcull = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropBackcull_get();
  public static readonly int PartDispPropAllEdges = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropAllEdges_get();
  public static readonly int PartDispPropBoneOnly = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropBoneOnly_get();
  public static readonly int PartDispPropBoneAsLine = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropBoneAsLine_get();
  public static readonly int PartDispPropShowPath = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropShowPath_get();
  public static readonly int PartDispPropVertTicks = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropVertTicks_get();
  public static readonly int PartDispPropXrayMtl = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropXrayMtl_get();
  public static readonly int PartDispPropIgnoreExtents = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropIgnoreExtents_get();
  public static readonly int PartDispPropColorVerts = MaxPlusPINVOKE.ReferenceMessagePartIds_PartDispPropColorVerts_get();
  /// <summary>
  /// The last three identifiers share no prefix and are fetched one by one like the rest.
  /// </summary>
  public static readonly int PartExcludeRadiosity = MaxPlusPINVOKE.ReferenceMessagePartIds_PartExcludeRadiosity_get();
  public static readonly int PartHidestate = MaxPlusPINVOKE.ReferenceMessagePartIds_PartHidestate_get();
  public static readonly int PartMxsPropchange = MaxPlusPINVOKE.ReferenceMessagePartIds_PartMxsPropchange_get();
}
}
