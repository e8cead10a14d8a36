/*
 * Colors exposes a long set of int identifiers, each read from the native library once through its
 * own MaxPlusPINVOKE getter. The fields are static readonly, so the native calls all run when the
 * type is first used and the values stay fixed after that. The instance side is the same
 * owned-pointer wrapper pattern as the other classes, with no members that use the pointer.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// None of the static fields touch swigCPtr, so they can be read without creating an instance.
/// </summary>
public class Colors : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Only reached with a native pointer supplied internally; an instance adds nothing beyond
  /// Dispose.
  /// </summary>
  internal Colors(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Colors obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Colors() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when owned, and clears the flag first so a later call does
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Colors(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Static field initializers run in textual order during type initialization, so the first access
  /// to any field makes one native call per field; if one of those calls throws, the type cannot be
  /// used and later accesses raise TypeInitializationException.
  /// </summary>
  public static readonly int ColorSelection = MaxPlusPINVOKE.Colors_ColorSelection_get();
  public static readonly int ColorSubselection = MaxPlusPINVOKE.Colors_ColorSubselection_get();
  public static readonly int ColorFreeze = MaxPlusPINVOKE.Colors_ColorFreeze_get();
  public static readonly int ColorGrid = MaxPlusPINVOKE.Colors_ColorGrid_get();
  public static readonly int ColorGridIntens = MaxPlusPINVOKE.Colors_ColorGridIntens_get();
  public static readonly int ColorSfLive = MaxPlusPINVOKE.Colors_ColorSfLive_get();
  public static readonly int ColorSfAction = MaxPlusPINVOKE.Colors_ColorSfAction_get();
  public static readonly int ColorSfTitle = MaxPlusPINVOKE.Colors_ColorSfTitle_get();
  public static readonly int ColorVpLabels = MaxPlusPINVOKE.Colors_ColorVpLabels_get();
  public static readonly int ColorVpInactive = MaxPlusPINVOKE.Colors_ColorVpInactive_get();
  public static readonly int ColorArcball = MaxPlusPINVOKE.Colors_ColorArcball_get();
  public static readonly int ColorArcballHilite = MaxPlusPINVOKE.Colors_ColorArcballHilite_get();
  public static readonly int ColorAnimButton = MaxPlusPINVOKE.Colors_ColorAnimButton_get();
  public static readonly int ColorSelBoxes = MaxPlusPINVOKE.Colors_ColorSelBoxes_get();
  public static readonly int ColorLinkLines = MaxPlusPINVOKE.Colors_ColorLinkLines_get();
  public static readonly int ColorTrajectory = MaxPlusPINVOKE.Colors_ColorTrajectory_get();
  public static readonly int ColorActiveAxis = MaxPlusPINVOKE.Colors_ColorActiveAxis_get();
  public static readonly int ColorInactiveAxis = MaxPlusPINVOKE.Colors_ColorInactiveAxis_get();
  public static readonly int ColorSpaceWarps = MaxPlusPINVOKE.Colors_ColorSpaceWarps_get();
  public static readonly int ColorDummyObj = MaxPlusPINVOKE.Colors_ColorDummyObj_get();
  public static readonly int ColorPointObj = MaxPlusPINVOKE.Colors_ColorPointObj_get();
  public static readonly int ColorPointAxes = MaxPlusPINVOKE.Colors_ColorPointAxes_get();
  public static readonly int ColorTapeObj = MaxPlusPINVOKE.Colors_ColorTapeObj_get();
  public static readonly int ColorBones = MaxPlusPINVOKE.Colors_ColorBones_get();
  public static readonly int ColorGizmos = MaxPlusPINVOKE.Colors_ColorGizmos_get();
  public static readonly int ColorSelGizmos = MaxPlusPINVOKE.Colors_ColorSelGizmos_get();
  public static readonly int ColorSplineVecs = MaxPlusPINVOKE.Colors_ColorSplineVecs_get();
  public static readonly int ColorSplineHandles = MaxPlusPINVOKE.Colors_ColorSplineHandles_get();
  public static readonly int ColorPatchLattice = MaxPlusPINVOKE.Colors_ColorPatchLattice_get();
  public static readonly int ColorParticleEm = MaxPlusPINVOKE.Colors_ColorParticleEm_get();
  public static readonly int ColorCameraObj = MaxPlusPINVOKE.Colors_ColorCameraObj_get();
  public static readonly int ColorCameraCone = MaxPlusPINVOKE.Colors_ColorCameraCone_get();
  public static readonly int ColorCameraHoriz = MaxPlusPINVOKE.Colors_ColorCameraHoriz_get();
  public static readonly int ColorNearRange = MaxPlusPINVOKE.Colors_ColorNearRange_get();
  public static readonly int ColorFarRange = MaxPlusPINVOKE.Colors_ColorFarRange_get();
  public static readonly int ColorLightObj = MaxPlusPINVOKE.Colors_ColorLightObj_get();
  public static readonly int ColorTargetLine = MaxPlusPINVOKE.Colors_ColorTargetLine_get();
  public static readonly int ColorHotspot = MaxPlusPINVOKE.Colors_ColorHotspot_get();
  public static readonly int ColorFalloff = MaxPlusPINVOKE.Colors_ColorFalloff_get();
  public static readonly int ColorStartRange = MaxPlusPINVOKE.Colors_ColorStartRange_get();
  public static readonly int ColorEndRange = MaxPlusPINVOKE.Colors_ColorEndRange_get();
  /// <summary>
  /// The values come from the native side at runtime, so they must not be copied into switch cases
  /// or constants, which need compile-time values.
  /// </summary>
  public static readonly int ColorViewportBkg = MaxPlusPINVOKE.Colors_ColorViewportBkg_get();
  public static readonly int ColorTrajTics1 = MaxPlusPINVOKE.Colors_ColorTrajTics1_get();
  public static readonly int ColorTrajTics2 = MaxPlusPINVOKE.Colors_ColorTrajTics2_get();
  public static readonly int ColorTrajTics3 = MaxPlusPINVOKE.Colors_ColorTrajTics3_get();
  public static readonly int ColorGhostBefore = MaxPlusPINVOKE.Colors_ColorGhostBefore_get();
  public static readonly int ColorGhostAfter = MaxPlusPINVOKE.Colors_ColorGhostAfter_get();
  public static readonly int Color12fieldGrid = MaxPlusPINVOKE.Colors_Color12fieldGrid_get();
  public static readonly int ColorStartRange1 = MaxPlusPINVOKE.Colors_ColorStartRange1_get();
  public static readonly int ColorEndRange1 = MaxPlusPINVOKE.Colors_ColorEndRange1_get();
  public static readonly int ColorCameraClip = MaxPlusPINVOKE.Colors_ColorCameraClip_get();
  public static readonly int ColorNurbsCv = MaxPlusPINVOKE.Colors_ColorNurbsCv_get();
  public static readonly int ColorNurbsLattice = MaxPlusPINVOKE.Colors_ColorNurbsLattice_get();
  public static readonly int ColorNurbsCp = MaxPlusPINVOKE.Colors_ColorNurbsCp_get();
  public static readonly int ColorNurbsFp = MaxPlusPINVOKE.Colors_ColorNurbsFp_get();
  public static readonly int ColorNurbsDep = MaxPlusPINVOKE.Colors_ColorNurbsDep_get();
  public static readonly int ColorNurbsError = MaxPlusPINVOKE.Colors_ColorNurbsError_get();
  public static readonly int ColorNurbsHilite = MaxPlusPINVOKE.Colors_ColorNurbsHilite_get();
  public static readonly int ColorNurbsFuse = MaxPlusPINVOKE.Colors_ColorNurbsFuse_get();
  public static readonly int ColorEndEffector = MaxPlusPINVOKE.Colors_ColorEndEffector_get();
  public static readonly int ColorEndEffectorString = MaxPlusPINVOKE.Colors_ColorEndEffectorString_get();
  public static readonly int ColorJointLimitSel = MaxPlusPINVOKE.Colors_ColorJointLimitSel_get();
  public static readonly int ColorJointLimitUnsel = MaxPlusPINVOKE.Colors_ColorJointLimitUnsel_get();
  public static readonly int ColorIkTerminator = MaxPlusPINVOKE.Colors_ColorIkTerminator_get();
  public static readonly int ColorSfUser = MaxPlusPINVOKE.Colors_ColorSfUser_get();
  public static readonly int ColorVertTicks = MaxPlusPINVOKE.Colors_ColorVertTicks_get();
  public static readonly int ColorXray = MaxPlusPINVOKE.Colors_ColorXray_get();
  public static readonly int ColorGroupObj = MaxPlusPINVOKE.Colors_ColorGroupObj_get();
  /// <summary>
  /// The four Manipulator fields here are separate native reads and are not derived from each
  /// other.
  /// </summary>
  public static readonly int ColorManipulatorX = MaxPlusPINVOKE.Colors_ColorManipulatorX_get();
  public static readonly int ColorManipulatorY = MaxPlusPINVOKE.Colors_ColorManipulatorY_get();
  public static readonly int ColorManipulatorZ = MaxPlusPINVOKE.Colors_ColorManipulatorZ_get();
  public static readonly int ColorManipulatorActive = MaxPlusPINVOKE.Colors_ColorManipulatorActive_get();
  public static readonly int ColorVptClipping = MaxPlusPINVOKE.Colors_ColorVptClipping_get();
  public static readonly int ColorDecayRadius = MaxPlusPINVOKE.Colors_ColorDecayRadius_get();
  public static readonly int ColorVertNumbers = MaxPlusPINVOKE.Colors_ColorVertNumbers_get();
  public static readonly int ColorCrosshairCursor = MaxPlusPINVOKE.Colors_ColorCrosshairCursor_get();
  /// <summary>
  /// The Sv-prefixed fields run on from here; as before, each makes its own native getter call.
  /// </summary>
  public static readonly int ColorSvWinbk = MaxPlusPINVOKE.Colors_ColorSvWinbk_get();
  public static readonly int ColorSvNodebk = MaxPlusPINVOKE.Colors_ColorSvNodebk_get();
  public static readonly int ColorSvSelnodebk = MaxPlusPINVOKE.Colors_ColorSvSelnodebk_get();
  public static readonly int ColorSvNodeHighlight = MaxPlusPINVOKE.Colors_ColorSvNodeHighlight_get();
  public static readonly int ColorSvMaterialHighlight = MaxPlusPINVOKE.Colors_ColorSvMaterialHighlight_get();
  public static readonly int ColorSvModifierHighlight = MaxPlusPINVOKE.Colors_ColorSvModifierHighlight_get();
  public static readonly int ColorSvPluginHighlight = MaxPlusPINVOKE.Colors_ColorSvPluginHighlight_get();
  public static readonly int ColorSvSubanimLine = MaxPlusPINVOKE.Colors_ColorSvSubanimLine_get();
  public static readonly int ColorSvChildLine = MaxPlusPINVOKE.Colors_ColorSvChildLine_get();
  public static readonly int ColorSvFrame = MaxPlusPINVOKE.Colors_ColorSvFrame_get();
  public static readonly int ColorSvSeltext = MaxPlusPINVOKE.Colors_ColorSvSeltext_get();
  public static readonly int ColorSvText = MaxPlusPINVOKE.Colors_ColorSvText_get();
  public static readonly int ColorUnselTab = MaxPlusPINVOKE.Colors_ColorUnselTab_get();
  public static readonly int ColorAtmosApparatus = MaxPlusPINVOKE.Colors_ColorAtmosApparatus_get();
  public static readonly int ColorSubselectionHard = MaxPlusPINVOKE.Colors_ColorSubselectionHard_get();
  public static readonly int ColorSubselectionMedium = MaxPlusPINVOKE.Colors_ColorSubselectionMedium_get();
  public static readonly int ColorSubselectionSoft = MaxPlusPINVOKE.Colors_ColorSubselectionSoft_get();
  public static readonly int ColorSvUnfoldButton = MaxPlusPINVOKE.Colors_ColorSvUnfoldButton_get();
  public static readonly int ColorSvGeomobjectBk = MaxPlusPINVOKE.Colors_ColorSvGeomobjectBk_get();
  public static readonly int ColorSvLightBk = MaxPlusPINVOKE.Colors_ColorSvLightBk_get();
  public static readonly int ColorSvCameraBk = MaxPlusPINVOKE.Colors_ColorSvCameraBk_get();
  public static readonly int ColorSvShapeBk = MaxPlusPINVOKE.Colors_ColorSvShapeBk_get();
  public static readonly int ColorSvHelperBk = MaxPlusPINVOKE.Colors_ColorSvHelperBk_get();
  public static readonly int ColorSvSystemBk = MaxPlusPINVOKE.Colors_ColorSvSystemBk_get();
  public static readonly int ColorSvControllerBk = MaxPlusPINVOKE.Colors_ColorSvControllerBk_get();
  public static readonly int ColorSvModifierBk = MaxPlusPINVOKE.Colors_ColorSvModifierBk_get();
  public static readonly int ColorSvMaterialBk = MaxPlusPINVOKE.Colors_ColorSvMaterialBk_get();
  public static readonly int ColorSvMapBk = MaxPlusPINVOKE.Colors_ColorSvMapBk_get();
  public static readonly int ColorSetkeyButton = MaxPlusPINVOKE.Colors_ColorSetkeyButton_get();
  public static readonly int ColorBackLines = MaxPlusPINVOKE.Colors_ColorBackLines_get();
  public static readonly int ColorBackVerts = MaxPlusPINVOKE.Colors_ColorBackVerts_get();
  public static readonly int ColorManipulatorContour = MaxPlusPINVOKE.Colors_ColorManipulatorContour_get();
  public static readonly int ColorManipulatorScreen = MaxPlusPINVOKE.Colors_ColorManipulatorScreen_get();
  public static readonly int ColorManipulatorTrail = MaxPlusPINVOKE.Colors_ColorManipulatorTrail_get();
  public static readonly int ColorSvGrid = MaxPlusPINVOKE.Colors_ColorSvGrid_get();
  public static readonly int ColorSvRelInstance = MaxPlusPINVOKE.Colors_ColorSvRelInstance_get();
  public static readonly int ColorSvRelConstraint = MaxPlusPINVOKE.Colors_ColorSvRelConstraint_get();
  public static readonly int ColorSvRelParamwire = MaxPlusPINVOKE.Colors_ColorSvRelParamwire_get();
  public static readonly int ColorSvRelLight = MaxPlusPINVOKE.Colors_ColorSvRelLight_get();
  public static readonly int ColorSvRelModifier = MaxPlusPINVOKE.Colors_ColorSvRelModifier_get();
  public static readonly int ColorSvRelController = MaxPlusPINVOKE.Colors_ColorSvRelController_get();
  public static readonly int ColorSvRelOther = MaxPlusPINVOKE.Colors_ColorSvRelOther_get();
  public static readonly int ColorSvSpacewarpBk = MaxPlusPINVOKE.Colors_ColorSvSpacewarpBk_get();
  public static readonly int ColorSvBaseobjectBk = MaxPlusPINVOKE.Colors_ColorSvBaseobjectBk_get();
  public static readonly int ColorVpStatistics = MaxPlusPINVOKE.Colors_ColorVpStatistics_get();
  /// <summary>
  /// Values read later in this list depend on the same native library being loaded, so a late
  /// getter failing still blocks the whole type.
  /// </summary>
  public static readonly int ColorSplineKnotUnselected = MaxPlusPINVOKE.Colors_ColorSplineKnotUnselected_get();
  public static readonly int ColorSplineKnotFirst = MaxPlusPINVOKE.Colors_ColorSplineKnotFirst_get();
  public static readonly int ColorHiddenlineUnselected = MaxPlusPINVOKE.Colors_ColorHiddenlineUnselected_get();
  public static readonly int ColorVpLabelHighlight = MaxPlusPINVOKE.Colors_ColorVpLabelHighlight_get();
  public static readonly int ColorSnapAxisCenterHandle = MaxPlusPINVOKE.Colors_ColorSnapAxisCenterHandle_get();
  public static readonly int ColorSnapPointActive = MaxPlusPINVOKE.Colors_ColorSnapPointActive_get();
  public static readonly int ColorSnapPointSnapped = MaxPlusPINVOKE.Colors_ColorSnapPointSnapped_get();
  /// <summary>
  /// ColorTotal is read the same way as the others; the shown code does not relate its value to the
  /// fields above.
  /// </summary>
  public static readonly int ColorTotal = MaxPlusPINVOKE.Colors_ColorTotal_get();
}

}
