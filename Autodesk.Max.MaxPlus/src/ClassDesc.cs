/*
 * Wraps a native class descriptor and exposes what it reports about a class: names, category,
 * class and superclass IDs, parameter block descriptors, FPInterface instances and the action
 * table count. Indexed getters pair with count getters, such as GetNumInterfaces with
 * GetInterfaceAt and GetNumParamBlockDescs with GetParamBlockDesc. Strings come back as native
 * UTF-16 pointers converted with Marshal.PtrToStringUni, and returned objects are wrapped with
 * ownership set to true. Members that pass wrapper or handle arguments check for a pending native
 * exception afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus;

public class ClassDesc : Autodesk.Max.MaxPlus.Wrapper {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Null maps to a zero handle, so passing a null ClassDesc to ClassDescList.Append sends a null
  /// pointer.
  /// </summary>
  internal new static global::System.Runtime.InteropServices.HandleRef getCPtr(ClassDesc obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal ClassDesc(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ClassDesc_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  ~ClassDesc() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ClassDesc(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static ClassDesc _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    ClassDesc ret = new ClassDesc(MaxPlusPINVOKE.ClassDesc__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetNumActionTables() {
    int ret = MaxPlusPINVOKE.ClassDesc_GetNumActionTables(swigCPtr);
    return ret;
  }

  public bool GetNeedsToSave() {
    bool ret = MaxPlusPINVOKE.ClassDesc_GetNeedsToSave(swigCPtr);
    return ret;
  }

  public int GetNumParamBlockDescs() {
    int ret = MaxPlusPINVOKE.ClassDesc_GetNumParamBlockDescs(swigCPtr);
    return ret;
  }

  /// <summary>
  /// i is not checked here; GetNumParamBlockDescs gives the count to bound it. Each call wraps the
  /// result anew with ownership set to true.
  /// </summary>
  public ParamBlockDesc2 GetParamBlockDesc(int i) {
    ParamBlockDesc2 ret = new ParamBlockDesc2(MaxPlusPINVOKE.ClassDesc_GetParamBlockDesc(swigCPtr, i), true);
    return ret;
  }

  public int GetNumInterfaces() {
    int ret = MaxPlusPINVOKE.ClassDesc_GetNumInterfaces(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The index range comes from GetNumInterfaces; no check is made on the managed side.
  /// </summary>
  public FPInterface GetInterfaceAt(int i) {
    FPInterface ret = new FPInterface(MaxPlusPINVOKE.ClassDesc_GetInterfaceAt(swigCPtr, i), true);
    return ret;
  }

  /// <summary>
  /// Two lookup overloads: by Interface_ID pointer, which checks for a pending exception, and by
  /// name, which passes the string straight to the native call.
  /// </summary>
  public FPInterface GetInterface(Interface_ID id) {
    FPInterface ret = new FPInterface(MaxPlusPINVOKE.ClassDesc_GetInterface__SWIG_0(swigCPtr, Interface_ID.getCPtr(id)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FPInterface GetInterface(string name) {
    FPInterface ret = new FPInterface(MaxPlusPINVOKE.ClassDesc_GetInterface__SWIG_1(swigCPtr, name), true);
    return ret;
  }

  public void AddInterface(FPInterface fpi) {
    MaxPlusPINVOKE.ClassDesc_AddInterface(swigCPtr, FPInterface.getCPtr(fpi));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClearInterfaces() {
    MaxPlusPINVOKE.ClassDesc_ClearInterfaces(swigCPtr);
  }

  public bool IsPublic() {
    bool ret = MaxPlusPINVOKE.ClassDesc_IsPublic(swigCPtr);
    return ret;
  }

  public string GetClassName() {
    // PtrToStringUni copies characters up to the first null; a zero pointer yields null rather
    // than an empty string.
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ClassDesc_GetClassName(swigCPtr));
    return ret;
  }

  public string GetNonLocalizedClassName() {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ClassDesc_GetNonLocalizedClassName(swigCPtr));
    return ret;
  }

  public uint GetSuperClassID() {
    uint ret = MaxPlusPINVOKE.ClassDesc_GetSuperClassID(swigCPtr);
    return ret;
  }

  public Class_ID GetClassID() {
    Class_ID ret = new Class_ID(MaxPlusPINVOKE.ClassDesc_GetClassID(swigCPtr), true);
    return ret;
  }

  public string GetCategory() {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ClassDesc_GetCategory(swigCPtr));
    return ret;
  }

  public bool HasClassParams() {
    bool ret = MaxPlusPINVOKE.ClassDesc_HasClassParams(swigCPtr);
    return ret;
  }

  /// <summary>
  /// hParent is an opaque window handle wrapper, passed as its native pointer.
  /// </summary>
  public void EditClassParams(SWIGTYPE_p_HWND hParent) {
    MaxPlusPINVOKE.ClassDesc_EditClassParams(swigCPtr, SWIGTYPE_p_HWND.getCPtr(hParent));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The parameterless overload calls a separate native entry point and passes no fileReset value.
  /// </summary>
  public void ResetClassParams(bool fileReset) {
    MaxPlusPINVOKE.ClassDesc_ResetClassParams__SWIG_0(swigCPtr, fileReset);
  }

  public void ResetClassParams() {
    MaxPlusPINVOKE.ClassDesc_ResetClassParams__SWIG_1(swigCPtr);
  }

  public string GetInternalName() {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ClassDesc_GetInternalName(swigCPtr));
    return ret;
  }

  /// <summary>
  /// id is passed straight through; the string is copied from the returned pointer in the same way
  /// as the class names.
  /// </summary>
  public string GetResourceString(int id) {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ClassDesc_GetResourceString(swigCPtr, id));
    return ret;
  }

  public Class_ID GetSubClassID() {
    Class_ID ret = new Class_ID(MaxPlusPINVOKE.ClassDesc_GetSubClassID(swigCPtr), true);
    return ret;
  }

}
