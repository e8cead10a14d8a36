namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Animatable : InterfaceServer {
  private HandleRef swigCPtr;

  internal Animatable(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Animatable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Animatable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Animatable() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Animatable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose runs inside the same lock, after the shared ownership flag was cleared above.
      base.Dispose();
    }
  }
  /** Returns the number of sub anims */
  public int NumSubAnims {
    get {
      return GetNumSubAnims();
    } 
  }
  /** Returns the ClassID of the animator */
  public Class_ID ClassID {
    get {
      return GetClassID();
    } 
  }
  /** Returns the SuperClassID of the animator */
  public ulong SuperClassID {
    // GetSuperClassID returns uint and the property widens it to ulong, so the value never exceeds
    // 32 bits.
    get {
      return GetSuperClassID();
    } 
  }
  /** Generator (iterator) for the main sub anims */
  public System.Collections.Generic.IEnumerable<Animatable> SubAnims {
    get {
      // The count is read once, when enumeration starts. Sub-anims added or deleted during the
      // loop are not seen, and indices past the new count are still requested.
      int n = GetNumSubAnims();
      for (int i = 0; i < n; ++i) yield return GetSubAnim(i);
    } 
  }
  /** Generator (iterator) for the main sub anim names */
  public System.Collections.Generic.IEnumerable<WStr> SubAnimNames {
    get {
      int n = GetNumSubAnims();
      for (int i = 0; i < n; ++i) yield return GetSubAnimName(i);
    } 
  }
  /** Generator (iterator) for the key times */
  public System.Collections.Generic.IEnumerable<int> KeyTimes {
    get {
      // Keys are counted at the first MoveNext and yielded in index order. Adding or deleting keys
      // while iterating leaves that count stale.
      int n = GetNumKeys();
      for (int i = 0; i < n; ++i) yield return GetKeyTime(i);
    } 
  }
  /** Returns the animator's parameter block */
  public ParameterBlock ParameterBlock {
    get {
      return GetParameterBlock();
    } 
  }
  /** Returns the node name if the animatable is a Base Object */
  public WStr NodeName {
    get {
      return GetNodeName();
    } 
  }
  /** Returns the anim handle */
  public ulong AnimHandle {
    get {
      return GetAnimHandle();
    } 
  }

  public static Animatable _CastFrom(InterfaceServer b) {
    // The result is built as an owning wrapper. A native failure surfaces as the pending exception
    // thrown below.
    Animatable ret = new Animatable(MaxPlusPINVOKE.Animatable__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** 
 * Returns the class name of this system.
*/
  public WStr GetClassName(bool localized) {
    return new WStr(MaxPlusPINVOKE.Animatable_GetClassName(swigCPtr, localized), true);
  }

  /** Default is to return cid.PartB(). */
  public uint GetSuperClassID() {
    return MaxPlusPINVOKE.Animatable_GetSuperClassID(swigCPtr);
  }

  /** Default is to return SClass_ID(0). */
  public Class_ID GetClassID() {
    return new Class_ID(MaxPlusPINVOKE.Animatable_GetClassID(swigCPtr), true);
  }

  /** 
 * If the Animatable has one or more parameter blocks with references
 * let that block be returned with this function call..
*/
  public ParameterBlock GetParameterBlock() {
    return new ParameterBlock(MaxPlusPINVOKE.Animatable_GetParameterBlock(swigCPtr), true);
  }

  /** Set, Clear test etc. For animatable flags */
  public void SetAFlag(uint mask) {
    MaxPlusPINVOKE.Animatable_SetAFlag(swigCPtr, mask);
  }

  public void ClearAFlag(uint mask) {
    MaxPlusPINVOKE.Animatable_ClearAFlag(swigCPtr, mask);
  }

  public bool TestAFlag(uint mask) {
    return MaxPlusPINVOKE.Animatable_TestAFlag(swigCPtr, mask);
  }

  public void SetAFlagEx(uint mask) {
    MaxPlusPINVOKE.Animatable_SetAFlagEx(swigCPtr, mask);
  }

  public void ClearAFlagEx(uint mask) {
    MaxPlusPINVOKE.Animatable_ClearAFlagEx(swigCPtr, mask);
  }

  public bool TestAFlagEx(uint mask) {
    return MaxPlusPINVOKE.Animatable_TestAFlagEx(swigCPtr, mask);
  }

  /** Plugins whose classID partA = 0 should use flag bits 2,3,4,5. 
@return true if the flag was set */
  public bool TestFlagBit(int index) {
    return MaxPlusPINVOKE.Animatable_TestFlagBit(swigCPtr, index);
  }

  /** Plugins whose classID partA = 0 should use flag bits 2,3,4,5. */
  public void SetFlagBit(int index, bool newValue) {
    MaxPlusPINVOKE.Animatable_SetFlagBit__SWIG_0(swigCPtr, index, newValue);
  }

  /** Plugins whose classID partA = 0 should use flag bits 2,3,4,5. */
  public void SetFlagBit(int index) {
    MaxPlusPINVOKE.Animatable_SetFlagBit__SWIG_1(swigCPtr, index);
  }

  /** Plugins whose classID partA = 0 should use flag bits 2,3,4,5. */
  public void ClearFlagBit(int index) {
    MaxPlusPINVOKE.Animatable_ClearFlagBit(swigCPtr, index);
  }

  /** This is called by CStudio at so the animatable field can 
 * maintain state information if associated CStudio windows are
 * open. */
  public void FreeCaches() {
    MaxPlusPINVOKE.Animatable_FreeCaches(swigCPtr);
  }

  public int GetNumSubAnims() {
    return MaxPlusPINVOKE.Animatable_GetNumSubAnims(swigCPtr);
  }

  public int __len__() {
    return MaxPlusPINVOKE.Animatable___len__(swigCPtr);
  }

  public Animatable __getitem__(int i) {
    // Parallels GetSubAnim under the Python sequence-protocol name and also returns an owning
    // wrapper.
    return new Animatable(MaxPlusPINVOKE.Animatable___getitem__(swigCPtr, i), true);
  }

  public Animatable GetSubAnim(int i) {
    // Each call returns a new wrapper created with the ownership flag set. Two calls for one index
    // yield two distinct managed objects.
    return new Animatable(MaxPlusPINVOKE.Animatable_GetSubAnim(swigCPtr, i), true);
  }

  public WStr GetSubAnimName(int i) {
    return new WStr(MaxPlusPINVOKE.Animatable_GetSubAnimName(swigCPtr, i), true);
  }

  public bool AssignController(Animatable control, int subAnim) {
    // A null control is sent as a zero handle, i.e. a null native pointer.
    bool ret = MaxPlusPINVOKE.Animatable_AssignController(swigCPtr, getCPtr(control), subAnim);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CanAssignController(int i) {
    return MaxPlusPINVOKE.Animatable_CanAssignController(swigCPtr, i);
  }

  public bool CanDeleteSubAnim(int i) {
    return MaxPlusPINVOKE.Animatable_CanDeleteSubAnim(swigCPtr, i);
  }

  public void DeleteSubAnim(int i) {
    MaxPlusPINVOKE.Animatable_DeleteSubAnim(swigCPtr, i);
  }

  /** 
 * Returns the items "slot" or "subnum" that is associated with the
 * given reference. This will return -1, if this item does not hold a
 * reference to the specified item.
 * Pg(455)
*/
  public int SubNumToRefNum(int subNum) {
    return MaxPlusPINVOKE.Animatable_SubNumToRefNum(swigCPtr, subNum);
  }

  /** Returns whether this animation can be copied to the clipboard. */
  public bool CanCopyAnim() {
    return MaxPlusPINVOKE.Animatable_CanCopyAnim(swigCPtr);
  }

  /** Returns whether this can be made unique. */
  public bool CanMakeUnique() {
    return MaxPlusPINVOKE.Animatable_CanMakeUnique(swigCPtr);
  }

  /** This is used for animatables that are nodes */
  public WStr GetNodeName() {
    return new WStr(MaxPlusPINVOKE.Animatable_GetNodeName(swigCPtr), true);
  }

  /** Returns wether the object has sub elements of the given type.
 * \param type Specifies the type of sub-elements. e.g. sub-elements
 * that are keyframable, that are animatable... */
  public bool GetHasSubElements(int type) {
    return MaxPlusPINVOKE.Animatable_GetHasSubElements__SWIG_0(swigCPtr, type);
  }

  /** Call this version for a quick check to see if the animatable has
 * any sub elements. It will return true for surface modifiers (which
 * have sub patches, or meshes) but not for mesh modifiers, where the
 * number of vertices is typically determined by the object's
 * dependents, not by the object itself.  default paremeter: -1 */
  public bool GetHasSubElements() {
    return MaxPlusPINVOKE.Animatable_GetHasSubElements__SWIG_1(swigCPtr);
  }

  public int GetNumKeys() {
    return MaxPlusPINVOKE.Animatable_GetNumKeys(swigCPtr);
  }

  /// <summary>
  /// index runs from 0 to GetNumKeys() - 1, the same range KeyTimes walks.
  /// </summary>
  public int GetKeyTime(int index) {
    return MaxPlusPINVOKE.Animatable_GetKeyTime(swigCPtr, index);
  }

  public int GetKeyIndex(int t) {
    return MaxPlusPINVOKE.Animatable_GetKeyIndex(swigCPtr, t);
  }

  public bool GetNextKeyTime(int t, uint flags, SWIGTYPE_p_int nt) {
    // nt is passed as a native int pointer, so the native side can write a time back through it.
    bool ret = MaxPlusPINVOKE.Animatable_GetNextKeyTime(swigCPtr, t, flags, SWIGTYPE_p_int.getCPtr(nt));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void CopyKeysFromTime(int src, int dst, uint flags) {
    MaxPlusPINVOKE.Animatable_CopyKeysFromTime(swigCPtr, src, dst, flags);
  }

  public void DeleteKeyAtTime(int t) {
    MaxPlusPINVOKE.Animatable_DeleteKeyAtTime(swigCPtr, t);
  }

  public bool IsKeyAtTime(int t, uint flags) {
    return MaxPlusPINVOKE.Animatable_IsKeyAtTime(swigCPtr, t, flags);
  }

  public Interval GetTimeRange(uint flags) {
    return new Interval(MaxPlusPINVOKE.Animatable_GetTimeRange(swigCPtr, flags), true);
  }

  public void EditTimeRange(Interval range, uint flags) {
    MaxPlusPINVOKE.Animatable_EditTimeRange(swigCPtr, Interval.getCPtr(range), flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteTime(Interval iv, uint flags) {
    MaxPlusPINVOKE.Animatable_DeleteTime(swigCPtr, Interval.getCPtr(iv), flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ReverseTime(Interval iv, uint flags) {
    MaxPlusPINVOKE.Animatable_ReverseTime(swigCPtr, Interval.getCPtr(iv), flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ScaleTime(Interval iv, float s) {
    MaxPlusPINVOKE.Animatable_ScaleTime(swigCPtr, Interval.getCPtr(iv), s);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertTime(int ins, int amount) {
    MaxPlusPINVOKE.Animatable_InsertTime(swigCPtr, ins, amount);
  }

  public bool DoesSupportTimeOperations() {
    return MaxPlusPINVOKE.Animatable_DoesSupportTimeOperations(swigCPtr);
  }

  public void DeleteKeys(uint flags) {
    MaxPlusPINVOKE.Animatable_DeleteKeys(swigCPtr, flags);
  }

  public void DeleteKeyByIndex(int index) {
    MaxPlusPINVOKE.Animatable_DeleteKeyByIndex(swigCPtr, index);
  }

  public void AddNewKey(int t, uint flags) {
    MaxPlusPINVOKE.Animatable_AddNewKey(swigCPtr, t, flags);
  }

  public void MoveKeys(ParamDimensionBase dim, float delta, uint flags) {
    MaxPlusPINVOKE.Animatable_MoveKeys(swigCPtr, ParamDimensionBase.getCPtr(dim), delta, flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ScaleKeyValues(ParamDimensionBase dim, float origin, float scale, uint flags) {
    MaxPlusPINVOKE.Animatable_ScaleKeyValues(swigCPtr, ParamDimensionBase.getCPtr(dim), origin, scale, flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsAnimated() {
    return MaxPlusPINVOKE.Animatable_IsAnimated(swigCPtr);
  }

  /** Are this and other able to copy tracks between each other?
 * flags: TRACK_DOREPLACE, TRACK_DORESPECTKEYSELECTION */
  public bool CanCopyTrack(Interval iv, uint flags) {
    bool ret = MaxPlusPINVOKE.Animatable_CanCopyTrack(swigCPtr, Interval.getCPtr(iv), flags);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** 
 * Returns true if this Animatable is a "kind of" the given classId.
*/
  public bool IsSubClassOf(Class_ID classID) {
    bool ret = MaxPlusPINVOKE.Animatable_IsSubClassOf(swigCPtr, Class_ID.getCPtr(classID));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static: clears the mask bits in every animatable, not only in this one.
  /// </summary>
  public static void ClearFlagInAllAnimatables(uint mask) {
    MaxPlusPINVOKE.Animatable_ClearFlagInAllAnimatables(mask);
  }

  /** 
 * Calling this will create the CustomAttributeContainer.
 * If you don't need it, then don't call it. It's only used by the
 * Custom Attributes which are much less heavily used than parameter
 * blocks. This function will change the state of the animatable from
 * (not * custattribContainer) to 
 * (custattribContainer==NULL)!  The containerloading flag of the
 * container is set to true!. You should Set it to false in the
 * special case. You logically return a LoadSecondPassContainer &
 * CustomAttributeContainer:: loadingJustMake with a small integer
 * number of the item when it is known not to be re-loaded RE:
 * cust-attrib-container.  * 
*/
  public CustomAttributeContainer GetCustomAttributeContainer() {
    return new CustomAttributeContainer(MaxPlusPINVOKE.Animatable_GetCustomAttributeContainer(swigCPtr), true);
  }

  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Animatable__ToString(swigCPtr), true);
  }

  /** Returns the animatable's animation handle.
 * Animation handles are used to provide persistent references to
 * animatables, this should NOT be used for any other purpose, such as
 * collecting a linked-list of all animatables. */
  public ulong GetAnimHandle() {
    return MaxPlusPINVOKE.Animatable_GetAnimHandle(swigCPtr);
  }

  /** Returns the animatable associated with the specified animation
 * handle, or the nullAnim if no animatable is associated with the
 * handle. */
  public static Animatable GetAnimByHandle(ulong animHandle) {
    // Static counterpart of GetAnimHandle. Each call builds a new owning wrapper, even for the
    // same handle.
    return new Animatable(MaxPlusPINVOKE.Animatable_GetAnimByHandle(animHandle), true);
  }

  /** 
 * \brief Associates string data with this animatable, using a unique
 * class-id.
 *
 * \param dataId A unique identifier, this is used to identify the data
 * on a later call to GetAppData.
 * \param stringData This string data will be associated with the object.
*/
  public void SetAppData(uint dataId, string stringData) {
    MaxPlusPINVOKE.Animatable_SetAppData(swigCPtr, dataId, stringData);
  }

  /** 
 * \brief Retrieves string data previously associated with this
 * animatable using SetAppData.
 *
 * \param dataId The unique identifier for this data.
 * \returns The data previously associated with the given
 * identifier, otherwise an empty string if there's no data
 * registered for this id.
*/
  public string GetAppData(uint dataId) {
    // PtrToStringUni copies UTF-16 text up to its terminator into a managed string. A zero pointer
    // yields null rather than an empty string.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.Animatable_GetAppData(swigCPtr, dataId));
  }

  /** 
 * \brief Deletes any string data for this object for the given data
 * id.
 * 
 * \brief dataId The unique identifier for this data.
*/
  public void DeleteAppData(uint dataId) {
    MaxPlusPINVOKE.Animatable_DeleteAppData(swigCPtr, dataId);
  }

  /** 
 * \brief Deletes all stored app data for this object.
*/
  public void ClearAllAppData() {
    MaxPlusPINVOKE.Animatable_ClearAllAppData(swigCPtr);
  }

}

}
