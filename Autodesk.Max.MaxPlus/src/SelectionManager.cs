/*
 * Fronts the native selection state through static calls covering the selected nodes, select
 * filters, frozen and crossing flags, named selection sets and the selection's world box. Nodes
 * come back as INode or INodeTab wrappers that own their native pointers. Every call that passes a
 * wrapper checks afterwards for an error the native side left pending and throws it. Overloads
 * that drop a trailing argument call their own native entry point, so the omitted value is chosen
 * natively.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class SelectionManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SelectionManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SelectionManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SelectionManager() {
    Dispose();
  }

  /// <summary>
  /// The native object is deleted only when owned. Clearing the flag first keeps a second Dispose
  /// or the finalizer from freeing it again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_SelectionManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The iterator is deferred: GetCount runs when enumeration starts, not when the property is
  /// read, and the bound stays fixed from then on. Changes to the selection during the loop
  /// therefore do not alter it. With nothing selected it yields no items, and each item is a fresh
  /// owning INode.
  /// </summary>
  public static System.Collections.Generic.IEnumerable<INode> Nodes {
    get {
      int n = GetCount ();
      for(int i = 0; i < n; i++)
        yield return GetNode(i);
    }
  }

  public static int GetCount() {
    int ret = MaxPlusPINVOKE.SelectionManager_GetCount();
    return ret;
  }

  /// <summary>
  /// The INode is created as owner of the returned pointer, so disposing or finalizing it frees
  /// that native object.
  /// </summary>
  public static INode GetNode(int n) {
    INode ret = new INode(MaxPlusPINVOKE.SelectionManager_GetNode(n), true);
    return ret;
  }

  public static void SelectNodes(INodeTab nodes) {
    MaxPlusPINVOKE.SelectionManager_SelectNodes(INodeTab.getCPtr(nodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void DeselectNodes(INodeTab nodes) {
    MaxPlusPINVOKE.SelectionManager_DeselectNodes(INodeTab.getCPtr(nodes));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the whole selection as one owning INodeTab from a single native call, instead of one
  /// call per index.
  /// </summary>
  public static INodeTab GetNodes() {
    return new INodeTab(MaxPlusPINVOKE.SelectionManager_GetNodes(), true);
  }

  public static void ClearNodeSelection(bool redraw) {
    MaxPlusPINVOKE.SelectionManager_ClearNodeSelection__SWIG_0(redraw);
  }

  /// <summary>
  /// No redraw flag is sent; the native overload decides it.
  /// </summary>
  public static void ClearNodeSelection() {
    MaxPlusPINVOKE.SelectionManager_ClearNodeSelection__SWIG_1();
  }

  public static bool GetFrozen() {
    bool ret = MaxPlusPINVOKE.SelectionManager_GetFrozen();
    return ret;
  }

  public static void SetFrozen(bool b) {
    MaxPlusPINVOKE.SelectionManager_SetFrozen__SWIG_0(b);
  }

  /// <summary>
  /// Takes no argument; the native overload supplies the frozen value.
  /// </summary>
  public static void SetFrozen() {
    MaxPlusPINVOKE.SelectionManager_SetFrozen__SWIG_1();
  }

  public static int GetSelectFilter() {
    int ret = MaxPlusPINVOKE.SelectionManager_GetSelectFilter();
    return ret;
  }

  public static void SetSelectFilter(int c) {
    MaxPlusPINVOKE.SelectionManager_SetSelectFilter(c);
  }

  public static int GetNumberSelectFilters() {
    int ret = MaxPlusPINVOKE.SelectionManager_GetNumberSelectFilters();
    return ret;
  }

  public static string GetSelectFilterName(int index) {
    IntPtr cPtr = MaxPlusPINVOKE.SelectionManager_GetSelectFilterName(index);
    // Yields null when the native call returns a zero pointer.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni(cPtr);
    return ret;
  }

  public static bool SetSelectionType(bool autoWinCross, int winCrossOrAutoDir) {
    bool ret = MaxPlusPINVOKE.SelectionManager_SetSelectionType(autoWinCross, winCrossOrAutoDir);
    return ret;
  }

  public static void SelectNode(INode node, bool replaceSelection) {
    MaxPlusPINVOKE.SelectionManager_SelectNode__SWIG_0(INode.getCPtr(node), replaceSelection);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SelectNode(INode node) {
    MaxPlusPINVOKE.SelectionManager_SelectNode__SWIG_1(INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void DeSelectNode(INode node) {
    MaxPlusPINVOKE.SelectionManager_DeSelectNode(INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SelectNodeTab(INodeTab nodes, bool sel, bool redraw) {
    MaxPlusPINVOKE.SelectionManager_SelectNodeTab__SWIG_0(INodeTab.getCPtr(nodes), sel, redraw);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SelectNodeTab(INodeTab nodes, bool sel) {
    MaxPlusPINVOKE.SelectionManager_SelectNodeTab__SWIG_1(INodeTab.getCPtr(nodes), sel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void ClearCurNamedSelSet() {
    MaxPlusPINVOKE.SelectionManager_ClearCurNamedSelSet();
  }

  public static void SetCurNamedSelSet(string setName) {
    MaxPlusPINVOKE.SelectionManager_SetCurNamedSelSet(setName);
  }

  public static void NamedSelSetListChanged() {
    MaxPlusPINVOKE.SelectionManager_NamedSelSetListChanged();
  }

  /// <summary>
  /// The result is written into the caller's Box3 rather than returned, so box must already exist;
  /// t is passed through unchanged.
  /// </summary>
  public static void GetSelectionWorldBox(int t, Box3 box) {
    MaxPlusPINVOKE.SelectionManager_GetSelectionWorldBox(t, Box3.getCPtr(box));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool GetCrossing() {
    bool ret = MaxPlusPINVOKE.SelectionManager_GetCrossing();
    return ret;
  }

  public static void SetTestOnlyFrozen(int onOff) {
    MaxPlusPINVOKE.SelectionManager_SetTestOnlyFrozen(onOff);
  }

}

}
