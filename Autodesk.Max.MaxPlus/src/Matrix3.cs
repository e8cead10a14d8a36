namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Matrix3 wraps Matrix3. Questions regarding what each<br>
/// function in this class does can be answered in the documentation <br>
/// directory for the 3ds max C++ SDK.  Only a subset of the functions<br>
/// provided in the SDK have been wrapped for python.<br>
/// </summary>
public class Matrix3 : Wrapper {
  /// <summary>
  /// Native handle for this type; the base Wrapper keeps the upcast handle, and both are released
  /// in Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  internal Matrix3(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Matrix3_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Matrix3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Matrix3() {
    Dispose();
  }

  /// <summary>
  /// This handle is deleted only when owned, then the base is disposed. Wrappers created with
  /// ownership false skip the delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Matrix3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Columns yield Point4 while Rows yield Point3. Each count is read once when enumeration begins.
  /// </summary>
  public System.Collections.Generic.IEnumerable<Point4> Columns { get {
    int n = GetNumColumns();
    for (int i = 0; i < n; ++i) {
      yield return GetColumn(i);
    }
  } }
  public System.Collections.Generic.IEnumerable<Point3> Rows { get {
    int n = GetNumRows();
    for (int i = 0; i < n; ++i) {
      yield return GetRow(i);
    }
  } }
  /// <summary>
  /// Each property read calls the native getter and builds a new owning wrapper, so repeated reads
  /// in a loop allocate each time.
  /// </summary>
  public Point3 Translation { get { return GetTranslation(); } set { SetTranslation(value); } }
  public Quat Rotation { get { return GetRotation(); } set { SetRotation(value); } }
  public Point3 Scale { get { return GetScale(); } set { SetScale(value); } }

  public Matrix3() : this(MaxPlusPINVOKE.new_Matrix3__SWIG_0(), true) {
  }

/// <summary>
/// Create an identity matrix if input is true, zero matrix otherwise<br>
/// 
/// </summary>
  public Matrix3(bool b) : this(MaxPlusPINVOKE.new_Matrix3__SWIG_1(b), true) {
  }

