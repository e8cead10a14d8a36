/*
 * Lets managed code receive native notification codes by subclassing and overriding OnNotify. The
 * constructor creates the native handler and then connects it. The connection step uses reflection
 * to see whether the runtime type overrides OnNotify. If it does, a delegate is registered that
 * the native side can invoke, routing the call through SwigDirectorOnNotify to the override.
 * Otherwise the delegate field stays null, and calling OnNotify on a plain instance goes straight
 * to the native implementation.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class AbstractNotificationHandler : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AbstractNotificationHandler(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(AbstractNotificationHandler obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~AbstractNotificationHandler() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_AbstractNotificationHandler(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public AbstractNotificationHandler() : this(MaxPlusPINVOKE.new_AbstractNotificationHandler(), true) {
    // Must run after the handle is set, because the connect call passes swigCPtr to native code.
    SwigDirectorConnect();
  }

  public virtual void OnNotify(int code) {
    MaxPlusPINVOKE.AbstractNotificationHandler_OnNotify(swigCPtr, code);
  }

  private void SwigDirectorConnect() {
    // Only a subclass override gets a delegate; for the base type the delegate stays null and null
    // is what gets registered.
    if (SwigDerivedClassHasMethod("OnNotify", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateAbstractNotificationHandler_0(SwigDirectorOnNotify);
    MaxPlusPINVOKE.AbstractNotificationHandler_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // DeclaringType is the class that declares the most-derived override; for the base class
    // itself IsSubclassOf returns false, since a type is not a subclass of itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(AbstractNotificationHandler));
    return hasDerivedMethod;
  }

  private void SwigDirectorOnNotify(int code) {
    OnNotify(code);
  }

  /// <summary>
  /// Storing the delegate in a field keeps it reachable for as long as this handler is, while
  /// native code holds a callback to it.
  /// </summary>
  private SwigDelegateAbstractNotificationHandler_0 swigDelegate0;

  /// <summary>
  /// Parameter list used by the reflection lookup, so only the OnNotify(int) overload counts as an
  /// override.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(int) };
  public delegate void SwigDelegateAbstractNotificationHandler_0(int code);
}

}
