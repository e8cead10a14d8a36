/*
 * Wraps a native container-preferences object so managed code can read and set the status display
 * mode, the update-check and update-on-load or reload flags, and the status update interval. Each
 * getter and setter is one MaxPlusPINVOKE call on the held handle, with the DisplayStatusOverride
 * enum carried as an int. The wrapper deletes the native object on Dispose or finalization only
 * when it was created as owner.
 */
namespace Autodesk.Max.MaxPlus {

  public class ContainerPreferences : global::System.IDisposable {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

		  /// <summary>
		  /// Implicit values: Always 0, Never 1, PerContainer 2; these ints cross the native
		  /// boundary.
		  /// </summary>
		  public enum DisplayStatusOverride {
    Always,
    Never,
    PerContainer
  } 
 

    internal ContainerPreferences(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ContainerPreferences obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ContainerPreferences() {
      Dispose();
    }

    /// <summary>
    /// Lock and zero-handle test make repeat calls harmless; ownership is cleared before deletion
    /// so it runs at most once.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            MaxPlusPINVOKE.delete_ContainerPreferences(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public ContainerPreferences.DisplayStatusOverride DisplayStatus() {
      // The int is cast without a range check, so a value above 2 becomes an unnamed
      // DisplayStatusOverride.
      ContainerPreferences.DisplayStatusOverride ret = (ContainerPreferences.DisplayStatusOverride)MaxPlusPINVOKE.ContainerPreferences_DisplayStatus(swigCPtr);
      return ret;
    }

    public void SetDisplayStatus(ContainerPreferences.DisplayStatusOverride displayStatus) {
      MaxPlusPINVOKE.ContainerPreferences_SetDisplayStatus(swigCPtr, (int)displayStatus);
    }

    public bool NoUpdateCheck() {
      bool ret = MaxPlusPINVOKE.ContainerPreferences_NoUpdateCheck(swigCPtr);
      return ret;
    }

    public void SetNoUpdateCheck(bool noUpdateCheck) {
      MaxPlusPINVOKE.ContainerPreferences_SetNoUpdateCheck(swigCPtr, noUpdateCheck);
    }

    public bool UpdateOnLoad() {
      bool ret = MaxPlusPINVOKE.ContainerPreferences_UpdateOnLoad(swigCPtr);
      return ret;
    }

    public void SetUpdateOnLoad(bool updateOnLoad) {
      MaxPlusPINVOKE.ContainerPreferences_SetUpdateOnLoad(swigCPtr, updateOnLoad);
    }

    public bool UpdateOnReload() {
      bool ret = MaxPlusPINVOKE.ContainerPreferences_UpdateOnReload(swigCPtr);
      return ret;
    }

    public void SetUpdateOnReload(bool updateOnReload) {
      MaxPlusPINVOKE.ContainerPreferences_SetUpdateOnReload(swigCPtr, updateOnReload);
    }

    public float StatusUpdateInterval() {
      float ret = MaxPlusPINVOKE.ContainerPreferences_StatusUpdateInterval(swigCPtr);
      return ret;
    }

    /// <summary>
    /// The float is forwarded unchanged; no range check is made here.
    /// </summary>
    public void SetStatusUpdateInterval(float statusInterval) {
      MaxPlusPINVOKE.ContainerPreferences_SetStatusUpdateInterval(swigCPtr, statusInterval);
    }

  }

}
