/*
 * The wrapper class only adds the Type enum to the usual handle and ownership plumbing; no native
 * calls are made besides delete.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

public class DimType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DimType(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DimType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DimType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_DimType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The members take the implicit values 0 to 9 in order, World = 0 through Dimensionless = 9, so
  /// reordering or inserting members changes their integer values.
  /// </summary>
  public enum Type {
    World,
    Angle,
    Color,
    Color255,
    Percent,
    Normalized,
    Segments,
    Time,
    Custom,
    Dimensionless
  }

}

}
