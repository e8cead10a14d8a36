/*
 * Two static calls register and unregister AbstractNotificationHandler objects with native
 * notification handling. Instances only carry a native pointer, which Dispose deletes once if
 * owned, then zeroes the handle and suppresses finalization.
 */
namespace Autodesk.Max.MaxPlus;

using System;
using System.Runtime.InteropServices;

public class _INTERNAL_NotificationManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal _INTERNAL_NotificationManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(_INTERNAL_NotificationManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~_INTERNAL_NotificationManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete__INTERNAL_NotificationManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static void AddHandler(int code, AbstractNotificationHandler nh) {
    // Only the handler's native pointer and the integer code cross into native code. The managed
    // handler object must therefore stay alive while it is registered.
    MaxPlusPINVOKE._INTERNAL_NotificationManager_AddHandler(code, AbstractNotificationHandler.getCPtr(nh));
  }

  public static void RemoveHandler(AbstractNotificationHandler nh) {
    // Removal takes no code, so native code identifies the registration by the handler pointer
    // alone.
    MaxPlusPINVOKE._INTERNAL_NotificationManager_RemoveHandler(AbstractNotificationHandler.getCPtr(nh));
  }

}