/// <summary>
/// Create a Matrix3 from a quaternion<br>
/// 
/// </summary>
  public Matrix3(Quat q) : this(MaxPlusPINVOKE.new_Matrix3__SWIG_2(Quat.getCPtr(q)), true) {
    // The base constructor has already run when this check throws. The partly built wrapper is
    // then released by its finalizer.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Create a Matrix3 from 4 Point3 objects<br>
/// 
/// </summary>
  public Matrix3(Point3 U, Point3 V, Point3 N, Point3 T) : this(MaxPlusPINVOKE.new_Matrix3__SWIG_3(Point3.getCPtr(U), Point3.getCPtr(V), Point3.getCPtr(N), Point3.getCPtr(T)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }


/// <summary>
/// Private method to create a python Matrix3 from a native Matrix3 pointer.<br>
/// 
/// </summary>
  public static Matrix3 _CreateWrapper(IntPtr matrix3_pointer) {
    // The result owns the new native object, so the pointer passed in stays the caller's to
    // manage.
    return new Matrix3(MaxPlusPINVOKE.Matrix3__CreateWrapper(matrix3_pointer), true);
  }


/// <summary>
/// Private method to create a python Matrix3 from an fpvalue native pointer.<br>
/// 
/// </summary>
  public static Matrix3 _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new Matrix3(MaxPlusPINVOKE.Matrix3__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  /// <summary>
  /// The raw pointer is passed straight through. Nothing on the managed side checks it.
  /// </summary>
  public void _SetValue(IntPtr matrix3_pointer) {
    MaxPlusPINVOKE.Matrix3__SetValue(swigCPtr, matrix3_pointer);
  }


  public int __len__() {
    return MaxPlusPINVOKE.Matrix3___len__(swigCPtr);
  }


  public Point3 __getitem__(int i) {
    return new Point3(MaxPlusPINVOKE.Matrix3___getitem__(swigCPtr, i), true);
  }


/// <summary>
/// Returns true if the matrix is an identity matrix, false otherwise<br>
/// 
/// </summary>
  public bool IsIdentity() {
    return MaxPlusPINVOKE.Matrix3_IsIdentity(swigCPtr);
  }

/// <summary>
/// Validate the flags of the matrix<br>
/// 
/// </summary>
  public void ValidateFlags() {
    MaxPlusPINVOKE.Matrix3_ValidateFlags(swigCPtr);
  }

/// <summary>
/// Set a matrix from 4 Point3 objects<br>
/// 
/// </summary>
  public Matrix3 Set(Point3 U, Point3 V, Point3 N, Point3 T) {
    // The returned wrapper is created without ownership, so disposing it never deletes native
    // memory. Keep this matrix alive while it is in use.
    Matrix3 ret = new Matrix3(MaxPlusPINVOKE.Matrix3_Set(swigCPtr, Point3.getCPtr(U), Point3.getCPtr(V), Point3.getCPtr(N), Point3.getCPtr(T)), false);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Test two matrices for equality.  If any values differ by more than the <br>
/// epsilon value, the matrices are not the same.<br>
/// 
/// </summary>
  public bool Equals(Matrix3 M, float epsilon) {
    // The tolerance applies to each entry. With epsilon 1e-05, entries 1.0 and 1.000009 count as
    // equal, while 1.0 and 1.00002 do not.
    bool ret = MaxPlusPINVOKE.Matrix3_Equals__SWIG_0(swigCPtr, Matrix3.getCPtr(M), epsilon);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Test two matrices for equality.  If any values differ by more than 1e-05f <br>
/// the matrices are not the same.  This function calls the epsilon version wiht a default<br>
/// value of 1e-05f<br>
/// 
/// </summary>
  public bool Equals(Matrix3 M) {
    // Same as Equals(M, 1e-05f).
    bool ret = MaxPlusPINVOKE.Matrix3_Equals__SWIG_1(swigCPtr, Matrix3.getCPtr(M));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Create an identity matrix by making a row and column matrix<br>
/// with all zeros, and ones along the diagonals.<br>
/// 
/// </summary>
  public void ToIdentity() {
    MaxPlusPINVOKE.Matrix3_ToIdentity(swigCPtr);
  }

/// <summary>
/// Create a zero matrix with all zeros<br>
/// 
/// </summary>
  public void Zero() {
    MaxPlusPINVOKE.Matrix3_Zero(swigCPtr);
  }

/// <summary>
/// Return the number of rows in this matrix <br>
/// 
/// </summary>
  public int GetNumRows() {
    return MaxPlusPINVOKE.Matrix3_GetNumRows(swigCPtr);
  }

/// <summary>
/// Return the number of columns in this matrix <br>
/// 
/// </summary>
  public int GetNumColumns() {
    return MaxPlusPINVOKE.Matrix3_GetNumColumns(swigCPtr);
  }

/// <summary>
/// Get the ith row of this matrix <br>
/// 
/// </summary>
  public Point3 GetRow(int i) {
    // Valid indices run from 0 to GetNumRows() - 1.
    return new Point3(MaxPlusPINVOKE.Matrix3_GetRow(swigCPtr, i), true);
  }

/// <summary>
/// Set the ith row to Point3 p <br>
/// 
/// </summary>
  public void SetRow(int i, Point3 p) {
    MaxPlusPINVOKE.Matrix3_SetRow(swigCPtr, i, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Return the ith column of this matrix <br>
/// 
/// </summary>
  public Point4 GetColumn(int i) {
    // Valid indices run from 0 to GetNumColumns() - 1.
    return new Point4(MaxPlusPINVOKE.Matrix3_GetColumn(swigCPtr, i), true);
  }

/// <summary>
/// Set the ith column of this matrix<br>
/// 
/// </summary>
  public void SetColumn(int i, Point4 col) {
    MaxPlusPINVOKE.Matrix3_SetColumn(swigCPtr, i, Point4.getCPtr(col));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the ith column of this matrix as a Point3<br>
/// 
/// </summary>
  public Point3 GetColumn3(int i) {
    // Same index as GetColumn, but returns three components instead of four.
    return new Point3(MaxPlusPINVOKE.Matrix3_GetColumn3(swigCPtr, i), true);
  }

/// <summary>
/// Get the matrix item at [i,j] in the matrix<br>
/// 
/// </summary>
  public float GetValue(int i, int j) {
    return MaxPlusPINVOKE.Matrix3_GetValue(swigCPtr, i, j);
  }

/// <summary>
/// Reset the translation for this matrix<br>
/// 
/// </summary>
  public void NoTrans() {
    MaxPlusPINVOKE.Matrix3_NoTrans(swigCPtr);
  }

/// <summary>
/// Apply the identity rotation to this matrix<br>
/// 
/// </summary>
  public void NoRot() {
    MaxPlusPINVOKE.Matrix3_NoRot(swigCPtr);
  }

/// <summary>
/// Apply the identity scale to this matrix<br>
/// 
/// </summary>
  public void NoScale() {
    MaxPlusPINVOKE.Matrix3_NoScale(swigCPtr);
  }

/// <summary>
/// Orthogonalize this matrix.<br>
/// 
/// </summary>
  public void Orthogonalize() {
    MaxPlusPINVOKE.Matrix3_Orthogonalize(swigCPtr);
  }

/// <summary>
/// Set the translation vector<br>
/// 
/// </summary>
  public void SetTranslation(Point3 p) {
    MaxPlusPINVOKE.Matrix3_SetTranslation(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the translation vector<br>
/// 
/// </summary>
  public Point3 GetTranslation() {
    return new Point3(MaxPlusPINVOKE.Matrix3_GetTranslation(swigCPtr), true);
  }

/// <summary>
/// Get the rotation as a quaternion<br>
/// 
/// </summary>
  public Quat GetRotation() {
    return new Quat(MaxPlusPINVOKE.Matrix3_GetRotation(swigCPtr), true);
  }

/// <summary>
/// Get the scale vector<br>
/// 
/// </summary>
  public Point3 GetScale() {
    return new Point3(MaxPlusPINVOKE.Matrix3_GetScale(swigCPtr), true);
  }

/// <summary>
/// Set the rotation from a quaternion<br>
/// 
/// </summary>
  public void SetRotation(Quat q) {
    MaxPlusPINVOKE.Matrix3_SetRotation(swigCPtr, Quat.getCPtr(q));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Set the scale vector<br>
/// 
/// </summary>
  public void SetScale(Point3 s) {
    MaxPlusPINVOKE.Matrix3_SetScale(swigCPtr, Point3.getCPtr(s));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Set a rotation from a quaternion<br>
/// 
/// </summary>
  public void SetToRotation(Quat q) {
    MaxPlusPINVOKE.Matrix3_SetToRotation__SWIG_0(swigCPtr, Quat.getCPtr(q));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Set a rotation from an angle axis vector<br>
/// 
/// </summary>
  public void SetToRotation(AngAxis aa) {
    MaxPlusPINVOKE.Matrix3_SetToRotation__SWIG_1(swigCPtr, AngAxis.getCPtr(aa));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Combine the x,y,z rotation angles from Euler angles into a single <br>
/// rotation vector<br>
/// 
/// </summary>
  public void SetToRotation(float yaw, float pitch, float rotation) {
    // The third angle is named rotation, not roll. There is no pending check, since only floats
    // are passed.
    MaxPlusPINVOKE.Matrix3_SetToRotation__SWIG_2(swigCPtr, yaw, pitch, rotation);
  }

/// <summary>
/// Translate this matrix by translation p<br>
/// 
/// </summary>
  public void Translate(Point3 p) {
    MaxPlusPINVOKE.Matrix3_Translate(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Rotate this matrix by quaternion q<br>
/// 
/// </summary>
  public void Rotate(Quat q) {
    MaxPlusPINVOKE.Matrix3_Rotate(swigCPtr, Quat.getCPtr(q));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Rotate this matrix by angle about x<br>
/// 
/// </summary>
  public void RotateX(float angle) {
    MaxPlusPINVOKE.Matrix3_RotateX(swigCPtr, angle);
  }

/// <summary>
/// Rotate this matrix by angle about y<br>
/// 
/// </summary>
  public void RotateY(float angle) {
    MaxPlusPINVOKE.Matrix3_RotateY(swigCPtr, angle);
  }

/// <summary>
/// Rotate this matrix by angle about z<br>
/// 
/// </summary>
  public void RotateZ(float angle) {
    MaxPlusPINVOKE.Matrix3_RotateZ(swigCPtr, angle);
  }

/// <summary>
/// Scale this matrix by s and apply the<br>
/// scale to the translation vector of this matrix if trans is true.<br>
/// 
/// </summary>
  public void ScaleEx(Point3 s, bool trans) {
    // Example: translation (2,0,0) scaled by (3,3,3) becomes (6,0,0) when trans is true, and stays
    // (2,0,0) when it is false.
    MaxPlusPINVOKE.Matrix3_ScaleEx__SWIG_0(swigCPtr, Point3.getCPtr(s), trans);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// This version of ScaleEx uses the default value for trans<br>
/// 
/// </summary>
  public void ScaleEx(Point3 s) {
    // The native side picks the default for trans. Pass it explicitly when the translation must
    // stay fixed, or must scale.
    MaxPlusPINVOKE.Matrix3_ScaleEx__SWIG_1(swigCPtr, Point3.getCPtr(s));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Create a new translation matrix and premultiply this transform by that translation<br>
/// 
/// </summary>
  public void PreTranslate(Point3 p) {
    // The Pre variants multiply on the other side from Translate, Rotate and ScaleEx. A
    // translation and a rotation do not commute, so swapping one for the other moves the result.
    MaxPlusPINVOKE.Matrix3_PreTranslate(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Premultiply this transform by a rotation matrix<br>
/// 
/// </summary>
  public void PreRotate(Quat q) {
    MaxPlusPINVOKE.Matrix3_PreRotate(swigCPtr, Quat.getCPtr(q));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Premultiply this transform by a rotation about the x axis by angle<br>
/// 
/// </summary>
  public void PreRotateX(float angle) {
    MaxPlusPINVOKE.Matrix3_PreRotateX(swigCPtr, angle);
  }

/// <summary>
/// Premultiply this transform by a rotation about the y axis by angle<br>
/// 
/// </summary>
  public void PreRotateY(float angle) {
    MaxPlusPINVOKE.Matrix3_PreRotateY(swigCPtr, angle);
  }

/// <summary>
/// Premultiply this transform by a rotation about the z axis by angle<br>
/// 
/// </summary>
  public void PreRotateZ(float angle) {
    MaxPlusPINVOKE.Matrix3_PreRotateZ(swigCPtr, angle);
  }

/// <summary>
/// Premultiply this transform by a scale matrix<br>
/// 
/// </summary>
  public void PreScale(Point3 s) {
    MaxPlusPINVOKE.Matrix3_PreScale(swigCPtr, Point3.getCPtr(s));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Set this matrix to a translation<br>
/// 
/// </summary>
  public void SetTranslate(Point3 p) {
    // The Set variants replace the whole matrix, unlike Translate and the Rotate calls, which
    // combine with what is already there.
    MaxPlusPINVOKE.Matrix3_SetTranslate(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Set this matrix to a rotation about the x axis by angle<br>
/// 
/// </summary>
  public void SetRotateX(float angle) {
    MaxPlusPINVOKE.Matrix3_SetRotateX(swigCPtr, angle);
  }

/// <summary>
/// Set this matrix to a rotation about the y axis by angle<br>
/// 
/// </summary>
  public void SetRotateY(float angle) {
    MaxPlusPINVOKE.Matrix3_SetRotateY(swigCPtr, angle);
  }

/// <summary>
/// Set this matrix to a rotation about the z axis by angle<br>
/// 
/// </summary>
  public void SetRotateZ(float angle) {
    MaxPlusPINVOKE.Matrix3_SetRotateZ(swigCPtr, angle);
  }

/// <summary>
/// Set this matrix from rotation about an arbitrary axis by angle<br>
/// 
/// </summary>
  public void SetAngleAxis(Point3 axis, float angle) {
    MaxPlusPINVOKE.Matrix3_SetAngleAxis(swigCPtr, Point3.getCPtr(axis), angle);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Set this matrix to a scale about the origin<br>
/// 
/// </summary>
  public void SetToScale(Point3 s) {
    MaxPlusPINVOKE.Matrix3_SetToScale(swigCPtr, Point3.getCPtr(s));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Goal of this function is to create a matrix that puts THIS object <br>
/// such that it appears to be at from, oriented to aim at to, with <br>
/// the up direction the same as up.<br>
/// 
/// </summary>
  public void SetFromToUp(Point3 other, Point3 _to, Point3 up) {
    // other is the from position, the place where the object appears to stand.
    MaxPlusPINVOKE.Matrix3_SetFromToUp(swigCPtr, Point3.getCPtr(other), Point3.getCPtr(_to), Point3.getCPtr(up));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Invert this matrix<br>
/// 
/// </summary>
  public void Invert() {
    // Works in place. The previous values are not kept anywhere.
    MaxPlusPINVOKE.Matrix3_Invert(swigCPtr);
  }

/// <summary>
/// Transform a point by this matrix<br>
/// 
/// </summary>
  public Point3 PointTransform(Point3 p) {
    // Example: with no rotation or scale and translation (5,0,0), the point (1,0,0) becomes
    // (6,0,0). VectorTransform leaves it at (1,0,0).
    Point3 ret = new Point3(MaxPlusPINVOKE.Matrix3_PointTransform(swigCPtr, Point3.getCPtr(p)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Transform a vector by this matrix.  A vector is like a point but it disregards <br>
/// the translational term <br>
/// 
/// </summary>
  public Point3 VectorTransform(Point3 p) {
    Point3 ret = new Point3(MaxPlusPINVOKE.Matrix3_VectorTransform(swigCPtr, Point3.getCPtr(p)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get the yaw component of the rotation matrix<br>
/// 
/// </summary>
  public float GetYaw() {
    return MaxPlusPINVOKE.Matrix3_GetYaw(swigCPtr);
  }

/// <summary>
/// Get the pitch component of the rotation matrix<br>
/// 
/// </summary>
  public float GetPitch() {
    return MaxPlusPINVOKE.Matrix3_GetPitch(swigCPtr);
  }

/// <summary>
/// Get the roll component of the rotation matrix<br>
/// 
/// </summary>
  public float GetRoll() {
    return MaxPlusPINVOKE.Matrix3_GetRoll(swigCPtr);
  }

/// <summary>
/// Get the parity of the matrix, true if it's parity is reversed<br>
/// 
/// </summary>
  public bool GetParity() {
    // true means reversed parity. A single negative scale axis is one way to get it.
    return MaxPlusPINVOKE.Matrix3_GetParity(swigCPtr);
  }

/// <summary>
/// Get a Matrix3 identity matrix<br>
/// 
/// </summary>
  public static Matrix3 GetIdentity() {
    // Each call returns a new owning identity matrix, so changing one does not affect the next
    // call's result.
    return new Matrix3(MaxPlusPINVOKE.Matrix3_GetIdentity(), true);
  }

  /// <summary>
  /// The returned string wrapper owns its native string.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Matrix3__ToString(swigCPtr), true);
  }

}

}
