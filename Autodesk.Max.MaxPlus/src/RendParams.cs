/*
 * Exposes a native render-parameter object to .NET. Each getter and setter forwards to a matching
 * MaxPlusPINVOKE entry point with the stored handle and returns or passes the value unchanged,
 * apart from enum casts and object wrapping. The class keeps two handles: the base Wrapper gets
 * the upcast pointer, and its own swigCPtr is used for the RendParams calls. Dispose releases the
 * native object once if this wrapper owns it. Object-valued getters return new Texmap,
 * Atmospheric, Effect, RadiosityEffect and ToneOperator wrappers, and SetEnvMap and SetEffect
 * accept such wrappers back.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {
  public class RendParams : Wrapper {
    /// <summary>
    /// Hides the base class handle: this one holds the RendParams pointer as given and is passed by
    /// every call in this class, while the base receives the pointer converted by
    /// RendParams_SWIGUpcast.
    /// </summary>
    internal new HandleRef swigCPtr;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native object, and HandleRef keeps this
    /// wrapper alive while a native call uses the pointer.
    /// </summary>
    internal RendParams(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.RendParams_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Turns a null RendParams into a zero handle, so native code receives IntPtr.Zero instead of
    /// this failing on a null reference.
    /// </summary>
    internal static HandleRef getCPtr(RendParams obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was never called, because Dispose suppresses finalization, and then
    /// releases the native object through that same path.
    /// </summary>
    ~RendParams() {
      Dispose();
    }

    public override void Dispose() {
      // The lock stops a finalizer and an explicit call, or two explicit calls, from both reaching
      // the delete for one pointer.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is cleared before the delete and the handle is zeroed below, so a second
            // Dispose deletes nothing, and a non-owning wrapper only drops its handle.
            swigCMemOwn = false;
            MaxPlusPINVOKE.delete_RendParams(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        // Reached whether or not this wrapper owned the object, so the base always gets to release
        // the upcast handle it holds.
        base.Dispose();
      }
    }




    public enum Execute_Commands {
        kCommand_IsToneOpPreview = 1317011788
    }

    /// <summary>
    /// Creates a new native object marked as owned, so disposing or finalizing this wrapper deletes
    /// it.
    /// </summary>
    public RendParams() : this(MaxPlusPINVOKE.new_RendParams(), true) {
    }

    public enum RenderMode { RM_Default, RM_IReshade }

    public bool IsToneOperatorPreviewRender() => 
        MaxPlusPINVOKE.RendParams_IsToneOperatorPreviewRender(swigCPtr);

    /// <summary>
    /// The native int is cast straight to RendType.Type, so a value outside the declared members
    /// comes back as an unnamed enum value rather than an error.
    /// </summary>
    public RendType.Type GetRendType() => 
        (RendType.Type)MaxPlusPINVOKE.RendParams_GetRendType(swigCPtr);

    public bool GetIsNetRender() => 
        MaxPlusPINVOKE.RendParams_GetIsNetRender(swigCPtr);

    public bool GetFieldRender() => 
        MaxPlusPINVOKE.RendParams_GetFieldRender(swigCPtr);

    public int GetFieldOrder() => 
        MaxPlusPINVOKE.RendParams_GetFieldOrder(swigCPtr);

    public int GetFrameDur() => 
        MaxPlusPINVOKE.RendParams_GetFrameDur(swigCPtr);

    public bool GetColorCheck() => 
        MaxPlusPINVOKE.RendParams_GetColorCheck(swigCPtr);

    public int GetVidCorrectMethod() => 
        MaxPlusPINVOKE.RendParams_GetVidCorrectMethod(swigCPtr);

    public int GetNtscPAL() => 
        MaxPlusPINVOKE.RendParams_GetNtscPAL(swigCPtr);

    public bool GetSuperBlack() => 
        MaxPlusPINVOKE.RendParams_GetSuperBlack(swigCPtr);

    public int GetSbThresh() => 
        MaxPlusPINVOKE.RendParams_GetSbThresh(swigCPtr);

    public bool GetRendHidden() => 
        MaxPlusPINVOKE.RendParams_GetRendHidden(swigCPtr);

    public bool GetForce2Side() => 
        MaxPlusPINVOKE.RendParams_GetForce2Side(swigCPtr);

    public bool GetInMtlEdit() => 
        MaxPlusPINVOKE.RendParams_GetInMtlEdit(swigCPtr);

    public float GetMtlEditTile() => 
        MaxPlusPINVOKE.RendParams_GetMtlEditTile(swigCPtr);

    public bool GetMtlEditAA() => 
        MaxPlusPINVOKE.RendParams_GetMtlEditAA(swigCPtr);

    public bool GetMultiThread() => 
        MaxPlusPINVOKE.RendParams_GetMultiThread(swigCPtr);

    public bool GetUseEnvironAlpha() => 
        MaxPlusPINVOKE.RendParams_GetUseEnvironAlpha(swigCPtr);

    public bool GetDontAntialiasBG() => 
        MaxPlusPINVOKE.RendParams_GetDontAntialiasBG(swigCPtr);

    public bool GetUseDisplacement() => 
        MaxPlusPINVOKE.RendParams_GetUseDisplacement(swigCPtr);

    public bool GetUseRadiosity() => 
        MaxPlusPINVOKE.RendParams_GetUseRadiosity(swigCPtr);

    public bool GetComputeRadiosity() => 
        MaxPlusPINVOKE.RendParams_GetComputeRadiosity(swigCPtr);

    /// <summary>
    /// Each call wraps the returned pointer in a new Texmap marked as owning it, so two calls yield
    /// two distinct wrapper objects. The four object getters below work the same way.
    /// </summary>
    public Texmap GetEnvMap() => 
        new Texmap(MaxPlusPINVOKE.RendParams_GetEnvMap(swigCPtr), true);

    public Atmospheric GetAtmos() => 
        new Atmospheric(MaxPlusPINVOKE.RendParams_GetAtmos(swigCPtr), true);

    public Effect GetEffect() => 
        new Effect(MaxPlusPINVOKE.RendParams_GetEffect(swigCPtr), true);

    public RadiosityEffect GetPRadiosity() => 
        new RadiosityEffect(MaxPlusPINVOKE.RendParams_GetPRadiosity(swigCPtr), true);

    public ToneOperator GetPToneOp() => 
        new ToneOperator(MaxPlusPINVOKE.RendParams_GetPToneOp(swigCPtr), true);

    public int GetFirstFrame() => 
        MaxPlusPINVOKE.RendParams_GetFirstFrame(swigCPtr);

    public int GetScanBandHeight() => 
        MaxPlusPINVOKE.RendParams_GetScanBandHeight(swigCPtr);

    public uint GetExtraFlags() => 
        MaxPlusPINVOKE.RendParams_GetExtraFlags(swigCPtr);

    public int GetWidth() => 
        MaxPlusPINVOKE.RendParams_GetWidth(swigCPtr);

    public int GetHeight() => 
        MaxPlusPINVOKE.RendParams_GetHeight(swigCPtr);

    public bool GetFilterBG() => 
        MaxPlusPINVOKE.RendParams_GetFilterBG(swigCPtr);

    public bool GetAlphaOutOnAdditive() => 
        MaxPlusPINVOKE.RendParams_GetAlphaOutOnAdditive(swigCPtr);

    public bool GetSimplifyAreaLights() => 
        MaxPlusPINVOKE.RendParams_GetSimplifyAreaLights(swigCPtr);

    /// <summary>
    /// The enum is sent as its int value, so RendType.Type.Region goes out as 1, and RendType's
    /// declaration order fixes what the native side receives.
    /// </summary>
    public void SetRendType(RendType.Type value) => 
        MaxPlusPINVOKE.RendParams_SetRendType(swigCPtr, (int)value);

    public void SetIsNetRender(bool value) => 
        MaxPlusPINVOKE.RendParams_SetIsNetRender(swigCPtr, value);

    public void SetFieldRender(bool value) => 
        MaxPlusPINVOKE.RendParams_SetFieldRender(swigCPtr, value);

    public void SetFieldOrder(int value) => 
        MaxPlusPINVOKE.RendParams_SetFieldOrder(swigCPtr, value);

    public void SetFrameDur(int value) => 
        MaxPlusPINVOKE.RendParams_SetFrameDur(swigCPtr, value);

    public void SetColorCheck(bool value) => 
        MaxPlusPINVOKE.RendParams_SetColorCheck(swigCPtr, value);

    public void SetVidCorrectMethod(int value) => 
        MaxPlusPINVOKE.RendParams_SetVidCorrectMethod(swigCPtr, value);

    public void SetNtscPAL(int value) => 
        MaxPlusPINVOKE.RendParams_SetNtscPAL(swigCPtr, value);

    public void SetSuperBlack(bool value) => 
        MaxPlusPINVOKE.RendParams_SetSuperBlack(swigCPtr, value);

    public void SetSbThresh(int value) => 
        MaxPlusPINVOKE.RendParams_SetSbThresh(swigCPtr, value);

    public void SetRendHidden(bool value) => 
        MaxPlusPINVOKE.RendParams_SetRendHidden(swigCPtr, value);

    public void SetForce2Side(bool value) => 
        MaxPlusPINVOKE.RendParams_SetForce2Side(swigCPtr, value);

    public void SetInMtlEdit(bool value) => 
        MaxPlusPINVOKE.RendParams_SetInMtlEdit(swigCPtr, value);

    public void SetMtlEditTile(float value) => 
        MaxPlusPINVOKE.RendParams_SetMtlEditTile(swigCPtr, value);

    public void SetMtlEditAA(bool value) => 
        MaxPlusPINVOKE.RendParams_SetMtlEditAA(swigCPtr, value);

    public void SetMultiThread(bool value) => 
        MaxPlusPINVOKE.RendParams_SetMultiThread(swigCPtr, value);

    public void SetUseEnvironAlpha(bool value) => 
        MaxPlusPINVOKE.RendParams_SetUseEnvironAlpha(swigCPtr, value);

    public void SetDontAntialiasBG(bool value) => 
        MaxPlusPINVOKE.RendParams_SetDontAntialiasBG(swigCPtr, value);

    public void SetUseDisplacement(bool value) => 
        MaxPlusPINVOKE.RendParams_SetUseDisplacement(swigCPtr, value);

    public void SetUseRadiosity(bool value) => 
        MaxPlusPINVOKE.RendParams_SetUseRadiosity(swigCPtr, value);

    public void SetComputeRadiosity(bool value) => 
        MaxPlusPINVOKE.RendParams_SetComputeRadiosity(swigCPtr, value);

    public void SetEnvMap(Texmap value) {
      MaxPlusPINVOKE.RendParams_SetEnvMap(swigCPtr, Texmap.getCPtr(value));
      // Any error the native layer recorded during the call is taken from SWIGPendingException and
      // rethrown as a managed exception, so the setter does not return normally after a failure.
      if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetEffect(Effect value) {
      MaxPlusPINVOKE.RendParams_SetEffect(swigCPtr, Effect.getCPtr(value));
      // Same rethrow as in SetEnvMap, done after passing the effect's handle.
      if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetFirstFrame(int value) => 
        MaxPlusPINVOKE.RendParams_SetFirstFrame(swigCPtr, value);

    public void SetScanBandHeight(int value) => 
        MaxPlusPINVOKE.RendParams_SetScanBandHeight(swigCPtr, value);

    public void SetExtraFlags(uint value) => 
        MaxPlusPINVOKE.RendParams_SetExtraFlags(swigCPtr, value);

    public void SetWidth(int value) => 
        MaxPlusPINVOKE.RendParams_SetWidth(swigCPtr, value);

    public void SetHeight(int value) => 
        MaxPlusPINVOKE.RendParams_SetHeight(swigCPtr, value);

    public void SetFilterBG(bool value) => 
        MaxPlusPINVOKE.RendParams_SetFilterBG(swigCPtr, value);

    public void SetAlphaOutOnAdditive(bool value) => 
        MaxPlusPINVOKE.RendParams_SetAlphaOutOnAdditive(swigCPtr, value);

    public void SetSimplifyAreaLights(bool value) => 
        MaxPlusPINVOKE.RendParams_SetSimplifyAreaLights(swigCPtr, value);

  }

}
