/*
 * Wraps a native quad menu object so that its menus can be counted and read by index from managed
 * code, with each call going through MaxPlusPINVOKE with the stored handle. The class keeps its
 * own handle alongside the upcast one held by FPInterface, and Dispose frees the native object
 * only when this wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class QuadMenu : FPInterface {
  private HandleRef swigCPtr;

  internal QuadMenu(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.QuadMenu_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(QuadMenu obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~QuadMenu() { 
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete call, so a later Dispose, such as the one from
        // the finalizer, cannot delete the object a second time.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_QuadMenu(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public System.Collections.Generic.IEnumerable<Menu> Menus {
    get {
      // The count is read once, so the loop visits exactly that many positions even if the menu
      // changes during enumeration.
      int numItems = GetNumMenus();
      for (int i = 0; i < numItems; ++i)
        yield return GetMenu(i);
    }
  }

  public int NumMenus { get { return GetNumMenus(); } }

  public static new QuadMenu _CastFrom(InterfaceServer b) {
    QuadMenu ret = new QuadMenu(MaxPlusPINVOKE.QuadMenu__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetNumMenus() { return MaxPlusPINVOKE.QuadMenu_GetNumMenus(swigCPtr); }

  public Menu GetMenu(int position) {
    return new Menu(MaxPlusPINVOKE.QuadMenu_GetMenu(swigCPtr, position), true);
  }

}

}
