/*
 * Exposes a table of native ids to .NET code. Each static read-only property calls one
 * MaxPlusPINVOKE getter and turns the returned pointer into an Interface_ID wrapper, or into null
 * when the pointer is zero. The instance side and the static side share no state. The properties
 * never read swigCPtr, so they work without any InterfaceIds object, while an instance only tracks
 * one native pointer and whether it must free that pointer. Teardown goes through Dispose, which
 * the finalizer also calls, and which deletes the native object at most once and only when the
 * instance owns it.
 */
namespace Autodesk.Max.MaxPlus {

/**
 * <code>InterfaceIds</code> exposes a set of predefined interface ids of the native SDK.
 */
using global::System;
using global::System.Runtime.InteropServices;
using global::System.ComponentModel;

/// <summary>
/// Only code in this assembly can create instances, because the constructor is internal. Outside
/// code reaches the ids through the static properties, which need no instance. IDisposable here
/// covers the instance pointer alone: disposing an instance has no effect on the Interface_ID
/// objects the properties return.
/// </summary>
public class InterfaceIds : IDisposable {
  /// <summary>
  /// Native pointer held for this instance. HandleRef ties it to this managed object, so during a
  /// P/Invoke call that takes it the wrapper cannot be collected and finalized mid-call. It reads
  /// IntPtr.Zero after Dispose, which is how Dispose recognises a repeat call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object itself. It is protected, so subclasses
  /// can read or change it. Dispose sets it to false before deleting, so ownership is given up
  /// once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer rather than creating one. cMemoryOwn decides whether Dispose
  /// later calls delete_InterfaceIds. Pass true only when no other code will release the same
  /// pointer. With false, this wrapper never deletes it.
  /// </summary>
  internal InterfaceIds(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps an instance for passing to native calls. A null argument yields a HandleRef over
  /// IntPtr.Zero instead of throwing, so native code receives a null pointer. A disposed instance
  /// also yields IntPtr.Zero, because Dispose reset the field.
  /// </summary>
  internal static HandleRef getCPtr(InterfaceIds obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread only if Dispose was never called, because Dispose suppresses
  /// finalization. It reuses Dispose, so an owned native object is still deleted when the wrapper
  /// is collected without explicit disposal.
  /// </summary>
  ~InterfaceIds() {
    Dispose();
  }

  /// <summary>
  /// Virtual so subclasses can release their own resources; an override should still reach this
  /// method so the native delete happens. Calling it several times is allowed. Only the first call
  /// with a nonzero handle does any work; later calls just suppress finalization again.
  /// </summary>
  public virtual void Dispose() {
    // Locking on the instance serialises concurrent Dispose calls from several threads, so the
    // handle test and the reset below act as one step.
    lock(this) {
      // A zero handle means the instance was already disposed or was built around a zero pointer.
      // Both cases skip the native delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native call. If delete_InterfaceIds throws, or Dispose is reached
          // again, the delete is not attempted a second time.
          swigCMemOwn = false;
          // Frees the native object through the P/Invoke layer. Reached only when this wrapper
          // owns the memory and the handle is still nonzero.
          MaxPlusPINVOKE.delete_InterfaceIds(swigCPtr);
        }
        // The reset happens whether or not this wrapper owned the memory. A non-owning instance
        // therefore also stops handing out the pointer after Dispose, and getCPtr returns
        // IntPtr.Zero for it from then on.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, repeat calls included. After an explicit Dispose the finalizer no
      // longer runs, so the object skips the finalization queue.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every property below follows the same three steps. It calls the matching MaxPlusPINVOKE
  /// getter, compares the pointer with IntPtr.Zero, and wraps a nonzero pointer in a new
  /// Interface_ID. Nothing is cached, so each read makes one native call and allocates at most one
  /// wrapper.
  /// </summary>
  public static Interface_ID IidActionItem { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidActionItem_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Two reads of IidActionTable call InterfaceIds_IidActionTable_get twice and construct two
  /// Interface_ID objects. object.ReferenceEquals on them is therefore false even when both wrap
  /// the same pointer. Do not rely on reference identity to compare ids.
  /// </summary>
  public static Interface_ID IidActionTable { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidActionTable_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// The second Interface_ID constructor argument is the constant false for every property and is
  /// never derived from the getter. In this class's own constructor, that position is the ownership
  /// flag.
  /// </summary>
  public static Interface_ID ActionMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ActionMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Any property can return null, Base included. The property does not throw when the native side
  /// returns no pointer, so callers should test the result before passing the id on.
  /// </summary>
  public static Interface_ID Base { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Base_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Property names map one-to-one onto getter names: the getter is InterfaceIds_ plus the property
  /// name plus _get. Fpbitmapproxymanager, for example, calls
  /// InterfaceIds_Fpbitmapproxymanager_get. Keep this pairing when adding or renaming entries.
  /// </summary>
  public static Interface_ID Fpbitmapproxymanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Fpbitmapproxymanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID BitmapIolayerClass { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_BitmapIolayerClass_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Layer and the later Layer entries (LayerController, Layerproperties, Layermanager,
  /// Layerdisplayproperties) use separate getters. None is derived from another, so each can be
  /// null independently.
  /// </summary>
  public static Interface_ID Layer { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Layer_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Ibitmappager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Ibitmappager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Inetcreatehelpers { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Inetcreatehelpers_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Digits at the end of a name, as in ColorSwatchRenamerInterface51, are part of the getter name
  /// only. Nothing in this class parses or interprets them.
  /// </summary>
  public static Interface_ID ColorSwatchRenamerInterface51 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ColorSwatchRenamerInterface51_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ExposureMaterialControl { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ExposureMaterialControl_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidIhelpsystem { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidIhelpsystem_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID BrowserMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_BrowserMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID BrowserInterfaceDesc { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_BrowserInterfaceDesc_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ColorMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ColorMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID CommandPanel { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_CommandPanel_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Property reads are static and take no lock, unlike Dispose. Whether a read may run on any
  /// thread depends only on the native getter.
  /// </summary>
  public static Interface_ID D3d9GraphicsWindow { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_D3d9GraphicsWindow_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Datachannel { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Datachannel_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Facedatachannel { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Facedatachannel_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID DndMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_DndMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Dx9PixelShader { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Dx9PixelShader_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Dx9VertexShader { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Dx9VertexShader_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID EmissionColor { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_EmissionColor_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Epoly { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Epoly_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Facedatamgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Facedatamgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Despite its name, Null returns a non-null Interface_ID whenever its getter returns a nonzero
  /// pointer. Only a zero pointer gives C# null, exactly as for every other property.
  /// </summary>
  public static Interface_ID Null { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Null_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Fp { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Fp_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Fpmixin { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Fpmixin_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID FpinterfacedescId { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_FpinterfacedescId_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Igripmanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Igripmanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IhardwareMaterial { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IhardwareMaterial_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// IhardwareMaterial, IhardwareMaterial2 and IhardwareMaterial3 each have their own getter. When
  /// one getter returns zero, its property returns null and does not fall back to a neighbour.
  /// </summary>
  public static Interface_ID IhardwareMaterial2 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IhardwareMaterial2_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IhardwareMaterial3 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IhardwareMaterial3_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IhardwareMesh { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IhardwareMesh_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IhardwareMnmesh { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IhardwareMnmesh_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID HardwareRenderer { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_HardwareRenderer_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID HardwareRendererSt { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_HardwareRendererSt_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID D3dhwmeshcachemanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_D3dhwmeshcachemanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID HardwareShader { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_HardwareShader_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Nothing here catches exceptions. Anything the getter call throws leaves the property get, and
  /// no wrapper is built.
  /// </summary>
  public static Interface_ID IkFp { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IkFp_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IkchainFp { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IkchainFp_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID MszipMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_MszipMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Mtledit { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Mtledit_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidInewsubmapnotification { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidInewsubmapnotification_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// The return type is Interface_ID for every entry. Once a value is stored in a variable, only
  /// the property it came from tells it apart at the call site.
  /// </summary>
  public static Interface_ID Inode { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Inode_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iparamblock2postloadinfoId { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iparamblock2postloadinfoId_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ParamwireMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ParamwireMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Pointcache { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Pointcache_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Pointcachewsm { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Pointcachewsm_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Particlecache { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Particlecache_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Lag { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Lag_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Imaterial { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Imaterial_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Imb { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Imb_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Refhierarchy { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Refhierarchy_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID RollupSettings { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_RollupSettings_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID SpringController { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_SpringController_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Rotwindup { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Rotwindup_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID PathConstraint { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_PathConstraint_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID LinkConstraint { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_LinkConstraint_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// The properties are static and have no backing fields, so there is no initialisation order
  /// among them. OrientConstraint can be read before or after any other entry, and on the managed
  /// side one read never changes the result of another.
  /// </summary>
  public static Interface_ID OrientConstraint { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_OrientConstraint_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID PosConstraint { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_PosConstraint_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID LookatConstraint { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_LookatConstraint_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID BoolControl { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_BoolControl_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IlookatcontrolExtension { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IlookatcontrolExtension_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ListController { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ListController_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID SplineikControl { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_SplineikControl_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID SplineikControlInterface2 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_SplineikControlInterface2_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iassignvertexcolors { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iassignvertexcolors_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Entries ending in R7, like IassignvertexcolorsR7, are not aliases of their unsuffixed
  /// partners. Each of these pairs calls two separate getters.
  /// </summary>
  public static Interface_ID IassignvertexcolorsR7 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IassignvertexcolorsR7_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Ivertexpaint { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Ivertexpaint_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IvertexpaintR7 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IvertexpaintR7_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Timeslider { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Timeslider_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Statuspanel { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Statuspanel_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Bmpio through Rgbio follow the same pattern as the rest. Each read returns a fresh wrapper, so
  /// store the result in a local to avoid repeated native calls inside a loop.
  /// </summary>
  public static Interface_ID Bmpio { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Bmpio_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Jpegio { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Jpegio_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Pngio { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Pngio_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Tgaio { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Tgaio_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Rlaio { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Rlaio_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Rpfio { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Rpfio_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Rgbio { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Rgbio_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// The capital A in IAttachctrl is kept as written and matches the getter
  /// InterfaceIds_IAttachctrl_get.
  /// </summary>
  public static Interface_ID IAttachctrl { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IAttachctrl_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID TreeviewUi { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_TreeviewUi_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID TreeviewOps { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_TreeviewOps_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Itrackviews { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Itrackviews_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID TrackSelsetMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_TrackSelsetMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Unwrap and UnwrapInterface2 to UnwrapInterface4 are four distinct getters. A caller that wants
  /// one of them from a particular set has to read each candidate and test it for null itself,
  /// because this class has no selection logic.
  /// </summary>
  public static Interface_ID Unwrap { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Unwrap_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID UnwrapInterface2 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_UnwrapInterface2_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID UnwrapInterface3 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_UnwrapInterface3_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID UnwrapInterface4 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_UnwrapInterface4_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID BlockMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_BlockMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID BlockrefComponent { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_BlockrefComponent_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID AddBlockrefComponent { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_AddBlockrefComponent_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID RemoveBlockrefComponent { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_RemoveBlockrefComponent_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID EditNormalsMod { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_EditNormalsMod_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID EpolyMod { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_EpolyMod_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID EpolyMod13 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_EpolyMod13_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Luminaire { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Luminaire_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Morphbybone { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Morphbybone_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID InstanceMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_InstanceMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Skinpose { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Skinpose_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// None of these properties goes through getCPtr or swigCPtr. Disposing an InterfaceIds instance,
  /// or never creating one, makes no difference to what they return.
  /// </summary>
  public static Interface_ID IidAnimTrack { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidAnimTrack_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID LsArealightcustattrib { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_LsArealightcustattrib_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ManipPlane { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ManipPlane_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ManipGizmo { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ManipGizmo_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ManipMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ManipMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID SimpleManip { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_SimpleManip_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID TrackbarFilterManager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_TrackbarFilterManager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Trackbar { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Trackbar_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID MainMax { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_MainMax_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Meshselectconvert { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Meshselectconvert_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Imnmeshutilities8 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Imnmeshutilities8_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Imntempdata10 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Imntempdata10_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Imnmeshutilities10 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Imnmeshutilities10_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Imnmeshutilities13 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Imnmeshutilities13_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Null results are decided per read. A getter that returns zero on one read and a pointer on a
  /// later one gives null and then a wrapper, because no result is remembered.
  /// </summary>
  public static Interface_ID NaturalLightClass { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_NaturalLightClass_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Sunlight { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Sunlight_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Skylight { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Skylight_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidNodeDisplayCallbackEx { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidNodeDisplayCallbackEx_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Ixtcaccess { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Ixtcaccess_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidIilluminationcomponents { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidIilluminationcomponents_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID InterfaceTimeBasedConverter { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_InterfaceTimeBasedConverter_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidIosnapmanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidIosnapmanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidIosnapmanager7 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidIosnapmanager7_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Reading Radiosity, for example, inside a loop of 1,000 iterations makes 1,000 native calls and
  /// creates up to 1,000 Interface_ID objects. Store the value once when it is needed repeatedly.
  /// </summary>
  public static Interface_ID Radiosity { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Radiosity_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IradiosityeffectExtension { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IradiosityeffectExtension_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IradiosityRenderParameters { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IradiosityRenderParameters_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID RadiosityMesh { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_RadiosityMesh_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Irenderelementrequirements { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Irenderelementrequirements_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IrendElemMgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IrendElemMgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ScanlineRenderer { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ScanlineRenderer_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Scenetraversal { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Scenetraversal_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Cac { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Cac_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID AreaShadowType { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_AreaShadowType_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID BezierShapeInterfaceEx41 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_BezierShapeInterfaceEx41_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Bitmaptex { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Bitmaptex_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ToneOperator { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ToneOperator_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ItoneoperatorExtension { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ItoneoperatorExtension_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iautotangentman { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iautotangentman_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// The getter calls take no arguments. A property's result depends only on what the native side
  /// returns at that moment, not on any managed input.
  /// </summary>
  public static Interface_ID IidIbatchrendermanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidIbatchrendermanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidIbatchrenderview { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidIbatchrenderview_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Ibrushpresetmgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Ibrushpresetmgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IspecularCompositeShaderId { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IspecularCompositeShaderId_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidIcontainermanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidIcontainermanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidIcontainerpreferences { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidIcontainerpreferences_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidContainer { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidContainer_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidContainer13 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidContainer13_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID CustattribCollapseManager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_CustattribCollapseManager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID DaylightControlledLightSystem { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_DaylightControlledLightSystem_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID DaylightsystemFactory { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_DaylightsystemFactory_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Entries whose names carry an Iid prefix and entries without it take the same code path. The
  /// prefix only changes which getter is named.
  /// </summary>
  public static Interface_ID IidDaylightSystemFactory2 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidDaylightSystemFactory2_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID DaylightSystem { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_DaylightSystem_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidDaylightSystem2 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidDaylightSystem2_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidDaylightSystem3 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidDaylightSystem3_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Idxmaterial { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Idxmaterial_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Idxmaterial2 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Idxmaterial2_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Idxmaterial3 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Idxmaterial3_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Fileresolutionmgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Fileresolutionmgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Frametagmanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Frametagmanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IgeometrycheckerManager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IgeometrycheckerManager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// The only check on the getter's pointer is the comparison with IntPtr.Zero. Any nonzero value
  /// is wrapped as is.
  /// </summary>
  public static Interface_ID GlobalDxDisplayManager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_GlobalDxDisplayManager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Ianimlayercontrolmanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Ianimlayercontrolmanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID LayerController { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_LayerController_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Layerproperties { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Layerproperties_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Layermanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Layermanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Layerdisplayproperties { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Layerdisplayproperties_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IlightUnitsFo { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IlightUnitsFo_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidLimitControl { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidLimitControl_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iloadsaveanimation { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iloadsaveanimation_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidLockedContainerUpdate { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidLockedContainerUpdate_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Ilockedtracksman { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Ilockedtracksman_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ImaterialBrowserEntryInfo { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ImaterialBrowserEntryInfo_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidMaterialViewportShading { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidMaterialViewportShading_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ImtlbrowserfilterManager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ImtlbrowserfilterManager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Imtlbrowserfilter { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Imtlbrowserfilter_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IsubmtlmapBrowserfilter { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IsubmtlmapBrowserfilter_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ImtlrenderCompatibilityMtlbase { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ImtlrenderCompatibilityMtlbase_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ImtlrenderCompatibilityRenderer { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ImtlrenderCompatibilityRenderer_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// This class keeps no reference to a returned wrapper. A caller that needs an id for a while
  /// should hold its own reference.
  /// </summary>
  public static Interface_ID IidNamedSelectionSetManager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidNamedSelectionSetManager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID NodeBakeProperties { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_NodeBakeProperties_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID NodeBakeProjProperties { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_NodeBakeProjProperties_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID NodeDisplayproperties { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_NodeDisplayproperties_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Nodeexposure { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Nodeexposure_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID NodeexposureInterfaceToappend { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_NodeexposureInterfaceToappend_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Nodegiproperties { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Nodegiproperties_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Nodegiproperties2 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Nodegiproperties2_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Nodelayerproperties { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Nodelayerproperties_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Nodementalrayproperties { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Nodementalrayproperties_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidNodemonitor { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidNodemonitor_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidNodetransformmonitor { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidNodetransformmonitor_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Particleobjectext { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Particleobjectext_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Pathconfig { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Pathconfig_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// No property has a setter, so managed code cannot replace any id.
  /// </summary>
  public static Interface_ID Iprojectionmod { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iprojectionmod_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iprojectionmod10 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iprojectionmod10_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iprojectionmoddata { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iprojectionmoddata_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iprojectionintersectormgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iprojectionintersectormgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iprojectionrendermgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iprojectionrendermgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IprojectionWorkingmodelinfo { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IprojectionWorkingmodelinfo_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iradiositypreferences { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iradiositypreferences_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IidReftargmonitorClass { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidReftargmonitorClass_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Irtshaderparameterbinding { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Irtshaderparameterbinding_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Isceneeventcallback { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Isceneeventcallback_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Inodeeventcallback { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Inodeeventcallback_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Isceneeventmanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Isceneeventmanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// These ids are not reachable through an instance reference. They are static, and C# rejects
  /// access to static members through an instance.
  /// </summary>
  public static Interface_ID IidIscenestatemanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IidIscenestatemanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IshadecontextExtension8 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IshadecontextExtension8_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Meshdeformpw { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Meshdeformpw_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Patchdeformpw { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Patchdeformpw_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID TabDialogManager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_TabDialogManager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID TabbedDialog { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_TabbedDialog_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// A new id is added as another property of this same shape, with its own MaxPlusPINVOKE getter.
  /// Keep the zero test: without it, a property would return a wrapper around IntPtr.Zero instead
  /// of null.
  /// </summary>
  public static Interface_ID TabDialogObject { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_TabDialogObject_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID IutilFo { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IutilFo_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iviewportbuttonmanager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iviewportbuttonmanager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ViewportShaderManager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ViewportShaderManager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ViewportShaderManagerInterface2 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ViewportShaderManagerInterface2_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ViewportShaderManagerInterface3 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ViewportShaderManagerInterface3_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ViewportShaderClient { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ViewportShaderClient_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ViewportShader9Client { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ViewportShader9Client_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// The conditional expression yields null typed as Interface_ID. Callers can use the ?. operator
  /// to skip work when the getter gives no pointer.
  /// </summary>
  public static Interface_ID IdxShaderManager { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_IdxShaderManager_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iviewportshadingmgr { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iviewportshadingmgr_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iviewportshadingmgr2 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iviewportshadingmgr2_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Iworkingpivot { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Iworkingpivot_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID MnNormalSpec { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_MnNormalSpec_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Nodeshadingproperties { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Nodeshadingproperties_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Nodevalidity { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Nodevalidity_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Painterinterfacev5 { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Painterinterfacev5_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// MnNormalSpec and MeshNormalSpec call different getters. Neither property's result is computed
  /// from the other.
  /// </summary>
  public static Interface_ID MeshNormalSpec { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_MeshNormalSpec_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Rws { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Rws_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID ParserLoader { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_ParserLoader_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID EffectFile { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_EffectFile_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Each wrapper is built from the getter's pointer and the constant false, nothing else. No name,
  /// index or other data from this class travels with it.
  /// </summary>
  public static Interface_ID Xmlanimtreeentry { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Xmlanimtreeentry_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Xmlanimtreeentrylist { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Xmlanimtreeentrylist_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID Nodeandanims { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Nodeandanims_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  public static Interface_ID WireController { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_WireController_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
  /// <summary>
  /// Pipelineclient ends the list. Property order carries no meaning, because each property names
  /// its own getter and none refers to its neighbours.
  /// </summary>
  public static Interface_ID Pipelineclient { get { IntPtr cPtr = MaxPlusPINVOKE.InterfaceIds_Pipelineclient_get(); return (cPtr == IntPtr.Zero) ? null : new Interface_ID(cPtr, false); } }
}

}
