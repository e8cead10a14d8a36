/*
 * Wraps a native container object so managed code can manage its content nodes, definition files,
 * load, save and update state, in-place editing, display flags, access and lock settings, proxy
 * type and alternate definitions. It follows the same handle pattern as the other wrappers: the
 * upcast pointer goes to FPInterface, this type keeps its own pointer, and Dispose releases this
 * handle before the base one. Enum arguments are cast to int on the way in and ints are cast back
 * to enums on the way out. Methods that take wrapper arguments rethrow a pending native exception
 * after the call.
 */
namespace Autodesk.Max.MaxPlus {

public class ContainerObject : FPInterface {
  /// <summary>
  /// Pointer used for this type's calls; distinct from the upcast pointer held by FPInterface.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

		  /// <summary>
		  /// Values run 0 to 3 in order: NoAccess 0, OnlyEditInPlace 1, OnlyAddNewObjects 2,
		  /// AnythingUnlocked 3; they cross the native boundary as these ints.
		  /// </summary>
		  public enum AccessType {
    NoAccess = 0,
    OnlyEditInPlace,
    OnlyAddNewObjects,
    AnythingUnlocked
  } 
 

		  /// <summary>
		  /// Values are distinct bits, so they combine with bitwise OR: LockAllMaterials OR
		  /// LockAllTransforms gives 1 + 4 = 5, which is the int passed to native code.
		  /// </summary>
		  public enum LockedContents {
    LockAllMaterials=1,
    LockAllModifiers=2,
    LockAllTransforms=4,
    LockAllObjects=8
  } 
 

		  /// <summary>
		  /// PROXYTYPE_NONE is 0 and PROXYTYPE_ALTERNATE is 1, matching the ints SetProxyType sends
		  /// and GetProxyType receives.
		  /// </summary>
		  public enum ProxyType {
    PROXYTYPE_NONE = 0,
    PROXYTYPE_ALTERNATE
  } 
 


