/*
 * Owns a native mutex object built from a file name, optionally with a timeout. Callers query
 * MutexAquired and call ReleaseMutex, and Dispose deletes the native object at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class FileMutexObject : Wrapper {
  private HandleRef swigCPtr;

  internal FileMutexObject(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.FileMutexObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileMutexObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileMutexObject() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FileMutexObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Both public constructors pass ownership true, so Dispose calls delete_FileMutexObject. The
  /// one-argument form leaves the timeout to the native side.
  /// </summary>
  public FileMutexObject(string lpFileName, uint timeOut) : this(MaxPlusPINVOKE.new_FileMutexObject__SWIG_0(lpFileName, timeOut), true) {
  }

  public FileMutexObject(string lpFileName) : this(MaxPlusPINVOKE.new_FileMutexObject__SWIG_1(lpFileName), true) {
  }

  public bool MutexAquired() {
    return MaxPlusPINVOKE.FileMutexObject_MutexAquired(swigCPtr);
  }

  public void ReleaseMutex() {
    MaxPlusPINVOKE.FileMutexObject_ReleaseMutex(swigCPtr);
  }

  /// <summary>
  /// Read once from the native side when the type is initialised. It is a uint of the same type as
  /// the timeOut argument.
  /// </summary>
  public readonly static uint INFINITE_TIME = MaxPlusPINVOKE.FileMutexObject_INFINITE_TIME_get();
}

}
