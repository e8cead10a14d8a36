/*
 * Exposes native super class ID constants as read-only static uint fields, and wraps an optional
 * native SuperClassIds object behind a HandleRef. Each field is filled by its own P/Invoke getter
 * on MaxPlusPINVOKE, and no instance is needed to read it. All the fields are read when the type
 * initializer runs, in textual order. A failure in any getter shows up as a
 * TypeInitializationException on first use of the class. Instances are created only inside the
 * assembly, from a raw pointer plus an ownership flag. Dispose and the finalizer share one release
 * path, which deletes the native object only when this wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class SuperClassIds : IDisposable {
  /// <summary>
  /// Pointer to the native object. The HandleRef keeps this wrapper reachable while the pointer is
  /// inside a native call, and Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete, so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. With false, the wrapper only
  /// forgets the pointer.
  /// </summary>
  internal SuperClassIds(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native calls receive a null pointer instead of this method
  /// throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(SuperClassIds obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when the wrapper was never disposed explicitly, because Dispose suppresses
  /// finalization. It calls Dispose on the finalizer thread.
  /// </summary>
  ~SuperClassIds() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance serializes concurrent Dispose calls on the same object.
    lock(this) {
      // A zero handle means the object is already disposed or was never attached, so repeated
      // calls skip the native delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the native delete, so a re-entrant or later call cannot
          // delete the object twice.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_SuperClassIds(swigCPtr);
        }
        // Zeroing the handle makes later getCPtr calls pass a null pointer instead of a freed
        // address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, so after the first Dispose the finalizer will not run.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each constant is fetched from native code during type initialization. The values never change
  /// afterwards and do not depend on any instance.
  /// </summary>
  public readonly static uint GenModApp = MaxPlusPINVOKE.SuperClassIds_GenModApp_get();
  public readonly static uint ModApp = MaxPlusPINVOKE.SuperClassIds_ModApp_get();
  public readonly static uint ObjectRefModApp = MaxPlusPINVOKE.SuperClassIds_ObjectRefModApp_get();
  public readonly static uint BaseNode = MaxPlusPINVOKE.SuperClassIds_BaseNode_get();
  public readonly static uint GenDerivedObject = MaxPlusPINVOKE.SuperClassIds_GenDerivedObject_get();
  public readonly static uint DerivedObject = MaxPlusPINVOKE.SuperClassIds_DerivedObject_get();
  public readonly static uint WsmDerivedObject = MaxPlusPINVOKE.SuperClassIds_WsmDerivedObject_get();
  public readonly static uint ParamBlock = MaxPlusPINVOKE.SuperClassIds_ParamBlock_get();
  public readonly static uint ParamBlock2 = MaxPlusPINVOKE.SuperClassIds_ParamBlock2_get();
  public readonly static uint EaseList = MaxPlusPINVOKE.SuperClassIds_EaseList_get();
  public readonly static uint AxisDisplay = MaxPlusPINVOKE.SuperClassIds_AxisDisplay_get();
  public readonly static uint MultiList = MaxPlusPINVOKE.SuperClassIds_MultiList_get();
  public readonly static uint NoteTrack = MaxPlusPINVOKE.SuperClassIds_NoteTrack_get();
  public readonly static uint TreeView = MaxPlusPINVOKE.SuperClassIds_TreeView_get();
  public readonly static uint Scene = MaxPlusPINVOKE.SuperClassIds_Scene_get();
  public readonly static uint GridRef = MaxPlusPINVOKE.SuperClassIds_GridRef_get();
  public readonly static uint ViewRef = MaxPlusPINVOKE.SuperClassIds_ViewRef_get();
  public readonly static uint BitmapDragAndDrop = MaxPlusPINVOKE.SuperClassIds_BitmapDragAndDrop_get();
  public readonly static uint AggMan = MaxPlusPINVOKE.SuperClassIds_AggMan_get();
  public readonly static uint MSWrapper = MaxPlusPINVOKE.SuperClassIds_MSWrapper_get();
  public readonly static uint Trackbar = MaxPlusPINVOKE.SuperClassIds_Trackbar_get();
  public readonly static uint MakeRefRest = MaxPlusPINVOKE.SuperClassIds_MakeRefRest_get();
  public readonly static uint DelRefRest = MaxPlusPINVOKE.SuperClassIds_DelRefRest_get();
  public readonly static uint AssignRef = MaxPlusPINVOKE.SuperClassIds_AssignRef_get();
  public readonly static uint Layer = MaxPlusPINVOKE.SuperClassIds_Layer_get();
  public readonly static uint GeomObject = MaxPlusPINVOKE.SuperClassIds_GeomObject_get();
  public readonly static uint Camera = MaxPlusPINVOKE.SuperClassIds_Camera_get();
  public readonly static uint Light = MaxPlusPINVOKE.SuperClassIds_Light_get();
  public readonly static uint Shape = MaxPlusPINVOKE.SuperClassIds_Shape_get();
  public readonly static uint Helper = MaxPlusPINVOKE.SuperClassIds_Helper_get();
  /// <summary>
  /// This field named System hides the System namespace inside the class body. Code here must use
  /// names imported by the using directive or write global::System.
  /// </summary>
  public readonly static uint System = MaxPlusPINVOKE.SuperClassIds_System_get();
  public readonly static uint Osm = MaxPlusPINVOKE.SuperClassIds_Osm_get();
  public readonly static uint Wsm = MaxPlusPINVOKE.SuperClassIds_Wsm_get();
  public readonly static uint WSMObject = MaxPlusPINVOKE.SuperClassIds_WSMObject_get();
  public readonly static uint Import = MaxPlusPINVOKE.SuperClassIds_Import_get();
  public readonly static uint Export = MaxPlusPINVOKE.SuperClassIds_Export_get();
  public readonly static uint BmmStorage = MaxPlusPINVOKE.SuperClassIds_BmmStorage_get();
  public readonly static uint BmmFilter = MaxPlusPINVOKE.SuperClassIds_BmmFilter_get();
  public readonly static uint BmmIO = MaxPlusPINVOKE.SuperClassIds_BmmIO_get();
  public readonly static uint BmmDiter = MaxPlusPINVOKE.SuperClassIds_BmmDiter_get();
  public readonly static uint BmmColorcut = MaxPlusPINVOKE.SuperClassIds_BmmColorcut_get();
  public readonly static uint UserDataType = MaxPlusPINVOKE.SuperClassIds_UserDataType_get();
  public readonly static uint Material = MaxPlusPINVOKE.SuperClassIds_Material_get();
  public readonly static uint Texmap = MaxPlusPINVOKE.SuperClassIds_Texmap_get();
  public readonly static uint UVGen = MaxPlusPINVOKE.SuperClassIds_UVGen_get();
  public readonly static uint XYZGen = MaxPlusPINVOKE.SuperClassIds_XYZGen_get();
  public readonly static uint TexOutput = MaxPlusPINVOKE.SuperClassIds_TexOutput_get();
  public readonly static uint SoundObj = MaxPlusPINVOKE.SuperClassIds_SoundObj_get();
  public readonly static uint Flt = MaxPlusPINVOKE.SuperClassIds_Flt_get();
  public readonly static uint Renderer = MaxPlusPINVOKE.SuperClassIds_Renderer_get();
  public readonly static uint BezFont = MaxPlusPINVOKE.SuperClassIds_BezFont_get();
  public readonly static uint RefMaker = MaxPlusPINVOKE.SuperClassIds_RefMaker_get();
  public readonly static uint Atmospheric = MaxPlusPINVOKE.SuperClassIds_Atmospheric_get();
  public readonly static uint Utility = MaxPlusPINVOKE.SuperClassIds_Utility_get();
  public readonly static uint TrackView = MaxPlusPINVOKE.SuperClassIds_TrackView_get();
  public readonly static uint MoCapDevice = MaxPlusPINVOKE.SuperClassIds_MoCapDevice_get();
  public readonly static uint MoCapDeviceBInding = MaxPlusPINVOKE.SuperClassIds_MoCapDeviceBInding_get();
  public readonly static uint OSnap = MaxPlusPINVOKE.SuperClassIds_OSnap_get();
  public readonly static uint TexMapContainer = MaxPlusPINVOKE.SuperClassIds_TexMapContainer_get();
  public readonly static uint RenderEffect = MaxPlusPINVOKE.SuperClassIds_RenderEffect_get();
  public readonly static uint RenderElement = MaxPlusPINVOKE.SuperClassIds_RenderElement_get();
  public readonly static uint FilterKernel = MaxPlusPINVOKE.SuperClassIds_FilterKernel_get();
  public readonly static uint Shader = MaxPlusPINVOKE.SuperClassIds_Shader_get();
  public readonly static uint ColorPicker = MaxPlusPINVOKE.SuperClassIds_ColorPicker_get();
  public readonly static uint ShadowGenerator = MaxPlusPINVOKE.SuperClassIds_ShadowGenerator_get();
  public readonly static uint Gup = MaxPlusPINVOKE.SuperClassIds_Gup_get();
  public readonly static uint SchematicViewUtility = MaxPlusPINVOKE.SuperClassIds_SchematicViewUtility_get();
  public readonly static uint Sampler = MaxPlusPINVOKE.SuperClassIds_Sampler_get();
  public readonly static uint ControllerFloat = MaxPlusPINVOKE.SuperClassIds_ControllerFloat_get();
  public readonly static uint ControllerPoint3 = MaxPlusPINVOKE.SuperClassIds_ControllerPoint3_get();
  public readonly static uint ControllerMatrix3 = MaxPlusPINVOKE.SuperClassIds_ControllerMatrix3_get();
  public readonly static uint ControllerPosition = MaxPlusPINVOKE.SuperClassIds_ControllerPosition_get();
  public readonly static uint ControllerRotation = MaxPlusPINVOKE.SuperClassIds_ControllerRotation_get();
  public readonly static uint ControllerScale = MaxPlusPINVOKE.SuperClassIds_ControllerScale_get();
  public readonly static uint ControllerMorph = MaxPlusPINVOKE.SuperClassIds_ControllerMorph_get();
  public readonly static uint PointControllerContainer = MaxPlusPINVOKE.SuperClassIds_PointControllerContainer_get();
  public readonly static uint ControllerPoint4 = MaxPlusPINVOKE.SuperClassIds_ControllerPoint4_get();
  public readonly static uint ControllerPoint2 = MaxPlusPINVOKE.SuperClassIds_ControllerPoint2_get();
  public readonly static uint ControllerUsertype = MaxPlusPINVOKE.SuperClassIds_ControllerUsertype_get();
  /// <summary>
  /// Adding a constant needs a matching getter in MaxPlusPINVOKE. A missing native export fails the
  /// whole type initializer, not just this field.
  /// </summary>
  public readonly static uint ControllerDriverblock = MaxPlusPINVOKE.SuperClassIds_ControllerDriverblock_get();
}

}
