/*
 * Wraps one native mapping channel: its enabled flag, texture vertices and texture faces, each
 * accessor calling a MappingChannel_ entry point with swigCPtr. Properties forward to the Get and
 * Set methods, and the three enumerable properties read a count once when enumeration starts and
 * then fetch items one index at a time. Having no base wrapper, it keeps its own ownership flag,
 * and Dispose deletes the native channel only when that flag is set. Only the setters taking a
 * Point3 or TVFace check for a pending native exception.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class MappingChannel : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native channel; Dispose sets it false before deleting,
  /// so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal MappingChannel(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MappingChannel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MappingChannel() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_MappingChannel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The setter uses the SetEnabled(bool) overload; the parameterless SetEnabled is reached only by
  /// calling it directly.
  /// </summary>
  public bool Enabled {
    set {
      SetEnabled(value);
    } 
    get {
      return IsEnabled();
    } 
  }

  public int NumTextureVertices {
    set {
      SetNumTextureVertices(value);
    } 
    get {
      return GetNumTextureVertices();
    } 
  }

  public int NumFaces {
    get {
      return GetNumFaces();
    } 
  }

  public int ChannelId {
    get {
      return GetChannelId();
    } 
  }

  // Allows the syntax:
  // foreach (Point3 pt in mappingchannel.TextureVertices) 
  public System.Collections.Generic.IEnumerable<Point3> TextureVertices {
    // The count is read once, on the first MoveNext, and the loop bound stays at that value even
    // if the count changes; each yielded Point3 is a fresh owned wrapper from GetTextureVertex.
    get {
      int n = GetNumTextureVertices();
      for (int i = 0; i < n; i++)
        yield return GetTextureVertex(i);
    }
  }

  // Allows the syntax:
  // foreach (TVFace face in mappingchannel.TextureFaces)
  public System.Collections.Generic.IEnumerable<TVFace> TextureFaces {
    // Bounded by GetNumFaces, so a channel with 3 faces yields GetTextureFace(0),
    // GetTextureFace(1) and GetTextureFace(2).
    get {
      int n = GetNumFaces();
      for (int i = 0; i < n; i++)
        yield return GetTextureFace(i);
    }
  }

  // Allows the syntax:
  // foreach (FacePoints facepts in mappingchannel.TextureFaceVertices)
  public System.Collections.Generic.IEnumerable<FacePoints> TextureFaceVertices {
    // Uses the same face count as TextureFaces, but each step returns every vertex of one face as
    // a FacePoints wrapper.
    get {
      int n = GetNumFaces();
      for (int i = 0; i < n; i++)
        yield return GetTextureFaceVertices(i);
    }
  }

  public bool IsEnabled() {
    bool ret = MaxPlusPINVOKE.MappingChannel_IsEnabled(swigCPtr);
    return ret;
  }

  public void SetEnabled(bool b) {
    MaxPlusPINVOKE.MappingChannel_SetEnabled__SWIG_0(swigCPtr, b);
  }

  public void SetEnabled() {
    MaxPlusPINVOKE.MappingChannel_SetEnabled__SWIG_1(swigCPtr);
  }

  public int GetNumTextureVertices() {
    int ret = MaxPlusPINVOKE.MappingChannel_GetNumTextureVertices(swigCPtr);
    return ret;
  }

  public int GetNumFaces() {
    int ret = MaxPlusPINVOKE.MappingChannel_GetNumFaces(swigCPtr);
    return ret;
  }

  public void SetNumTextureVertices(int n) {
    MaxPlusPINVOKE.MappingChannel_SetNumTextureVertices(swigCPtr, n);
  }

  public int GetChannelId() {
    int ret = MaxPlusPINVOKE.MappingChannel_GetChannelId(swigCPtr);
    return ret;
  }

  public Point3 GetTextureVertex(int n) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MappingChannel_GetTextureVertex(swigCPtr, n), true);
    return ret;
  }

  /// <summary>
  /// element selects one component of vertex n and is passed through without a range check here.
  /// </summary>
  public float GetTextureVertexFloat(int n, int element) {
    float ret = MaxPlusPINVOKE.MappingChannel_GetTextureVertexFloat(swigCPtr, n, element);
    return ret;
  }

  public TVFace GetTextureFace(int face) {
    TVFace ret = new TVFace(MaxPlusPINVOKE.MappingChannel_GetTextureFace(swigCPtr, face), true);
    return ret;
  }

  /// <summary>
  /// index picks a corner of the face and is passed unchanged to native code.
  /// </summary>
  public int GetTextureFaceVertexIndex(int face, int index) {
    int ret = MaxPlusPINVOKE.MappingChannel_GetTextureFaceVertexIndex(swigCPtr, face, index);
    return ret;
  }

  public Point3 GetTextureFaceVertex(int face, int i) {
    Point3 ret = new Point3(MaxPlusPINVOKE.MappingChannel_GetTextureFaceVertex(swigCPtr, face, i), true);
    return ret;
  }

  public FacePoints GetTextureFaceVertices(int face) {
    FacePoints ret = new FacePoints(MaxPlusPINVOKE.MappingChannel_GetTextureFaceVertices(swigCPtr, face), true);
    return ret;
  }

  public void SetTextureVertex(int n, Point3 pt) {
    MaxPlusPINVOKE.MappingChannel_SetTextureVertex__SWIG_0(swigCPtr, n, Point3.getCPtr(pt));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     
  }

  /// <summary>
  /// The components go as three floats, so no Point3 handle is involved and no pending-exception
  /// check follows.
  /// </summary>
  public void SetTextureVertex(int n, float x, float y, float z) {
    MaxPlusPINVOKE.MappingChannel_SetTextureVertex__SWIG_1(swigCPtr, n, x, y, z);
  }

  /// <summary>
  /// a, b and c are passed as separate ints; the TVFace overload below passes a handle instead and
  /// checks for a native error.
  /// </summary>
  public void SetTextureFace(int face, int a, int b, int c) {
    MaxPlusPINVOKE.MappingChannel_SetTextureFace__SWIG_0(swigCPtr, face, a, b, c);
  }

  public void SetTextureFace(int face, TVFace f) {
    MaxPlusPINVOKE.MappingChannel_SetTextureFace__SWIG_1(swigCPtr, face, TVFace.getCPtr(f));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     
  }

}
}
