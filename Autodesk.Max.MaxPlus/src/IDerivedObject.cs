/*
 * Wraps a native derived object that holds a base object reference and an indexed list of
 * modifiers, each read alongside a mod context. Callers add, replace, delete and count modifiers,
 * read a modifier or its context by index, and evaluate the object at a time t with a modifier
 * index. Overloads that omit arguments call distinct native entry points rather than supplying
 * defaults here. Calls taking wrapper arguments rethrow any pending native exception afterwards;
 * index-only calls do not.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class IDerivedObject : Object {
  private HandleRef swigCPtr;

  internal IDerivedObject(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.IDerivedObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDerivedObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDerivedObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IDerivedObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static Autodesk.Max.MaxPlus.IDerivedObject _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    Autodesk.Max.MaxPlus.IDerivedObject ret = new Autodesk.Max.MaxPlus.IDerivedObject(MaxPlusPINVOKE.IDerivedObject__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// before is passed as an int with no managed check. The two shorter overloads leave out before,
  /// or mc and before, and call their own native functions.
  /// </summary>
  public void AddModifier(Autodesk.Max.MaxPlus.Modifier mod, Autodesk.Max.MaxPlus.ModContext mc, int before) {
    MaxPlusPINVOKE.IDerivedObject_AddModifier__SWIG_0(swigCPtr, Autodesk.Max.MaxPlus.Modifier.getCPtr(mod), Autodesk.Max.MaxPlus.ModContext.getCPtr(mc), before); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddModifier(Autodesk.Max.MaxPlus.Modifier mod, Autodesk.Max.MaxPlus.ModContext mc) {
    MaxPlusPINVOKE.IDerivedObject_AddModifier__SWIG_1(swigCPtr, Autodesk.Max.MaxPlus.Modifier.getCPtr(mod), Autodesk.Max.MaxPlus.ModContext.getCPtr(mc)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddModifier(Autodesk.Max.MaxPlus.Modifier mod) {
    MaxPlusPINVOKE.IDerivedObject_AddModifier__SWIG_2(swigCPtr, Autodesk.Max.MaxPlus.Modifier.getCPtr(mod)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// index is not checked against GetNumModifiers here, and the parameterless overload calls a
  /// different native function.
  /// </summary>
  public void DeleteModifier(int index) {
    MaxPlusPINVOKE.IDerivedObject_DeleteModifier__SWIG_0(swigCPtr, index);
  }

  public void DeleteModifier() {
    MaxPlusPINVOKE.IDerivedObject_DeleteModifier__SWIG_1(swigCPtr);
  }

  public int GetNumModifiers() {
    return MaxPlusPINVOKE.IDerivedObject_GetNumModifiers(swigCPtr);
  }

  public Autodesk.Max.MaxPlus.Object GetObjRef() {
    return new Autodesk.Max.MaxPlus.Object(MaxPlusPINVOKE.IDerivedObject_GetObjRef(swigCPtr), true);
  }

  /// <summary>
  /// The RefResult wrapper is built before the pending exception is checked, so if the native call
  /// failed, the exception is thrown and the wrapper is left to its finalizer.
  /// </summary>
  public SWIGTYPE_p_RefResult ReferenceObject(Autodesk.Max.MaxPlus.Object pob) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.IDerivedObject_ReferenceObject(swigCPtr, Autodesk.Max.MaxPlus.Object.getCPtr(pob)), true); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetModifier and GetModContext take the same index, and each call returns a new owning wrapper.
  /// </summary>
  public Autodesk.Max.MaxPlus.Modifier GetModifier(int index) {
    return new Autodesk.Max.MaxPlus.Modifier(MaxPlusPINVOKE.IDerivedObject_GetModifier(swigCPtr, index), true);
  }

  public void SetModifier(int index, Autodesk.Max.MaxPlus.Modifier mod) {
    MaxPlusPINVOKE.IDerivedObject_SetModifier(swigCPtr, index, Autodesk.Max.MaxPlus.Modifier.getCPtr(mod)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Autodesk.Max.MaxPlus.ModContext GetModContext(int index) {
    return new Autodesk.Max.MaxPlus.ModContext(MaxPlusPINVOKE.IDerivedObject_GetModContext(swigCPtr, index), true);
  }

  /// <summary>
  /// t and modIndex are plain ints passed unchanged, and the result comes back as a new owning
  /// ObjectState wrapper.
  /// </summary>
  public Autodesk.Max.MaxPlus.ObjectState Eval(int t, int modIndex) {
    return new Autodesk.Max.MaxPlus.ObjectState(MaxPlusPINVOKE.IDerivedObject_Eval(swigCPtr, t, modIndex), true);
  }

}

}
