/*
 * Wraps a native ParamBlockDesc2 and forwards each call with the stored handle. Parameters are
 * addressed by a short id. IDtoIndex, NameToIndex and IndextoID convert between ids, names and
 * positions, and Count gives the number of entries. Typed getters come in three overloads (id,
 * time and table index; id and time; id alone), and each overload calls its own native entry
 * point. Object and vector results arrive in new owning wrappers, and strings are copied into
 * managed memory. Setters pass per-id numbers, init files and file types to native code unchecked.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ParamBlockDesc2 : BaseInterfaceServer {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base stores the pointer converted by ParamBlockDesc2_SWIGUpcast, while swigCPtr keeps the
  /// original. Each level therefore passes the pointer form its own native entry points take.
  /// </summary>
  internal ParamBlockDesc2(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ParamBlockDesc2_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParamBlockDesc2 obj) {
    // Because null maps to a zero handle, calls such as AddInterface(null) raise no managed
    // NullReferenceException. The outcome is left to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParamBlockDesc2() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // This level deletes its native object only if it still owns it, then suppresses
      // finalization, then lets BaseInterfaceServer.Dispose release what that level holds. The
      // lock keeps an explicit call and the finalizer from both reaching the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ParamBlockDesc2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static ParamBlockDesc2 _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    // The cast result is marked owned, so disposing it calls delete_ParamBlockDesc2. A native
    // error recorded during the cast is thrown only after the wrapper has been built.
    ParamBlockDesc2 ret = new ParamBlockDesc2(MaxPlusPINVOKE.ParamBlockDesc2__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort Count() {
    // The ushort return caps the count seen from managed code at 0 through 65535.
    ushort ret = MaxPlusPINVOKE.ParamBlockDesc2_Count(swigCPtr);
    return ret;
  }

  public uint Version() {
    uint ret = MaxPlusPINVOKE.ParamBlockDesc2_Version(swigCPtr);
    return ret;
  }

  public int IDtoIndex(short id) {
    // Ids are short and positions are int. Whatever native code returns for an unknown id is
    // passed back unchanged, as it is by NameToIndex for an unknown name.
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_IDtoIndex(swigCPtr, id);
    return ret;
  }

  public int NameToIndex(string name) {
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_NameToIndex(swigCPtr, name);
    return ret;
  }

  public short IndextoID(int i) {
    short ret = MaxPlusPINVOKE.ParamBlockDesc2_IndextoID(swigCPtr, i);
    return ret;
  }

  public Color GetColor(short id, int t, int tabIndex) {
    // For example, GetColor(5, 0, 2) sends id 5, time 0 and table index 2. GetColor(5) uses the
    // entry point that takes only the id, so native code settles the rest.
    Color ret = new Color(MaxPlusPINVOKE.ParamBlockDesc2_GetColor__SWIG_0(swigCPtr, id, t, tabIndex), true);
    return ret;
  }

  public Color GetColor(short id, int t) {
    Color ret = new Color(MaxPlusPINVOKE.ParamBlockDesc2_GetColor__SWIG_1(swigCPtr, id, t), true);
    return ret;
  }

  public Color GetColor(short id) {
    Color ret = new Color(MaxPlusPINVOKE.ParamBlockDesc2_GetColor__SWIG_2(swigCPtr, id), true);
    return ret;
  }

  public AColor GetAColor(short id, int t, int tabIndex) {
    AColor ret = new AColor(MaxPlusPINVOKE.ParamBlockDesc2_GetAColor__SWIG_0(swigCPtr, id, t, tabIndex), true);
    return ret;
  }

  public AColor GetAColor(short id, int t) {
    AColor ret = new AColor(MaxPlusPINVOKE.ParamBlockDesc2_GetAColor__SWIG_1(swigCPtr, id, t), true);
    return ret;
  }

  public AColor GetAColor(short id) {
    AColor ret = new AColor(MaxPlusPINVOKE.ParamBlockDesc2_GetAColor__SWIG_2(swigCPtr, id), true);
    return ret;
  }

  public Point3 GetPoint3(short id, int t, int tabIndex) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ParamBlockDesc2_GetPoint3__SWIG_0(swigCPtr, id, t, tabIndex), true);
    return ret;
  }

  public Point3 GetPoint3(short id, int t) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ParamBlockDesc2_GetPoint3__SWIG_1(swigCPtr, id, t), true);
    return ret;
  }

  public Point3 GetPoint3(short id) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ParamBlockDesc2_GetPoint3__SWIG_2(swigCPtr, id), true);
    return ret;
  }

  public Point4 GetPoint4(short id, int t, int tabIndex) {
    Point4 ret = new Point4(MaxPlusPINVOKE.ParamBlockDesc2_GetPoint4__SWIG_0(swigCPtr, id, t, tabIndex), true);
    return ret;
  }

  public Point4 GetPoint4(short id, int t) {
    Point4 ret = new Point4(MaxPlusPINVOKE.ParamBlockDesc2_GetPoint4__SWIG_1(swigCPtr, id, t), true);
    return ret;
  }

  public Point4 GetPoint4(short id) {
    Point4 ret = new Point4(MaxPlusPINVOKE.ParamBlockDesc2_GetPoint4__SWIG_2(swigCPtr, id), true);
    return ret;
  }

  public int GetInt(short id, int t, int tabIndex) {
    // Scalar getters return the native value directly, with no wrapper to dispose.
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_GetInt__SWIG_0(swigCPtr, id, t, tabIndex);
    return ret;
  }

  public int GetInt(short id, int t) {
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_GetInt__SWIG_1(swigCPtr, id, t);
    return ret;
  }

  public int GetInt(short id) {
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_GetInt__SWIG_2(swigCPtr, id);
    return ret;
  }

  public float GetFloat(short id, int t, int tabIndex) {
    float ret = MaxPlusPINVOKE.ParamBlockDesc2_GetFloat__SWIG_0(swigCPtr, id, t, tabIndex);
    return ret;
  }

  public float GetFloat(short id, int t) {
    float ret = MaxPlusPINVOKE.ParamBlockDesc2_GetFloat__SWIG_1(swigCPtr, id, t);
    return ret;
  }

  public float GetFloat(short id) {
    float ret = MaxPlusPINVOKE.ParamBlockDesc2_GetFloat__SWIG_2(swigCPtr, id);
    return ret;
  }

  public int GetTimeValue(short id, int t, int tabIndex) {
    // Time values come back as int, the same type used for the t argument.
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_GetTimeValue__SWIG_0(swigCPtr, id, t, tabIndex);
    return ret;
  }

  public int GetTimeValue(short id, int t) {
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_GetTimeValue__SWIG_1(swigCPtr, id, t);
    return ret;
  }

  public int GetTimeValue(short id) {
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_GetTimeValue__SWIG_2(swigCPtr, id);
    return ret;
  }

  public string GetStr(short id, int t, int tabIndex) {
    // Marshal.PtrToStringUni copies UTF-16 text up to its terminating null into a new managed
    // string. A native buffer holding "Box" followed by a null character yields "Box", and a zero
    // pointer yields null.
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ParamBlockDesc2_GetStr__SWIG_0(swigCPtr, id, t, tabIndex));
    return ret;
  }

  public string GetStr(short id, int t) {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ParamBlockDesc2_GetStr__SWIG_1(swigCPtr, id, t));
    return ret;
  }

  public string GetStr(short id) {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ParamBlockDesc2_GetStr__SWIG_2(swigCPtr, id));
    return ret;
  }

  public Mtl GetMtl(short id, int t, int tabIndex) {
    // Reference results (Mtl, Texmap, PBBitmap, INode, ReferenceTarget) are wrapped with ownership
    // set, like the value results. Each call creates a separate wrapper, even when it asks for the
    // same parameter.
    Mtl ret = new Mtl(MaxPlusPINVOKE.ParamBlockDesc2_GetMtl__SWIG_0(swigCPtr, id, t, tabIndex), true);
    return ret;
  }

  public Mtl GetMtl(short id, int t) {
    Mtl ret = new Mtl(MaxPlusPINVOKE.ParamBlockDesc2_GetMtl__SWIG_1(swigCPtr, id, t), true);
    return ret;
  }

  public Mtl GetMtl(short id) {
    Mtl ret = new Mtl(MaxPlusPINVOKE.ParamBlockDesc2_GetMtl__SWIG_2(swigCPtr, id), true);
    return ret;
  }

  public Texmap GetTexmap(short id, int t, int tabIndex) {
    Texmap ret = new Texmap(MaxPlusPINVOKE.ParamBlockDesc2_GetTexmap__SWIG_0(swigCPtr, id, t, tabIndex), true);
    return ret;
  }

  public Texmap GetTexmap(short id, int t) {
    Texmap ret = new Texmap(MaxPlusPINVOKE.ParamBlockDesc2_GetTexmap__SWIG_1(swigCPtr, id, t), true);
    return ret;
  }

  public Texmap GetTexmap(short id) {
    Texmap ret = new Texmap(MaxPlusPINVOKE.ParamBlockDesc2_GetTexmap__SWIG_2(swigCPtr, id), true);
    return ret;
  }

  public PBBitmap GetBitmap(short id, int t, int tabIndex) {
    PBBitmap ret = new PBBitmap(MaxPlusPINVOKE.ParamBlockDesc2_GetBitmap__SWIG_0(swigCPtr, id, t, tabIndex), true);
    return ret;
  }

  public PBBitmap GetBitmap(short id, int t) {
    PBBitmap ret = new PBBitmap(MaxPlusPINVOKE.ParamBlockDesc2_GetBitmap__SWIG_1(swigCPtr, id, t), true);
    return ret;
  }

  public PBBitmap GetBitmap(short id) {
    PBBitmap ret = new PBBitmap(MaxPlusPINVOKE.ParamBlockDesc2_GetBitmap__SWIG_2(swigCPtr, id), true);
    return ret;
  }

  public INode GetINode(short id, int t, int tabIndex) {
    INode ret = new INode(MaxPlusPINVOKE.ParamBlockDesc2_GetINode__SWIG_0(swigCPtr, id, t, tabIndex), true);
    return ret;
  }

  public INode GetINode(short id, int t) {
    INode ret = new INode(MaxPlusPINVOKE.ParamBlockDesc2_GetINode__SWIG_1(swigCPtr, id, t), true);
    return ret;
  }

  public INode GetINode(short id) {
    INode ret = new INode(MaxPlusPINVOKE.ParamBlockDesc2_GetINode__SWIG_2(swigCPtr, id), true);
    return ret;
  }

  public ReferenceTarget GetReferenceTarget(short id, int t, int tabIndex) {
    ReferenceTarget ret = new ReferenceTarget(MaxPlusPINVOKE.ParamBlockDesc2_GetReferenceTarget__SWIG_0(swigCPtr, id, t, tabIndex), true);
    return ret;
  }

  public ReferenceTarget GetReferenceTarget(short id, int t) {
    ReferenceTarget ret = new ReferenceTarget(MaxPlusPINVOKE.ParamBlockDesc2_GetReferenceTarget__SWIG_1(swigCPtr, id, t), true);
    return ret;
  }

  public ReferenceTarget GetReferenceTarget(short id) {
    ReferenceTarget ret = new ReferenceTarget(MaxPlusPINVOKE.ParamBlockDesc2_GetReferenceTarget__SWIG_2(swigCPtr, id), true);
    return ret;
  }

  public string GetString(int id) {
    // GetString takes an int id, not the short parameter id used by the getters. It copies the
    // text the same way GetStr does.
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ParamBlockDesc2_GetString(swigCPtr, id));
    return ret;
  }

  public void InvalidateUI() {
    // Each InvalidateUI form (no argument, id with tabIndex, or id alone) reaches a separate
    // native entry point.
    MaxPlusPINVOKE.ParamBlockDesc2_InvalidateUI__SWIG_0(swigCPtr);
  }

  public void InvalidateUI(short id, int tabIndex) {
    MaxPlusPINVOKE.ParamBlockDesc2_InvalidateUI__SWIG_1(swigCPtr, id, tabIndex);
  }

  public void InvalidateUI(short id) {
    MaxPlusPINVOKE.ParamBlockDesc2_InvalidateUI__SWIG_2(swigCPtr, id);
  }

  public void SetOwnerRefNo(short id, int refno) {
    // The owner reference number is set and read under the same short id. No range check is made
    // on this side.
    MaxPlusPINVOKE.ParamBlockDesc2_SetOwnerRefNo(swigCPtr, id, refno);
  }

  public int GetOwnerRefNo(short id) {
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_GetOwnerRefNo(swigCPtr, id);
    return ret;
  }

  public void SetSubTexNo(short id, int texno) {
    // Sub-texture and sub-material numbers are stored and read per id with no managed validation.
    // Any value, negative ones included, is forwarded as given.
    MaxPlusPINVOKE.ParamBlockDesc2_SetSubTexNo(swigCPtr, id, texno);
  }

  public void SetSubMtlNo(short id, int mtlno) {
    MaxPlusPINVOKE.ParamBlockDesc2_SetSubMtlNo(swigCPtr, id, mtlno);
  }

  public int GetSubTexNo(short id) {
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_GetSubTexNo(swigCPtr, id);
    return ret;
  }

  public int GetSubMtlNo(short id) {
    int ret = MaxPlusPINVOKE.ParamBlockDesc2_GetSubMtlNo(swigCPtr, id);
    return ret;
  }

  public void SetInitFile(short id, string s) {
    // The declaration of the P/Invoke call decides how s is marshaled. GetInitFile copies the text
    // back with PtrToStringUni.
    MaxPlusPINVOKE.ParamBlockDesc2_SetInitFile(swigCPtr, id, s);
  }

  public string GetInitFile(short id) {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ParamBlockDesc2_GetInitFile(swigCPtr, id));
    return ret;
  }

  public void AddInterface(BaseInterface iface) {
    // Only _CastFrom, AddInterface and RemoveInterface in this class check the pending-exception
    // slot. Native errors from the other calls are not rethrown here.
    MaxPlusPINVOKE.ParamBlockDesc2_AddInterface(swigCPtr, BaseInterface.getCPtr(iface));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveInterface(BaseInterface iface) {
    MaxPlusPINVOKE.ParamBlockDesc2_RemoveInterface(swigCPtr, BaseInterface.getCPtr(iface));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFileTypes(short id, string fileType) {
    // fileType is forwarded unchanged; its format is neither parsed nor checked in managed code.
    MaxPlusPINVOKE.ParamBlockDesc2_SetFileTypes(swigCPtr, id, fileType);
  }

}

}
