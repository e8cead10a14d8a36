/*
 * Wraps a native notification-codes object behind an IDisposable handle and exposes a long list of
 * integer notification codes as static fields. Each code is read through its own MaxPlusPINVOKE
 * getter when the class's static fields are initialized, so the numbers come from the native side
 * at run time rather than being written in this source. An instance carries only a native pointer
 * and an ownership flag: the constructor sets both, getCPtr passes the pointer to interop calls,
 * and Dispose or the finalizer releases it. Reading a code needs no instance, because every code
 * field is static.
 */
namespace Autodesk.Max.MaxPlus
{
  /// <summary>
  /// Implements IDisposable so a caller can release the native object at a known point with a using
  /// block or an explicit Dispose call, instead of waiting for the finalizer. The static code
  /// fields below do not depend on any instance being alive or disposed.
  /// </summary>
  public class NotificationCodes : System.IDisposable
  {
    /// <summary>
    /// Holds the native pointer together with this wrapper. Wrapping it in HandleRef keeps the
    /// wrapper from being collected while a P/Invoke call that receives it is still running. It is
    /// set to a zero handle once Dispose has run, and that zero value is how later Dispose calls
    /// know there is nothing left to release.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True while this wrapper is responsible for deleting the native object; it is protected, so
    /// derived types can read or change ownership. Dispose clears it before deleting, so this
    /// wrapper deletes a given native object at most once.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Internal, so only code in this assembly can wrap a raw pointer. Passing cMemoryOwn as true
    /// makes Dispose delete the native object; passing false means the wrapper only borrows the
    /// pointer, and Dispose merely forgets it.
    /// </summary>
    internal NotificationCodes(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
      swigCMemOwn = cMemoryOwn;
      // Pairs the pointer with this instance. For example, new NotificationCodes(p, true) stores p
      // with ownership, and a later Dispose deletes p exactly once; new NotificationCodes(p,
      // false) stores p, and Dispose never deletes it.
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Used when a wrapper must be passed to a native call. A null argument yields a HandleRef with
    /// a null wrapper and IntPtr.Zero, so the native side receives a null pointer instead of this
    /// method throwing a NullReferenceException.
    /// </summary>
    internal static System.Runtime.InteropServices.HandleRef getCPtr(NotificationCodes obj)
    {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs on the finalizer thread only if Dispose was never called. It reuses Dispose, so both
    /// paths go through one release routine. After a successful Dispose, SuppressFinalize keeps
    /// this from running at all.
    /// </summary>
    ~NotificationCodes()
    {
      Dispose();
    }

    /// <summary>
    /// Virtual, so a derived wrapper can extend the cleanup. A second call does not touch the
    /// native object again, because the first call leaves the handle at zero.
    /// </summary>
    public virtual void Dispose()
    {
      // Locks on the instance, so two threads disposing the same wrapper cannot both see a
      // non-zero handle and both delete it. The same applies when an explicit Dispose overlaps the
      // finalizer's call.
      lock (this)
      {
        // A zero handle means either that the wrapper was built around a null pointer or that
        // Dispose already ran. In both cases there is nothing to delete or reset, and only the
        // finalizer suppression below runs.
        if (swigCPtr.Handle != System.IntPtr.Zero)
        {
          // A borrowed pointer, where cMemoryOwn was false, skips deletion and only has its handle
          // cleared below.
          if (swigCMemOwn)
          {
            // Ownership is cleared before the native delete. If the delete call throws, the handle
            // stays non-zero, but a later Dispose finds the flag false, skips the delete and only
            // zeroes the handle, so the same pointer is never deleted twice here.
            swigCMemOwn = false;
            // Passes the HandleRef rather than a bare IntPtr, so the wrapper stays reachable for
            // as long as the native delete runs.
            MaxPlusPINVOKE.delete_NotificationCodes(swigCPtr);
          }
          // Replaces the handle with a zero one whether or not the native object was deleted, so
          // getCPtr on this instance afterwards returns IntPtr.Zero. Trace for an owned pointer:
          // the first Dispose deletes and zeroes; the second sees zero at the check above and goes
          // straight to SuppressFinalize.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        // Sits inside the lock but outside the handle check, so it runs on every call, even when
        // the handle was already zero. After it the runtime does not run the finalizer for this
        // object.
        System.GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Like every code below, this is static readonly rather than const: its value comes from a
    /// native getter while the type's static fields are initialized, in the order they appear in
    /// this file. So these fields cannot serve as switch case labels, attribute arguments or
    /// default parameter values; compare against them with == instead. If any getter throws, type
    /// initialization fails with TypeInitializationException, and the class cannot be used for the
    /// rest of the process.
    /// </summary>
    public static readonly int MatlibPreOpen = MaxPlusPINVOKE.NotificationCodes_MatlibPreOpen_get();
    /// <summary>
    /// There is no static constructor, so the runtime may run all these initializers at any point
    /// before the first static field is read, not necessarily at that exact moment. Code that reads
    /// a code before the native library is ready would therefore fail during type initialization.
    /// </summary>
    public static readonly int MatlibPostOpen = MaxPlusPINVOKE.NotificationCodes_MatlibPostOpen_get();
    public static readonly int MatlibPreSave = MaxPlusPINVOKE.NotificationCodes_MatlibPreSave_get();
    public static readonly int MatlibPostSave = MaxPlusPINVOKE.NotificationCodes_MatlibPostSave_get();
    public static readonly int MatlibPreMerge = MaxPlusPINVOKE.NotificationCodes_MatlibPreMerge_get();
    public static readonly int MatlibPostMerge = MaxPlusPINVOKE.NotificationCodes_MatlibPostMerge_get();
    /// <summary>
    /// The scene and object xref merge codes follow the Pre and Post naming of the material library
    /// codes above. Each half is a separate native read, and nothing here ties one value to the
    /// other, so a handler that reacts to both halves must compare against both fields.
    /// </summary>
    public static readonly int SceneXrefPreMerge = MaxPlusPINVOKE.NotificationCodes_SceneXrefPreMerge_get();
    public static readonly int SceneXrefPostMerge = MaxPlusPINVOKE.NotificationCodes_SceneXrefPostMerge_get();
    public static readonly int ObjectXrefPreMerge = MaxPlusPINVOKE.NotificationCodes_ObjectXrefPreMerge_get();
    public static readonly int ObjectXrefPostMerge = MaxPlusPINVOKE.NotificationCodes_ObjectXrefPostMerge_get();
    /// <summary>
    /// The scene-state codes mix Pre/Post pairs for save and restore with single codes for delete
    /// and rename. Each value, paired or not, comes from its own getter.
    /// </summary>
    public static readonly int ScenestatePreSave = MaxPlusPINVOKE.NotificationCodes_ScenestatePreSave_get();
    public static readonly int ScenestatePostSave = MaxPlusPINVOKE.NotificationCodes_ScenestatePostSave_get();
    public static readonly int ScenestatePreRestore = MaxPlusPINVOKE.NotificationCodes_ScenestatePreRestore_get();
    public static readonly int ScenestatePostRestore = MaxPlusPINVOKE.NotificationCodes_ScenestatePostRestore_get();
    public static readonly int ScenestateDelete = MaxPlusPINVOKE.NotificationCodes_ScenestateDelete_get();
    public static readonly int ScenestateRename = MaxPlusPINVOKE.NotificationCodes_ScenestateRename_get();
    /// <summary>
    /// The undo and redo codes are read in the order written: pre-undo, pre-redo, post-undo, then
    /// the two post fields that follow.
    /// </summary>
    public static readonly int ScenePreUndo = MaxPlusPINVOKE.NotificationCodes_ScenePreUndo_get();
    public static readonly int ScenePreRedo = MaxPlusPINVOKE.NotificationCodes_ScenePreRedo_get();
    public static readonly int ScenePostUndo = MaxPlusPINVOKE.NotificationCodes_ScenePostUndo_get();
    /// <summary>
    /// ScenePostRefo and ScenePostRedo on the next line are separate fields, each filled by its own
    /// getter. Nothing in this class makes their values equal or different, so code that matches
    /// one does not automatically match the other.
    /// </summary>
    public static readonly int ScenePostRefo = MaxPlusPINVOKE.NotificationCodes_ScenePostRefo_get();
    public static readonly int ScenePostRedo = MaxPlusPINVOKE.NotificationCodes_ScenePostRedo_get();
    /// <summary>
    /// The file process codes are distinct fields from FilePreOpen, FilePostOpen, FilePreSave and
    /// FilePostSave further down. Each is read separately, so code that compares against one of
    /// them does not match the other.
    /// </summary>
    public static readonly int FilePreOpenProcess = MaxPlusPINVOKE.NotificationCodes_FilePreOpenProcess_get();
    public static readonly int FilePostOpenProcess = MaxPlusPINVOKE.NotificationCodes_FilePostOpenProcess_get();
    public static readonly int FilePreSaveProcess = MaxPlusPINVOKE.NotificationCodes_FilePreSaveProcess_get();
    public static readonly int FilePostSaveProcess = MaxPlusPINVOKE.NotificationCodes_FilePostSaveProcess_get();
    /// <summary>
    /// These two codes, and the proxy start and end codes after them, again come as separately read
    /// halves of a named pair.
    /// </summary>
    public static readonly int AtsPreRepathPhase = MaxPlusPINVOKE.NotificationCodes_AtsPreRepathPhase_get();
    public static readonly int AtsPostRepathPhase = MaxPlusPINVOKE.NotificationCodes_AtsPostRepathPhase_get();
    public static readonly int ProxyTemporaryDisableStart = MaxPlusPINVOKE.NotificationCodes_ProxyTemporaryDisableStart_get();
    public static readonly int ProxyTemporaryDisableEnd = MaxPlusPINVOKE.NotificationCodes_ProxyTemporaryDisableEnd_get();
    /// <summary>
    /// The named selection set codes combine three single events (created, deleted, renamed) with a
    /// Pre/Post pair for modification.
    /// </summary>
    public static readonly int NamedSelSetCreated = MaxPlusPINVOKE.NotificationCodes_NamedSelSetCreated_get();
    public static readonly int NamedSelSetDeleted = MaxPlusPINVOKE.NotificationCodes_NamedSelSetDeleted_get();
    public static readonly int NamedSelSetRenamed = MaxPlusPINVOKE.NotificationCodes_NamedSelSetRenamed_get();
    public static readonly int NamedSelSetPreModify = MaxPlusPINVOKE.NotificationCodes_NamedSelSetPreModify_get();
    public static readonly int NamedSelSetPostModify = MaxPlusPINVOKE.NotificationCodes_NamedSelSetPostModify_get();
    /// <summary>
    /// From here through PostNodeBasicPropChanged there are eight Pre/Post pairs of node property
    /// change codes, sixteen fields in all, each initialized by its own native call.
    /// </summary>
    public static readonly int PreNodeGeneralPropChanged = MaxPlusPINVOKE.NotificationCodes_PreNodeGeneralPropChanged_get();
    public static readonly int PostNodeGeneralPropChanged = MaxPlusPINVOKE.NotificationCodes_PostNodeGeneralPropChanged_get();
    public static readonly int PreNodeGiPropChanged = MaxPlusPINVOKE.NotificationCodes_PreNodeGiPropChanged_get();
    public static readonly int PostNodeGiPropChanged = MaxPlusPINVOKE.NotificationCodes_PostNodeGiPropChanged_get();
    public static readonly int PreNodeMentalrayPropChanged = MaxPlusPINVOKE.NotificationCodes_PreNodeMentalrayPropChanged_get();
    public static readonly int PostNodeMentalrayPropChanged = MaxPlusPINVOKE.NotificationCodes_PostNodeMentalrayPropChanged_get();
    public static readonly int PreNodeBonePropChanged = MaxPlusPINVOKE.NotificationCodes_PreNodeBonePropChanged_get();
    public static readonly int PostNodeBonePropChanged = MaxPlusPINVOKE.NotificationCodes_PostNodeBonePropChanged_get();
    public static readonly int PreNodeUserPropChanged = MaxPlusPINVOKE.NotificationCodes_PreNodeUserPropChanged_get();
    public static readonly int PostNodeUserPropChanged = MaxPlusPINVOKE.NotificationCodes_PostNodeUserPropChanged_get();
    public static readonly int PreNodeRenderPropChanged = MaxPlusPINVOKE.NotificationCodes_PreNodeRenderPropChanged_get();
    public static readonly int PostNodeRenderPropChanged = MaxPlusPINVOKE.NotificationCodes_PostNodeRenderPropChanged_get();
    public static readonly int PreNodeDisplayPropChanged = MaxPlusPINVOKE.NotificationCodes_PreNodeDisplayPropChanged_get();
    public static readonly int PostNodeDisplayPropChanged = MaxPlusPINVOKE.NotificationCodes_PostNodeDisplayPropChanged_get();
    public static readonly int PreNodeBasicPropChanged = MaxPlusPINVOKE.NotificationCodes_PreNodeBasicPropChanged_get();
    public static readonly int PostNodeBasicPropChanged = MaxPlusPINVOKE.NotificationCodes_PostNodeBasicPropChanged_get();
    /// <summary>
    /// The single codes from here to the reset block each stand alone, with no Pre/Post partner in
    /// their names.
    /// </summary>
    public static readonly int CustomAttributesAdded = MaxPlusPINVOKE.NotificationCodes_CustomAttributesAdded_get();
    public static readonly int CustomAttributesRemoved = MaxPlusPINVOKE.NotificationCodes_CustomAttributesRemoved_get();
    public static readonly int FileStatusReadonly = MaxPlusPINVOKE.NotificationCodes_FileStatusReadonly_get();
    public static readonly int UnitsChange = MaxPlusPINVOKE.NotificationCodes_UnitsChange_get();
    public static readonly int TimeunitsChange = MaxPlusPINVOKE.NotificationCodes_TimeunitsChange_get();
    public static readonly int ViewportChange = MaxPlusPINVOKE.NotificationCodes_ViewportChange_get();
    public static readonly int SpacemodeChange = MaxPlusPINVOKE.NotificationCodes_SpacemodeChange_get();
    /// <summary>
    /// The system reset and new codes form two Pre/Post pairs; PostSceneReset, further down, is a
    /// separate field with its own getter.
    /// </summary>
    public static readonly int SystemPreReset = MaxPlusPINVOKE.NotificationCodes_SystemPreReset_get();
    public static readonly int SystemPostReset = MaxPlusPINVOKE.NotificationCodes_SystemPostReset_get();
    public static readonly int SystemPreNew = MaxPlusPINVOKE.NotificationCodes_SystemPreNew_get();
    public static readonly int SystemPostNew = MaxPlusPINVOKE.NotificationCodes_SystemPostNew_get();
    /// <summary>
    /// The file open, merge and save codes are read here; FileOpenFailed, a few lines down, is a
    /// separate field.
    /// </summary>
    public static readonly int FilePreOpen = MaxPlusPINVOKE.NotificationCodes_FilePreOpen_get();
    public static readonly int FilePostOpen = MaxPlusPINVOKE.NotificationCodes_FilePostOpen_get();
    public static readonly int FilePreMerge = MaxPlusPINVOKE.NotificationCodes_FilePreMerge_get();
    /// <summary>
    /// FilePostMerge3 keeps its digit. Field names are part of the public surface and are
    /// case-sensitive, so renaming this or any other field here breaks callers compiled against the
    /// old name.
    /// </summary>
    public static readonly int FilePostMerge3 = MaxPlusPINVOKE.NotificationCodes_FilePostMerge3_get();
    public static readonly int FilePreSave = MaxPlusPINVOKE.NotificationCodes_FilePreSave_get();
    public static readonly int FilePostSave = MaxPlusPINVOKE.NotificationCodes_FilePostSave_get();
    public static readonly int FileOpenFailed = MaxPlusPINVOKE.NotificationCodes_FileOpenFailed_get();
    /// <summary>
    /// FilePreSaveOld and FilePostSaveOld are separate fields from FilePreSave and FilePostSave
    /// above.
    /// </summary>
    public static readonly int FilePreSaveOld = MaxPlusPINVOKE.NotificationCodes_FilePreSaveOld_get();
    public static readonly int FilePostSaveOld = MaxPlusPINVOKE.NotificationCodes_FilePostSaveOld_get();
    public static readonly int SelectionsetChanged = MaxPlusPINVOKE.NotificationCodes_SelectionsetChanged_get();
    public static readonly int BitmapChanged = MaxPlusPINVOKE.NotificationCodes_BitmapChanged_get();
    /// <summary>
    /// The render codes come at two granularities by name, whole render and per frame, each as its
    /// own Pre/Post pair.
    /// </summary>
    public static readonly int PreRender = MaxPlusPINVOKE.NotificationCodes_PreRender_get();
    public static readonly int PostRender = MaxPlusPINVOKE.NotificationCodes_PostRender_get();
    public static readonly int PreRenderframe = MaxPlusPINVOKE.NotificationCodes_PreRenderframe_get();
    public static readonly int PostRenderframe = MaxPlusPINVOKE.NotificationCodes_PostRenderframe_get();
    /// <summary>
    /// The import and export blocks each have a Pre code, a Post code and a separate failure code,
    /// all read independently.
    /// </summary>
    public static readonly int PreImport = MaxPlusPINVOKE.NotificationCodes_PreImport_get();
    public static readonly int PostImport = MaxPlusPINVOKE.NotificationCodes_PostImport_get();
    public static readonly int ImportFailed = MaxPlusPINVOKE.NotificationCodes_ImportFailed_get();
    public static readonly int PreExport = MaxPlusPINVOKE.NotificationCodes_PreExport_get();
    public static readonly int PostExport = MaxPlusPINVOKE.NotificationCodes_PostExport_get();
    public static readonly int ExportFailed = MaxPlusPINVOKE.NotificationCodes_ExportFailed_get();
    /// <summary>
    /// NodeRenamed here and NodeNameSet further down are separate fields with separate getters.
    /// </summary>
    public static readonly int NodeRenamed = MaxPlusPINVOKE.NotificationCodes_NodeRenamed_get();
    public static readonly int PreProgress = MaxPlusPINVOKE.NotificationCodes_PreProgress_get();
    public static readonly int PostProgress = MaxPlusPINVOKE.NotificationCodes_PostProgress_get();
    public static readonly int ModpanelSelChanged = MaxPlusPINVOKE.NotificationCodes_ModpanelSelChanged_get();
    public static readonly int RendparamChanged = MaxPlusPINVOKE.NotificationCodes_RendparamChanged_get();
    /// <summary>
    /// Four file-link failure codes are followed by four Pre/Post pairs for bind, detach, reload
    /// and attach; FilelinkPostReloadPrePrune, further down, is read separately again.
    /// </summary>
    public static readonly int FilelinkBindFailed = MaxPlusPINVOKE.NotificationCodes_FilelinkBindFailed_get();
    public static readonly int FilelinkDetachFailed = MaxPlusPINVOKE.NotificationCodes_FilelinkDetachFailed_get();
    public static readonly int FilelinkReloadFailed = MaxPlusPINVOKE.NotificationCodes_FilelinkReloadFailed_get();
    public static readonly int FilelinkAttachFailed = MaxPlusPINVOKE.NotificationCodes_FilelinkAttachFailed_get();
    public static readonly int FilelinkPreBind = MaxPlusPINVOKE.NotificationCodes_FilelinkPreBind_get();
    public static readonly int FilelinkPostBind = MaxPlusPINVOKE.NotificationCodes_FilelinkPostBind_get();
    public static readonly int FilelinkPreDetach = MaxPlusPINVOKE.NotificationCodes_FilelinkPreDetach_get();
    public static readonly int FilelinkPostDetach = MaxPlusPINVOKE.NotificationCodes_FilelinkPostDetach_get();
    public static readonly int FilelinkPreReload = MaxPlusPINVOKE.NotificationCodes_FilelinkPreReload_get();
    public static readonly int FilelinkPostReload = MaxPlusPINVOKE.NotificationCodes_FilelinkPostReload_get();
    public static readonly int FilelinkPreAttach = MaxPlusPINVOKE.NotificationCodes_FilelinkPreAttach_get();
    public static readonly int FilelinkPostAttach = MaxPlusPINVOKE.NotificationCodes_FilelinkPostAttach_get();
    public static readonly int RenderPreeval = MaxPlusPINVOKE.NotificationCodes_RenderPreeval_get();
    /// <summary>
    /// The node codes from here through NodePostMtl are single events, apart from the closing
    /// material Pre/Post pair.
    /// </summary>
    public static readonly int NodeCreated = MaxPlusPINVOKE.NotificationCodes_NodeCreated_get();
    public static readonly int NodeLinked = MaxPlusPINVOKE.NotificationCodes_NodeLinked_get();
    public static readonly int NodeUnlinked = MaxPlusPINVOKE.NotificationCodes_NodeUnlinked_get();
    public static readonly int NodeHide = MaxPlusPINVOKE.NotificationCodes_NodeHide_get();
    public static readonly int NodeUnhide = MaxPlusPINVOKE.NotificationCodes_NodeUnhide_get();
    public static readonly int NodeFreeze = MaxPlusPINVOKE.NotificationCodes_NodeFreeze_get();
    public static readonly int NodeUnfreeze = MaxPlusPINVOKE.NotificationCodes_NodeUnfreeze_get();
    public static readonly int NodePreMtl = MaxPlusPINVOKE.NotificationCodes_NodePreMtl_get();
    public static readonly int NodePostMtl = MaxPlusPINVOKE.NotificationCodes_NodePostMtl_get();
    /// <summary>
    /// The scene node codes separate adding from deletion; deletion appears both as scene Pre/Post
    /// codes and, below, as selected-node and general-node Pre/Post pairs.
    /// </summary>
    public static readonly int SceneAddedNode = MaxPlusPINVOKE.NotificationCodes_SceneAddedNode_get();
    public static readonly int ScenePreDeletedNode = MaxPlusPINVOKE.NotificationCodes_ScenePreDeletedNode_get();
    public static readonly int ScenePostDeletedNode = MaxPlusPINVOKE.NotificationCodes_ScenePostDeletedNode_get();
    public static readonly int SelNodesPreDelete = MaxPlusPINVOKE.NotificationCodes_SelNodesPreDelete_get();
    public static readonly int SelNodesPostDelete = MaxPlusPINVOKE.NotificationCodes_SelNodesPostDelete_get();
    public static readonly int NodesPreDelete = MaxPlusPINVOKE.NotificationCodes_NodesPreDelete_get();
    public static readonly int NodesPostDelete = MaxPlusPINVOKE.NotificationCodes_NodesPostDelete_get();
    /// <summary>
    /// SystemShutdown and SystemShutdown2 are two fields with two getters; no relation between
    /// their values is established in this class.
    /// </summary>
    public static readonly int WmEnable = MaxPlusPINVOKE.NotificationCodes_WmEnable_get();
    public static readonly int SystemShutdown = MaxPlusPINVOKE.NotificationCodes_SystemShutdown_get();
    public static readonly int SystemStartup = MaxPlusPINVOKE.NotificationCodes_SystemStartup_get();
    public static readonly int PluginLoaded = MaxPlusPINVOKE.NotificationCodes_PluginLoaded_get();
    public static readonly int SystemShutdown2 = MaxPlusPINVOKE.NotificationCodes_SystemShutdown2_get();
    /// <summary>
    /// Animate on and off are two single codes, not a Pre/Post pair.
    /// </summary>
    public static readonly int AnimateOn = MaxPlusPINVOKE.NotificationCodes_AnimateOn_get();
    public static readonly int AnimateOff = MaxPlusPINVOKE.NotificationCodes_AnimateOff_get();
    public static readonly int ColorChange = MaxPlusPINVOKE.NotificationCodes_ColorChange_get();
    public static readonly int PreEditObjChange = MaxPlusPINVOKE.NotificationCodes_PreEditObjChange_get();
    public static readonly int PostEditObjChange = MaxPlusPINVOKE.NotificationCodes_PostEditObjChange_get();
    /// <summary>
    /// The four radiosity process codes are read in the order written: started, stopped, reset,
    /// done.
    /// </summary>
    public static readonly int RadiosityprocessStarted = MaxPlusPINVOKE.NotificationCodes_RadiosityprocessStarted_get();
    public static readonly int RadiosityprocessStopped = MaxPlusPINVOKE.NotificationCodes_RadiosityprocessStopped_get();
    public static readonly int RadiosityprocessReset = MaxPlusPINVOKE.NotificationCodes_RadiosityprocessReset_get();
    public static readonly int RadiosityprocessDone = MaxPlusPINVOKE.NotificationCodes_RadiosityprocessDone_get();
    public static readonly int LightingUnitDisplaySystemChange = MaxPlusPINVOKE.NotificationCodes_LightingUnitDisplaySystemChange_get();
    /// <summary>
    /// Three Begin codes follow, one per kind of rendering named in the field.
    /// </summary>
    public static readonly int BeginRenderingReflectRefractMap = MaxPlusPINVOKE.NotificationCodes_BeginRenderingReflectRefractMap_get();
    public static readonly int BeginRenderingActualFrame = MaxPlusPINVOKE.NotificationCodes_BeginRenderingActualFrame_get();
    public static readonly int BeginRenderingTonemappingImage = MaxPlusPINVOKE.NotificationCodes_BeginRenderingTonemappingImage_get();
    public static readonly int RadiosityPluginChanged = MaxPlusPINVOKE.NotificationCodes_RadiosityPluginChanged_get();
    /// <summary>
    /// SceneUndo and SceneRedo are separate from the ScenePre and ScenePost undo and redo fields
    /// near the top.
    /// </summary>
    public static readonly int SceneUndo = MaxPlusPINVOKE.NotificationCodes_SceneUndo_get();
    public static readonly int SceneRedo = MaxPlusPINVOKE.NotificationCodes_SceneRedo_get();
    public static readonly int ManipulateModeOff = MaxPlusPINVOKE.NotificationCodes_ManipulateModeOff_get();
    public static readonly int ManipulateModeOn = MaxPlusPINVOKE.NotificationCodes_ManipulateModeOn_get();
    /// <summary>
    /// The mirror, notify-dependents, modifier-added and modifier-deleted codes below all follow
    /// the Pre/Post field pattern; NodeCloned is a single code between them.
    /// </summary>
    public static readonly int PreMirrorNodes = MaxPlusPINVOKE.NotificationCodes_PreMirrorNodes_get();
    public static readonly int PostMirrorNodes = MaxPlusPINVOKE.NotificationCodes_PostMirrorNodes_get();
    public static readonly int NodeCloned = MaxPlusPINVOKE.NotificationCodes_NodeCloned_get();
    public static readonly int PreNotifydependents = MaxPlusPINVOKE.NotificationCodes_PreNotifydependents_get();
    public static readonly int PostNotifydependents = MaxPlusPINVOKE.NotificationCodes_PostNotifydependents_get();
    public static readonly int MtlRefadded = MaxPlusPINVOKE.NotificationCodes_MtlRefadded_get();
    public static readonly int MtlRefdeleted = MaxPlusPINVOKE.NotificationCodes_MtlRefdeleted_get();
    public static readonly int TimerangeChange = MaxPlusPINVOKE.NotificationCodes_TimerangeChange_get();
    public static readonly int PreModifierAdded = MaxPlusPINVOKE.NotificationCodes_PreModifierAdded_get();
    public static readonly int PostModifierAdded = MaxPlusPINVOKE.NotificationCodes_PostModifierAdded_get();
    public static readonly int PreModifierDeleted = MaxPlusPINVOKE.NotificationCodes_PreModifierDeleted_get();
    public static readonly int PostModifierDeleted = MaxPlusPINVOKE.NotificationCodes_PostModifierDeleted_get();
    public static readonly int FilelinkPostReloadPrePrune = MaxPlusPINVOKE.NotificationCodes_FilelinkPostReloadPrePrune_get();
    /// <summary>
    /// PreNodesCloned and PostNodesCloned are a pair, distinct from the single NodeCloned field
    /// above.
    /// </summary>
    public static readonly int PreNodesCloned = MaxPlusPINVOKE.NotificationCodes_PreNodesCloned_get();
    public static readonly int PostNodesCloned = MaxPlusPINVOKE.NotificationCodes_PostNodesCloned_get();
    public static readonly int SystemPreDirChange = MaxPlusPINVOKE.NotificationCodes_SystemPreDirChange_get();
    public static readonly int SystemPostDirChange = MaxPlusPINVOKE.NotificationCodes_SystemPostDirChange_get();
    /// <summary>
    /// The fields with the Sv prefix group a selection change, a double-click code and a Pre/Post
    /// pair for layout change.
    /// </summary>
    public static readonly int SvSelectionsetChanged = MaxPlusPINVOKE.NotificationCodes_SvSelectionsetChanged_get();
    public static readonly int SvDoubleclickGraphnode = MaxPlusPINVOKE.NotificationCodes_SvDoubleclickGraphnode_get();
    public static readonly int PreRendererChange = MaxPlusPINVOKE.NotificationCodes_PreRendererChange_get();
    public static readonly int PostRendererChange = MaxPlusPINVOKE.NotificationCodes_PostRendererChange_get();
    public static readonly int SvPreLayoutChange = MaxPlusPINVOKE.NotificationCodes_SvPreLayoutChange_get();
    public static readonly int SvPostLayoutChange = MaxPlusPINVOKE.NotificationCodes_SvPostLayoutChange_get();
    public static readonly int ByCategoryDisplayFilterChanged = MaxPlusPINVOKE.NotificationCodes_ByCategoryDisplayFilterChanged_get();
    public static readonly int CustomDisplayFilterChanged = MaxPlusPINVOKE.NotificationCodes_CustomDisplayFilterChanged_get();
    /// <summary>
    /// The layer codes cover creation and deletion, plus a node moving between layers, as three
    /// single fields.
    /// </summary>
    public static readonly int LayerCreated = MaxPlusPINVOKE.NotificationCodes_LayerCreated_get();
    public static readonly int LayerDeleted = MaxPlusPINVOKE.NotificationCodes_LayerDeleted_get();
    public static readonly int NodeLayerChanged = MaxPlusPINVOKE.NotificationCodes_NodeLayerChanged_get();
    public static readonly int TabbedDialogCreated = MaxPlusPINVOKE.NotificationCodes_TabbedDialogCreated_get();
    public static readonly int TabbedDialogDeleted = MaxPlusPINVOKE.NotificationCodes_TabbedDialogDeleted_get();
    public static readonly int NodeNameSet = MaxPlusPINVOKE.NotificationCodes_NodeNameSet_get();
    public static readonly int HwTextureChanged = MaxPlusPINVOKE.NotificationCodes_HwTextureChanged_get();
    /// <summary>
    /// The three Mxs codes (startup, post-startup and shutdown) are not adjacent; shutdown follows
    /// the action item codes.
    /// </summary>
    public static readonly int MxsStartup = MaxPlusPINVOKE.NotificationCodes_MxsStartup_get();
    public static readonly int MxsPostStartup = MaxPlusPINVOKE.NotificationCodes_MxsPostStartup_get();
    /// <summary>
    /// The action item codes come as two pairs: hot-key pre and post execution, and execution
    /// started and ended.
    /// </summary>
    public static readonly int ActionItemHotKeyPreExec = MaxPlusPINVOKE.NotificationCodes_ActionItemHotKeyPreExec_get();
    public static readonly int ActionItemHotKeyPostExec = MaxPlusPINVOKE.NotificationCodes_ActionItemHotKeyPostExec_get();
    public static readonly int ActionItemExecutionStarted = MaxPlusPINVOKE.NotificationCodes_ActionItemExecutionStarted_get();
    public static readonly int ActionItemExecutionEnded = MaxPlusPINVOKE.NotificationCodes_ActionItemExecutionEnded_get();
    public static readonly int MxsShutdown = MaxPlusPINVOKE.NotificationCodes_MxsShutdown_get();
    /// <summary>
    /// The device reset codes are a Pre/Post pair; the tool palette codes after them pair suspend
    /// with resume.
    /// </summary>
    public static readonly int D3dPreDeviceReset = MaxPlusPINVOKE.NotificationCodes_D3dPreDeviceReset_get();
    public static readonly int D3dPostDeviceReset = MaxPlusPINVOKE.NotificationCodes_D3dPostDeviceReset_get();
    public static readonly int ToolpaletteMtlSuspend = MaxPlusPINVOKE.NotificationCodes_ToolpaletteMtlSuspend_get();
    public static readonly int ToolpaletteMtlResume = MaxPlusPINVOKE.NotificationCodes_ToolpaletteMtlResume_get();
    /// <summary>
    /// The class descriptor codes are spread out: replaced and loaded here, added further down,
    /// each from its own getter.
    /// </summary>
    public static readonly int ClassdescReplaced = MaxPlusPINVOKE.NotificationCodes_ClassdescReplaced_get();
    public static readonly int ClassdescLoaded = MaxPlusPINVOKE.NotificationCodes_ClassdescLoaded_get();
    public static readonly int ToolbarsPreLoad = MaxPlusPINVOKE.NotificationCodes_ToolbarsPreLoad_get();
    public static readonly int ToolbarsPostLoad = MaxPlusPINVOKE.NotificationCodes_ToolbarsPostLoad_get();
    public static readonly int FileCheckStatus = MaxPlusPINVOKE.NotificationCodes_FileCheckStatus_get();
    public static readonly int ModpanelSubobjectlevelChanged = MaxPlusPINVOKE.NotificationCodes_ModpanelSubobjectlevelChanged_get();
    public static readonly int FailedDirectxMaterialTextureLoad = MaxPlusPINVOKE.NotificationCodes_FailedDirectxMaterialTextureLoad_get();
    public static readonly int PostSceneReset = MaxPlusPINVOKE.NotificationCodes_PostSceneReset_get();
    /// <summary>
    /// AnimLayersEnabled and AnimLayersDisabled are two single codes toggling one state by name.
    /// </summary>
    public static readonly int AnimLayersEnabled = MaxPlusPINVOKE.NotificationCodes_AnimLayersEnabled_get();
    public static readonly int AnimLayersDisabled = MaxPlusPINVOKE.NotificationCodes_AnimLayersDisabled_get();
    /// <summary>
    /// Four override codes follow, Pre and Post for both start and end.
    /// </summary>
    public static readonly int ActionItemPreStartOverride = MaxPlusPINVOKE.NotificationCodes_ActionItemPreStartOverride_get();
    public static readonly int ActionItemPostStartOverride = MaxPlusPINVOKE.NotificationCodes_ActionItemPostStartOverride_get();
    public static readonly int ActionItemPreEndOverride = MaxPlusPINVOKE.NotificationCodes_ActionItemPreEndOverride_get();
    public static readonly int ActionItemPostEndOverride = MaxPlusPINVOKE.NotificationCodes_ActionItemPostEndOverride_get();
    public static readonly int SelectionLock = MaxPlusPINVOKE.NotificationCodes_SelectionLock_get();
    public static readonly int SelectionUnlock = MaxPlusPINVOKE.NotificationCodes_SelectionUnlock_get();
    /// <summary>
    /// The image viewer codes include a Pre/Post pair for display and a separate update code.
    /// </summary>
    public static readonly int PreImageViewerDisplay = MaxPlusPINVOKE.NotificationCodes_PreImageViewerDisplay_get();
    public static readonly int PostImageViewerDisplay = MaxPlusPINVOKE.NotificationCodes_PostImageViewerDisplay_get();
    public static readonly int ImageViewerUpdate = MaxPlusPINVOKE.NotificationCodes_ImageViewerUpdate_get();
    public static readonly int OsThemeChanged = MaxPlusPINVOKE.NotificationCodes_OsThemeChanged_get();
    public static readonly int ActiveViewportChanged = MaxPlusPINVOKE.NotificationCodes_ActiveViewportChanged_get();
    public static readonly int PreMaxmainwindowShow = MaxPlusPINVOKE.NotificationCodes_PreMaxmainwindowShow_get();
    public static readonly int PostMaxmainwindowShow = MaxPlusPINVOKE.NotificationCodes_PostMaxmainwindowShow_get();
    public static readonly int ClassdescAdded = MaxPlusPINVOKE.NotificationCodes_ClassdescAdded_get();
    /// <summary>
    /// Object definition change is bracketed by Begin and End rather than Pre and Post; both halves
    /// are still independent reads.
    /// </summary>
    public static readonly int ObjectDefinitionChangeBegin = MaxPlusPINVOKE.NotificationCodes_ObjectDefinitionChangeBegin_get();
    public static readonly int ObjectDefinitionChangeEnd = MaxPlusPINVOKE.NotificationCodes_ObjectDefinitionChangeEnd_get();
    public static readonly int MtlbaseParamdlgPreOpen = MaxPlusPINVOKE.NotificationCodes_MtlbaseParamdlgPreOpen_get();
    public static readonly int MtlbaseParamdlgPostClose = MaxPlusPINVOKE.NotificationCodes_MtlbaseParamdlgPostClose_get();
    public static readonly int AppFrameThemeChanged = MaxPlusPINVOKE.NotificationCodes_AppFrameThemeChanged_get();
    public static readonly int PlaybackStart = MaxPlusPINVOKE.NotificationCodes_PlaybackStart_get();
    public static readonly int PlaybackEnd = MaxPlusPINVOKE.NotificationCodes_PlaybackEnd_get();
    public static readonly int SceneExplorerNeedsUpdate = MaxPlusPINVOKE.NotificationCodes_SceneExplorerNeedsUpdate_get();
    /// <summary>
    /// InternalUseStart is initialized like every other field, through its own getter.
    /// </summary>
    public static readonly int InternalUseStart = MaxPlusPINVOKE.NotificationCodes_InternalUseStart_get();
    /// <summary>
    /// These two fields start with a lower-case letter, unlike the rest. C# is case-sensitive, so
    /// callers must use the names exactly as written here.
    /// </summary>
    public static readonly int filePostOpenProcessFinalized = MaxPlusPINVOKE.NotificationCodes_filePostOpenProcessFinalized_get();
    public static readonly int filePostMergeProcessFinalized = MaxPlusPINVOKE.NotificationCodes_filePostMergeProcessFinalized_get();
    public static readonly int PreProjectFolderChange = MaxPlusPINVOKE.NotificationCodes_PreProjectFolderChange_get();
    public static readonly int PostProjectFolderChange = MaxPlusPINVOKE.NotificationCodes_PostProjectFolderChange_get();
    public static readonly int PreMaxscriptStartupScriptLoad = MaxPlusPINVOKE.NotificationCodes_PreMaxscriptStartupScriptLoad_get();
    /// <summary>
    /// ActiveShadeInViewportToggled sits beside a separate Pre/Post pair of the same name; code
    /// that matches one of the three fields does not match the others.
    /// </summary>
    public static readonly int ActiveShadeInViewportToggled = MaxPlusPINVOKE.NotificationCodes_ActiveShadeInViewportToggled_get();
    public static readonly int PreActiveShadeInViewportToggled = MaxPlusPINVOKE.NotificationCodes_PreActiveShadeInViewportToggled_get();
    public static readonly int PostActiveShadeInViewportToggled = MaxPlusPINVOKE.NotificationCodes_PostActiveShadeInViewportToggled_get();
    /// <summary>
    /// The shutdown check comes as three fields: the check itself, a failed result and a passed
    /// result.
    /// </summary>
    public static readonly int SystemShutdownCheck = MaxPlusPINVOKE.NotificationCodes_SystemShutdownCheck_get();
    public static readonly int SystemShutdownCheckFailed = MaxPlusPINVOKE.NotificationCodes_SystemShutdownCheckFailed_get();
    public static readonly int SystemShutdownCheckPassed = MaxPlusPINVOKE.NotificationCodes_SystemShutdownCheckPassed_get();
    public static readonly int ActiveShadeInFramebufferToggled = MaxPlusPINVOKE.NotificationCodes_ActiveShadeInFramebufferToggled_get();
    /// <summary>
    /// The colour management codes include both ColorManagementPostChange and
    /// ColorManagementPostChange2, which are separate fields with separate getters.
    /// </summary>
    public static readonly int ColorManagementPreChange = MaxPlusPINVOKE.NotificationCodes_ColorManagementPreChange_get();
    public static readonly int ColorManagementPostChange = MaxPlusPINVOKE.NotificationCodes_ColorManagementPostChange_get();
    public static readonly int ColorManagementPostChange2 = MaxPlusPINVOKE.NotificationCodes_ColorManagementPostChange2_get();
    /// <summary>
    /// The Cui codes cover registering menus and quad menus, marking each invalid or valid, and
    /// Pre/Post load pairs for both.
    /// </summary>
    public static readonly int CuiRegisterMenus = MaxPlusPINVOKE.NotificationCodes_CuiRegisterMenus_get();
    public static readonly int CuiRegisterQuadMenus = MaxPlusPINVOKE.NotificationCodes_CuiRegisterQuadMenus_get();
    public static readonly int CuiMenusInvalid = MaxPlusPINVOKE.NotificationCodes_CuiMenusInvalid_get();
    public static readonly int CuiMenusValid = MaxPlusPINVOKE.NotificationCodes_CuiMenusValid_get();
    public static readonly int CuiQuadMenusInvalid = MaxPlusPINVOKE.NotificationCodes_CuiQuadMenusInvalid_get();
    public static readonly int CuiQuadMenusValid = MaxPlusPINVOKE.NotificationCodes_CuiQuadMenusValid_get();
    public static readonly int CuiMenusPreLoad = MaxPlusPINVOKE.NotificationCodes_CuiMenusPreLoad_get();
    public static readonly int CuiMenusPostLoad = MaxPlusPINVOKE.NotificationCodes_CuiMenusPostLoad_get();
    public static readonly int CuiQuadMenusPreLoad = MaxPlusPINVOKE.NotificationCodes_CuiQuadMenusPreLoad_get();
    /// <summary>
    /// The last code field. A new code follows the same pattern: a static readonly int initialized
    /// from its own getter, which adds one more native call to type initialization.
    /// </summary>
    public static readonly int CuiQuadMenusPostLoad = MaxPlusPINVOKE.NotificationCodes_CuiQuadMenusPostLoad_get();
  }
}
