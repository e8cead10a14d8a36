/*
 * Exposes static container operations: finding the container of an animatable, creating containers
 * from one node, a node list or an asset, turning nodes into ContainerObject wrappers and testing
 * container membership. Instances only hold a native handle and an ownership flag; no instance
 * operation is defined here. Each static call converts its argument with getCPtr, so a null
 * argument becomes a null native pointer, and rethrows any exception the native side left pending
 * before returning.
 */
namespace Autodesk.Max.MaxPlus {

  public class ContainerManager : global::System.IDisposable {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True while this wrapper must delete the native object; Dispose sets it false before deleting
    /// so the delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;

    internal ContainerManager(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ContainerManager obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ContainerManager() {
      Dispose();
    }

    /// <summary>
    /// Virtual so a derived wrapper can release its own handle and then call this; there is no base
    /// class to chain to.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            MaxPlusPINVOKE.delete_ContainerManager(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public static ContainerObject GetContainer(Animatable anim) {
      // Every wrapper returned here is created as owner, so disposing it deletes the native
      // object. The wrapper exists before the pending-exception check, so when that check throws,
      // the wrapper is left to its finalizer.
      ContainerObject ret = new ContainerObject(MaxPlusPINVOKE.ContainerManager_GetContainer(Animatable.getCPtr(anim)), true);
      if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static INode CreateContainer(INode content) {
      INode ret = new INode(MaxPlusPINVOKE.ContainerManager_CreateContainer__SWIG_0(INode.getCPtr(content)), true);
      if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The whole node list goes through in one native call rather than one call per node.
    /// </summary>
    public static INode CreateContainer(INodeTab contentNodes) {
      INode ret = new INode(MaxPlusPINVOKE.ContainerManager_CreateContainer__SWIG_1(INodeTab.getCPtr(contentNodes)), true);
      if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static INode CreateInheritedContainer(Asset asset) {
      INode ret = new INode(MaxPlusPINVOKE.ContainerManager_CreateInheritedContainer(Asset.getCPtr(asset)), true);
      if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ContainerObject AsContainer(INode node) {
      ContainerObject ret = new ContainerObject(MaxPlusPINVOKE.ContainerManager_AsContainer(INode.getCPtr(node)), true);
      if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ContainerObject AsContainerNode(INode node) {
      ContainerObject ret = new ContainerObject(MaxPlusPINVOKE.ContainerManager_AsContainerNode(INode.getCPtr(node)), true);
      if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool IsInContainer(INode node) {
      bool ret = MaxPlusPINVOKE.ContainerManager_IsInContainer(INode.getCPtr(node));
      if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool IsContainerNode(INode node) {
      bool ret = MaxPlusPINVOKE.ContainerManager_IsContainerNode(INode.getCPtr(node));
      if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