		  internal ContainerObject(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ContainerObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ContainerObject obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContainerObject() {
    Dispose();
  }

  /// <summary>
  /// The lock and zero-handle test make repeat calls from code and the finalizer harmless;
  /// ownership is cleared before delete_ContainerObject so deletion happens at most once, then
  /// base.Dispose releases the FPInterface handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ContainerObject(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Hides the base _CastFrom and wraps the result as owner; a zero pointer from the cast gives a
  /// wrapper whose Dispose skips deletion.
  /// </summary>
  public static new ContainerObject _CastFrom(InterfaceServer b) {
    ContainerObject ret = new ContainerObject(MaxPlusPINVOKE.ContainerObject__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing; the caller supplies the INodeTab passed to the native call, and a null tab
  /// reaches native code as a null pointer.
  /// </summary>
  public void GetContentNodes(bool nestedContainerNodes, INodeTab contentNodes) {
    MaxPlusPINVOKE.ContainerObject_GetContentNodes(swigCPtr, nestedContainerNodes, INodeTab.getCPtr(contentNodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsNodeInContent(INode in_node, bool nestedContainerNodes) {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsNodeInContent(swigCPtr, INode.getCPtr(in_node), nestedContainerNodes);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNodeInInheritedContent(INode in_node, bool nestedContainerNodes) {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsNodeInInheritedContent(swigCPtr, INode.getCPtr(in_node), nestedContainerNodes);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddNodeToContent(INode in_node) {
    bool ret = MaxPlusPINVOKE.ContainerObject_AddNodeToContent(swigCPtr, INode.getCPtr(in_node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddNodesToContent(INodeTab in_nodeTab) {
    bool ret = MaxPlusPINVOKE.ContainerObject_AddNodesToContent(swigCPtr, INodeTab.getCPtr(in_nodeTab));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveNodeFromContent(INode in_node, bool detach) {
    bool ret = MaxPlusPINVOKE.ContainerObject_RemoveNodeFromContent__SWIG_0(swigCPtr, INode.getCPtr(in_node), detach);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry without the detach argument.
  /// </summary>
  public bool RemoveNodeFromContent(INode in_node) {
    bool ret = MaxPlusPINVOKE.ContainerObject_RemoveNodeFromContent__SWIG_1(swigCPtr, INode.getCPtr(in_node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Asset GetLocalDefinitionFileName() {
    // The returned Asset is an owner, so each call yields a wrapper the caller should dispose.
    Asset ret = new Asset(MaxPlusPINVOKE.ContainerObject_GetLocalDefinitionFileName(swigCPtr), true);
    return ret;
  }

  public bool SetLocalDefinitionFileName(Asset val) {
    bool ret = MaxPlusPINVOKE.ContainerObject_SetLocalDefinitionFileName(swigCPtr, Asset.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Asset GetSourceDefinitionFileName() {
    Asset ret = new Asset(MaxPlusPINVOKE.ContainerObject_GetSourceDefinitionFileName(swigCPtr), true);
    return ret;
  }

  public bool SetSourceDefinitionFileName(Asset val) {
    bool ret = MaxPlusPINVOKE.ContainerObject_SetSourceDefinitionFileName(swigCPtr, Asset.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SaveContainer(bool newFileName) {
    bool ret = MaxPlusPINVOKE.ContainerObject_SaveContainer__SWIG_0(swigCPtr, newFileName);
    return ret;
  }

  /// <summary>
  /// Separate native entry without the newFileName argument.
  /// </summary>
  public bool SaveContainer() {
    bool ret = MaxPlusPINVOKE.ContainerObject_SaveContainer__SWIG_1(swigCPtr);
    return ret;
  }

  public bool UpdateContainer() {
    bool ret = MaxPlusPINVOKE.ContainerObject_UpdateContainer(swigCPtr);
    return ret;
  }

  public bool UnloadContainer() {
    bool ret = MaxPlusPINVOKE.ContainerObject_UnloadContainer(swigCPtr);
    return ret;
  }

  public bool LoadContainer() {
    bool ret = MaxPlusPINVOKE.ContainerObject_LoadContainer(swigCPtr);
    return ret;
  }

  public bool ReloadContainer() {
    bool ret = MaxPlusPINVOKE.ContainerObject_ReloadContainer(swigCPtr);
    return ret;
  }

  public bool MergeSource() {
    bool ret = MaxPlusPINVOKE.ContainerObject_MergeSource(swigCPtr);
    return ret;
  }

  public bool MakeUnique() {
    bool ret = MaxPlusPINVOKE.ContainerObject_MakeUnique(swigCPtr);
    return ret;
  }

  public bool IsInherited() {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsInherited(swigCPtr);
    return ret;
  }

  public bool IsOpen() {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsOpen(swigCPtr);
    return ret;
  }

  public bool SetOpen(bool isOpen) {
    bool ret = MaxPlusPINVOKE.ContainerObject_SetOpen(swigCPtr, isOpen);
    return ret;
  }

  public bool IsContainerOpenableOrClosable() {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsContainerOpenableOrClosable(swigCPtr);
    return ret;
  }

  public bool IsUnloaded() {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsUnloaded(swigCPtr);
    return ret;
  }

  public bool IsUnique() {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsUnique(swigCPtr);
    return ret;
  }

  public void AllowInPlaceEdit(bool allowEdit) {
    MaxPlusPINVOKE.ContainerObject_AllowInPlaceEdit(swigCPtr, allowEdit);
  }

  public bool GetAllowInPlaceEdit() {
    bool ret = MaxPlusPINVOKE.ContainerObject_GetAllowInPlaceEdit(swigCPtr);
    return ret;
  }

  public void SetEditInPlace(bool edit) {
    MaxPlusPINVOKE.ContainerObject_SetEditInPlace(swigCPtr, edit);
  }

  public bool IsInPlaceEditing() {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsInPlaceEditing(swigCPtr);
    return ret;
  }

  public bool CanEditInPlace() {
    bool ret = MaxPlusPINVOKE.ContainerObject_CanEditInPlace(swigCPtr);
    return ret;
  }

  public void SetAutoUpdateClosed(bool setAutoUpdate) {
    MaxPlusPINVOKE.ContainerObject_SetAutoUpdateClosed(swigCPtr, setAutoUpdate);
  }

  public bool AutoUpdateClosed() {
    bool ret = MaxPlusPINVOKE.ContainerObject_AutoUpdateClosed(swigCPtr);
    return ret;
  }

  public void SetLabelDisplay(bool display) {
    MaxPlusPINVOKE.ContainerObject_SetLabelDisplay(swigCPtr, display);
  }

  public bool GetLabelDisplay() {
    bool ret = MaxPlusPINVOKE.ContainerObject_GetLabelDisplay(swigCPtr);
    return ret;
  }

  public void UseContentBoundingBox(bool useContent) {
    MaxPlusPINVOKE.ContainerObject_UseContentBoundingBox(swigCPtr, useContent);
  }

  public bool IsUsingContentBoundingBox() {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsUsingContentBoundingBox(swigCPtr);
    return ret;
  }

  public void SetOverrideNodeProperties(bool setOverride) {
    MaxPlusPINVOKE.ContainerObject_SetOverrideNodeProperties(swigCPtr, setOverride);
  }

  public bool OverrideNodeProperties() {
    bool ret = MaxPlusPINVOKE.ContainerObject_OverrideNodeProperties(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The overload without t calls its own native entry; the same split applies to GetSize.
  /// </summary>
  public void SetSize(float size, int t) {
    MaxPlusPINVOKE.ContainerObject_SetSize__SWIG_0(swigCPtr, size, t);
  }

  public void SetSize(float size) {
    MaxPlusPINVOKE.ContainerObject_SetSize__SWIG_1(swigCPtr, size);
  }

  public float GetSize(int t) {
    float ret = MaxPlusPINVOKE.ContainerObject_GetSize__SWIG_0(swigCPtr, t);
    return ret;
  }

  public float GetSize() {
    float ret = MaxPlusPINVOKE.ContainerObject_GetSize__SWIG_1(swigCPtr);
    return ret;
  }

  public INode GetContainerNode() {
    INode ret = new INode(MaxPlusPINVOKE.ContainerObject_GetContainerNode(swigCPtr), true);
    return ret;
  }

  public void SetAccessType(ContainerObject.AccessType accessType) {
    MaxPlusPINVOKE.ContainerObject_SetAccessType(swigCPtr, (int)accessType);
  }

  public ContainerObject.AccessType GetAccessType() {
    // The int from native code is cast without a range check, so a value outside 0 to 3 becomes an
    // unnamed AccessType value rather than an exception.
    ContainerObject.AccessType ret = (ContainerObject.AccessType)MaxPlusPINVOKE.ContainerObject_GetAccessType(swigCPtr);
    return ret;
  }

  public ContainerObject.AccessType InheritedAccessType() {
    ContainerObject.AccessType ret = (ContainerObject.AccessType)MaxPlusPINVOKE.ContainerObject_InheritedAccessType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum is cast to int, so a combined flag value such as 5 passes through unchanged; clear is
  /// forwarded as given.
  /// </summary>
  public void SetLockedContents(ContainerObject.LockedContents content, bool clear) {
    MaxPlusPINVOKE.ContainerObject_SetLockedContents(swigCPtr, (int)content, clear);
  }

  public void ClearLockedContents() {
    MaxPlusPINVOKE.ContainerObject_ClearLockedContents(swigCPtr);
  }

  /// <summary>
  /// Takes the same flag ints as SetLockedContents, for example LockAllObjects as 8.
  /// </summary>
  public bool IsLockedContents(ContainerObject.LockedContents content) {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsLockedContents(swigCPtr, (int)content);
    return ret;
  }

  public ContainerObject.ProxyType GetProxyType() {
    // Cast from int without validation; only 0 and 1 have names.
    ContainerObject.ProxyType ret = (ContainerObject.ProxyType)MaxPlusPINVOKE.ContainerObject_GetProxyType(swigCPtr);
    return ret;
  }

  public void SetProxyType(ContainerObject.ProxyType type) {
    MaxPlusPINVOKE.ContainerObject_SetProxyType(swigCPtr, (int)type);
  }

  public int GetAlternateDefinitionCount() {
    int ret = MaxPlusPINVOKE.ContainerObject_GetAlternateDefinitionCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// defIndex is passed through without a bounds check here; GetAlternateDefinitionCount gives the
  /// count to stay under.
  /// </summary>
  public Asset GetAlternateDefinition(int defIndex) {
    Asset ret = new Asset(MaxPlusPINVOKE.ContainerObject_GetAlternateDefinition(swigCPtr, defIndex), true);
    return ret;
  }

  public bool SetAlternateDefinition(int defIndex, Asset val) {
    bool ret = MaxPlusPINVOKE.ContainerObject_SetAlternateDefinition(swigCPtr, defIndex, Asset.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AppendAlternateDefinition(Asset val) {
    bool ret = MaxPlusPINVOKE.ContainerObject_AppendAlternateDefinition(swigCPtr, Asset.getCPtr(val));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveAlternateDefinition(int defIndex) {
    bool ret = MaxPlusPINVOKE.ContainerObject_RemoveAlternateDefinition(swigCPtr, defIndex);
    return ret;
  }

  public int GetCurrentAlternateDefinitionIndex() {
    int ret = MaxPlusPINVOKE.ContainerObject_GetCurrentAlternateDefinitionIndex(swigCPtr);
    return ret;
  }

  public void SetCurrentAlternateDefinitionIndex(int defIndex) {
    MaxPlusPINVOKE.ContainerObject_SetCurrentAlternateDefinitionIndex(swigCPtr, defIndex);
  }

  public Asset GetCurrentAlternateDefinition() {
    Asset ret = new Asset(MaxPlusPINVOKE.ContainerObject_GetCurrentAlternateDefinition(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// saveAsVersion is forwarded as an unsigned int with no check here.
  /// </summary>
  public bool SaveContainerAsVersion(bool newFileName, uint saveAsVersion) {
    bool ret = MaxPlusPINVOKE.ContainerObject_SaveContainerAsVersion(swigCPtr, newFileName, saveAsVersion);
    return ret;
  }

  public string GetStatusString() {
    // PtrToStringUni copies a UTF-16 string up to its terminator, and returns null when the native
    // pointer is zero.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.ContainerObject_GetStatusString(swigCPtr));
    return ret;
  }

  public void SetStatusDisplay(bool status) {
    MaxPlusPINVOKE.ContainerObject_SetStatusDisplay(swigCPtr, status);
  }

  public bool GetStatusDisplay() {
    bool ret = MaxPlusPINVOKE.ContainerObject_GetStatusDisplay(swigCPtr);
    return ret;
  }

  public string GetEditingUser() {
    // Same conversion as GetStatusString: null when native code returns a zero pointer.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.ContainerObject_GetEditingUser(swigCPtr));
    return ret;
  }

  public bool IsUpdateNeeded() {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsUpdateNeeded(swigCPtr);
    return ret;
  }

  public bool IsInheritedClosed() {
    bool ret = MaxPlusPINVOKE.ContainerObject_IsInheritedClosed(swigCPtr);
    return ret;
  }

}

}
