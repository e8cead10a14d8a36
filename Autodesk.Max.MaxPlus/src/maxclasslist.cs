/*
 * Exposes a native list of class descriptions to managed code as two wrappers. ClassList reports a
 * count and hands out ClassInfo entries by index, either one at a time or as a lazy enumeration.
 * ClassInfo reports one entry's super class ID, Class_ID, name and category. Both implement
 * IDisposable directly with their own ownership flag, and each property just forwards to its Get
 * method, so every read crosses into native code.
 */
namespace Autodesk.Max.MaxPlus {

using System.Collections.Generic;
public class ClassInfo : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. It is cleared before the delete so the delete
  /// runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ClassInfo(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ClassInfo obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ClassInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ClassInfo(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // There is no base Dispose to call, since ClassInfo derives only from object.
      global::System.GC.SuppressFinalize(this);
    }
  }

  public uint SuperClassId {
    get {
      return GetSuperClassId();
    } 
  }

  public Class_ID ClassId {
    get {
      return GetClassId();
    } 
  }

  public string Name {
    get {
      return GetName();
    } 
  }

  public string Category {
    get {
      return GetCategory();
    } 
  }

  public uint GetSuperClassId() {
    return MaxPlusPINVOKE.ClassInfo_GetSuperClassId(swigCPtr);
  }

  public Class_ID GetClassId() {
    // The returned Class_ID is owned, and a new one is made on each call. Disposing it deletes
    // only that native object.
    return new Class_ID(MaxPlusPINVOKE.ClassInfo_GetClassId(swigCPtr), true);
  }

  public string GetName() {
    // Marshal.PtrToStringUni copies the native UTF-16 text into a managed string and returns null
    // when the pointer is zero. The string does not depend on the native buffer afterwards.
    return global::System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.ClassInfo_GetName(swigCPtr));
  }

  public string GetCategory() {
    return global::System.Runtime.InteropServices.Marshal.PtrToStringUni(MaxPlusPINVOKE.ClassInfo_GetCategory(swigCPtr));
  }
}

public class ClassList : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ClassList(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ClassList obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ClassList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ClassList(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public int NumClasses {
    get {
      return GetNumClasses();
    } 
  }

  /// <summary>
  /// The count is read once, when enumeration starts, and each step creates a new owned ClassInfo.
  /// With 3 classes, the loop asks for indices 0, 1 and 2 and stops. Enumerating twice repeats all
  /// the native calls.
  /// </summary>
  public IEnumerable<ClassInfo> Classes {
    get {
      int cnt = GetNumClasses();
      for (int i = 0; i < cnt; i += 1)
      {
        yield return GetClassInfo(i);
      }
      yield break;
    } 
  }

  public int GetNumClasses() {
    return MaxPlusPINVOKE.ClassList_GetNumClasses(swigCPtr);
  }

  public ClassInfo GetClassInfo(int n) {
    // n is passed to native code unchecked, and the result is wrapped as owned. Callers iterating
    // by hand should keep n within 0 to GetNumClasses() - 1.
    return new ClassInfo(MaxPlusPINVOKE.ClassList_GetClassInfo(swigCPtr, n), true);
  }
}

}
