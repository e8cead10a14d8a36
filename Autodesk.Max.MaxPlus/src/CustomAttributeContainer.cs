namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

/// <summary>
/// Derives from ReferenceTarget and provides storage for custom attributes. Each instance of this class stores a single custom attribute.
/// </summary>
public class CustomAttributeContainer : ReferenceTarget {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base holds the upcast pointer, and this class holds the original one for its own native
  /// calls.
  /// </summary>
  internal CustomAttributeContainer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.CustomAttributeContainer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CustomAttributeContainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CustomAttributeContainer() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The inherited ownership flag is cleared before base.Dispose is reached.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_CustomAttributeContainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Catches and casts an InterfaceServer to an CustomAttributeContainer.
  /// </summary>
  /// <param name="b">The InterfaceServer to cast from.</param>
  /// <returns>The CustomAttributeContainer equivalent of InterfaceServer b.</returns>
  public static CustomAttributeContainer _CastFrom(InterfaceServer b) {
    // A null b is passed as a zero handle; any native exception is rethrown after the wrapper is
    // created.
    CustomAttributeContainer ret = new CustomAttributeContainer(MaxPlusPINVOKE.CustomAttributeContainer__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns true if this container class can accept an instance of a custom attribute.
  /// </summary>
  /// <param name="attr">An instance of an attribute.</param>
  /// <returns>true if this container class can accept the instance; false otherwise.</returns>
  public bool CanAccept(CustomAttribute attr) {
    // A null attr is passed as a zero handle. The bool is only returned if no native exception was
    // recorded.
    bool ret = MaxPlusPINVOKE.CustomAttributeContainer_CanAccept(swigCPtr, CustomAttribute.getCPtr(attr));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the number of CustomAttribute in the container.
  /// </summary>
  /// <returns>The number of CustomAttributes in the container.</returns>
  public int __len__() {
    return MaxPlusPINVOKE.CustomAttributeContainer___len__(swigCPtr);
  }

  public CustomAttribute __getitem__(int i) {
    // i is not range checked here. Use __len__ for the count; the returned wrapper is created with
    // the ownership argument true.
    return new CustomAttribute(MaxPlusPINVOKE.CustomAttributeContainer___getitem__(swigCPtr, i), true);
  }

  public void Append(CustomAttribute attribute) {
    // A null attribute is passed as a zero handle; the native side decides whether it fits, as
    // CanAccept reports.
    MaxPlusPINVOKE.CustomAttributeContainer_Append(swigCPtr, CustomAttribute.getCPtr(attribute));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void __setitem__(int i, CustomAttribute attribute) {
    MaxPlusPINVOKE.CustomAttributeContainer___setitem__(swigCPtr, i, CustomAttribute.getCPtr(attribute));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(int i, CustomAttribute attribute) {
    // The index comes first here, the reverse of the ControlList.Insert argument order.
    MaxPlusPINVOKE.CustomAttributeContainer_Insert(swigCPtr, i, CustomAttribute.getCPtr(attribute));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Remove(int i) {
    // Neither the index nor a native failure is checked after this call.
    MaxPlusPINVOKE.CustomAttributeContainer_Remove(swigCPtr, i);
  }

  public Animatable GetOwner() {
    // The owner wrapper is created with the ownership argument set to true.
    return new Animatable(MaxPlusPINVOKE.CustomAttributeContainer_GetOwner(swigCPtr), true);
  }

  public BaseInterface FindInterface(Interface_ID iid) {
    // A null iid is passed as a zero handle; any exception the native side records is rethrown
    // here.
    BaseInterface ret = new BaseInterface(MaxPlusPINVOKE.CustomAttributeContainer_FindInterface(swigCPtr, Interface_ID.getCPtr(iid)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
