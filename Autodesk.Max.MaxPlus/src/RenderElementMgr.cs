/*
 * Wraps a native manager that holds a list of render elements. Managed code can use it to add,
 * remove, count and fetch elements and to toggle two flags. The RenderElements property turns the
 * count-and-index calls into an enumerable, and each fetch returns a new owning RenderElement
 * wrapper. Calls that pass an element rethrow any exception the native side left pending.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class RenderElementMgr : FPInterface {
  private HandleRef swigCPtr;

  internal RenderElementMgr(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.RenderElementMgr_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RenderElementMgr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RenderElementMgr() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_RenderElementMgr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public bool ElementsActive {
    get { return GetElementsActive(); }
    set { SetElementsActive(value); }
  }

  public bool DisplayElements {
    get { return GetDisplayElements(); }
    set { SetDisplayElements(value); }
  }

  public IEnumerable<RenderElement> RenderElements {
    get {
      // The count is read once when enumeration begins, so adding or removing elements mid-loop is
      // not seen. For example, a count of 2 yields indices 0 and 1.
      int n = NumRenderElements();
      for (int i=0; i < n; i++)
        yield return GetRenderElement(i);
    }
  }

  public static RenderElementMgr _CastFrom(InterfaceServer b) {
    RenderElementMgr ret = new RenderElementMgr(MaxPlusPINVOKE.RenderElementMgr__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddRenderElement(RenderElement pRenderElement) {
    // The bool result comes straight from the native call. A null element is sent as a null
    // pointer.
    bool ret = MaxPlusPINVOKE.RenderElementMgr_AddRenderElement(swigCPtr, RenderElement.getCPtr(pRenderElement));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveRenderElement(RenderElement pRenderElement) {
    bool ret = MaxPlusPINVOKE.RenderElementMgr_RemoveRenderElement(swigCPtr, RenderElement.getCPtr(pRenderElement));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveAllRenderElements() {
    // Unlike the add and remove calls, this passes no wrapper and checks for no pending exception.
    MaxPlusPINVOKE.RenderElementMgr_RemoveAllRenderElements(swigCPtr);
  }

  public int NumRenderElements() {
    return MaxPlusPINVOKE.RenderElementMgr_NumRenderElements(swigCPtr);
  }

  public RenderElement GetRenderElement(int index) {
    // Created with ownership set, so RenderElement.Dispose will call delete_RenderElement on the
    // returned pointer.
    return new RenderElement(MaxPlusPINVOKE.RenderElementMgr_GetRenderElement(swigCPtr, index), true);
  }

  public void SetElementsActive(bool elementsActive) {
    MaxPlusPINVOKE.RenderElementMgr_SetElementsActive(swigCPtr, elementsActive);
  }

  public bool GetElementsActive() {
    return MaxPlusPINVOKE.RenderElementMgr_GetElementsActive(swigCPtr);
  }

  public void SetDisplayElements(bool displayElements) {
    MaxPlusPINVOKE.RenderElementMgr_SetDisplayElements(swigCPtr, displayElements);
  }

  public bool GetDisplayElements() {
    return MaxPlusPINVOKE.RenderElementMgr_GetDisplayElements(swigCPtr);
  }

  /// <summary>
  /// __len__ and __getitem__ use their own native entry points, separate from NumRenderElements and
  /// GetRenderElement.
  /// </summary>
  public int __len__() {
    return MaxPlusPINVOKE.RenderElementMgr___len__(swigCPtr);
  }

  public RenderElement __getitem__(int i) {
    return new RenderElement(MaxPlusPINVOKE.RenderElementMgr___getitem__(swigCPtr, i), true);
  }

}

}
