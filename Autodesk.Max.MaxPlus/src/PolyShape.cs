/*
 * Wraps a native poly shape object for managed callers. Each method passes swigCPtr and its
 * arguments to a matching MaxPlusPINVOKE entry point and adds no logic of its own. Lines are
 * created and edited through NewLine, Append, Insert, Delete and SetNumLines, while the
 * bounding-box, cache, selection and channel calls act on that same native object. Calls that take
 * another wrapper check SWIGPendingException afterwards, so a native error surfaces as a managed
 * exception. The native memory is released by Dispose, or by the finalizer if Dispose was never
 * called.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class PolyShape : Wrapper {
  /// <summary>
  /// Holds the pointer exactly as given to the constructor. The Wrapper base instead receives the
  /// form produced by PolyShape_SWIGUpcast, and this field keeps the unconverted pointer for
  /// PolyShape calls.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base, which holds the flag that Dispose reads as swigCMemOwn. Passing
  /// true makes this wrapper the one that calls delete_PolyShape.
  /// </summary>
  internal PolyShape(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.PolyShape_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PolyShape obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer and nothing
    // throws at this point.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~PolyShape() {
    Dispose();
  }

  public override void Dispose() {
    // The lock and the zero-handle check make repeated calls harmless: a second Dispose finds a
    // zero handle and skips delete_PolyShape.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so that no later path deletes the same pointer
          // again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PolyShape(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base Dispose runs while the lock is still held.
      base.Dispose();
    }
  }

  public static PolyShape _CastFrom(InterfaceServer b) {
     // The wrapper owns the cast result and is built before the pending-exception check, so a
     // native error is thrown only after construction. A null b arrives as a zero handle.
     PolyShape ret =  new PolyShape(MaxPlusPINVOKE.PolyShape__CastFrom(InterfaceServer.getCPtr(b)), true);
     if (MaxPlusPINVOKE.SWIGPendingException.Pending)
       throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
     return ret;
  }

  public void Init()
{
    MaxPlusPINVOKE.PolyShape_Init(swigCPtr);
  }

  public void NewShape()
{
    MaxPlusPINVOKE.PolyShape_NewShape(swigCPtr);
  }

  /// <summary>
  /// keep is passed through unchanged. The one-argument overload calls a separate native entry that
  /// takes no keep.
  /// </summary>
  public bool SetNumLines(int count, bool keep) {
    return MaxPlusPINVOKE.PolyShape_SetNumLines__SWIG_0(swigCPtr, count, keep);
  }

  public bool SetNumLines(int count) {
    return MaxPlusPINVOKE.PolyShape_SetNumLines__SWIG_1(swigCPtr, count);
  }

  public PolyLine NewLine() {
    // The returned pointer is wrapped with cMemoryOwn set to true.
    PolyLine ret = new PolyLine(MaxPlusPINVOKE.PolyShape_NewLine(swigCPtr), true);
    return ret;
  }

  public void Append(PolyLine l)
{
    MaxPlusPINVOKE.PolyShape_Append(swigCPtr, PolyLine.getCPtr(l));
    // A native error recorded while adding l is rethrown here. A null l reaches native code as a
    // zero handle.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Insert(int where, PolyLine l)
{
    MaxPlusPINVOKE.PolyShape_Insert(swigCPtr, where, PolyLine.getCPtr(l));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Delete(int where)
{
    MaxPlusPINVOKE.PolyShape_Delete(swigCPtr, where);
  }

  public void CopyFrom(PolyShape other)
{
    MaxPlusPINVOKE.PolyShape_CopyFrom(swigCPtr, PolyShape.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void BuildBoundingBox()
{
    MaxPlusPINVOKE.PolyShape_BuildBoundingBox(swigCPtr);
  }

  public void InvalidateGeomCache(bool unused)
{
    MaxPlusPINVOKE.PolyShape_InvalidateGeomCache(swigCPtr, unused);
  }

  public void InvalidateCapCache()
{
    MaxPlusPINVOKE.PolyShape_InvalidateCapCache(swigCPtr);
  }

  public Box3 GetBoundingBox(Matrix3 tm) {
    // tm is passed as a handle. The parameterless overload uses a separate entry that takes no
    // matrix.
    Box3 ret = new Box3(MaxPlusPINVOKE.PolyShape_GetBoundingBox__SWIG_0(swigCPtr, Matrix3.getCPtr(tm)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Box3 GetBoundingBox() {
    Box3 ret = new Box3(MaxPlusPINVOKE.PolyShape_GetBoundingBox__SWIG_1(swigCPtr), true);
    return ret;
  }

  public void GetDeformBBox(int t, Box3 box, Matrix3 tm, bool useSel)
{
    MaxPlusPINVOKE.PolyShape_GetDeformBBox(swigCPtr, t, Box3.getCPtr(box), Matrix3.getCPtr(tm), useSel);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Transform(Matrix3 tm)
{
    MaxPlusPINVOKE.PolyShape_Transform(swigCPtr, Matrix3.getCPtr(tm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateCachedHierarchy()
{
    MaxPlusPINVOKE.PolyShape_UpdateCachedHierarchy(swigCPtr);
  }

  public void UpdateSels()
{
    MaxPlusPINVOKE.PolyShape_UpdateSels(swigCPtr);
  }

  public void Reverse(int line, bool keepZero)
{
    MaxPlusPINVOKE.PolyShape_Reverse__SWIG_0(swigCPtr, line, keepZero);
  }

  public void Reverse(int line)
{
    MaxPlusPINVOKE.PolyShape_Reverse__SWIG_1(swigCPtr, line);
  }

  /// <summary>
  /// The BitArray overloads pass a set of lines instead of one index. In this class, only these two
  /// Reverse overloads check for a pending native exception.
  /// </summary>
  public void Reverse(BitArray reverse, bool keepZero)
{
    MaxPlusPINVOKE.PolyShape_Reverse__SWIG_2(swigCPtr, BitArray.getCPtr(reverse), keepZero);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(BitArray reverse)
{
    MaxPlusPINVOKE.PolyShape_Reverse__SWIG_3(swigCPtr, BitArray.getCPtr(reverse));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetMatID(int line, int piece) {
    ushort ret = MaxPlusPINVOKE.PolyShape_GetMatID(swigCPtr, line, piece);
    return ret;
  }

  public BitArray VertexTempSel(int poly) {
    // Each call returns a new owning wrapper around the native BitArray for poly.
    BitArray ret = new BitArray(MaxPlusPINVOKE.PolyShape_VertexTempSel(swigCPtr, poly), true);
    return ret;
  }

  public void ShallowCopy(PolyShape ashape, uint channels)
{
    // channels is passed unchanged. ShallowCopy and DeepCopy differ only in the native entry they
    // call.
    MaxPlusPINVOKE.PolyShape_ShallowCopy(swigCPtr, PolyShape.getCPtr(ashape), channels);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeepCopy(PolyShape ashape, uint channels)
{
    MaxPlusPINVOKE.PolyShape_DeepCopy(swigCPtr, PolyShape.getCPtr(ashape), channels);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void NewAndCopyChannels(uint channels)
{
    MaxPlusPINVOKE.PolyShape_NewAndCopyChannels(swigCPtr, channels);
  }

  public void FreeChannels(uint channels, int zeroOthers)
{
    // zeroOthers is an int, not a bool. The one-argument overload calls a separate native entry
    // without it.
    MaxPlusPINVOKE.PolyShape_FreeChannels__SWIG_0(swigCPtr, channels, zeroOthers);
  }

  public void FreeChannels(uint channels)
{
    MaxPlusPINVOKE.PolyShape_FreeChannels__SWIG_1(swigCPtr, channels);
  }

  public int GetNumLines() {
    int ret = MaxPlusPINVOKE.PolyShape_GetNumLines(swigCPtr);
    return ret;
  }

  public PolyLine GetLine(int i) {
    // As with NewLine, the pointer for line i is wrapped with ownership true. No index check is
    // made here.
    PolyLine ret = new PolyLine(MaxPlusPINVOKE.PolyShape_GetLine(swigCPtr, i), true);
    return ret;
  }

  public uint GetFlags() {
    uint ret = MaxPlusPINVOKE.PolyShape_GetFlags(swigCPtr);
    return ret;
  }

  public uint GetDisplayFlags() {
    uint ret = MaxPlusPINVOKE.PolyShape_GetDisplayFlags(swigCPtr);
    return ret;
  }

}

}
