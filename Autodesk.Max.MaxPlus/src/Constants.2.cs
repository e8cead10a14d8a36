/*
 * Each property reads its value through a native call on every access; nothing is cached here.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public partial class Constants {
  public static int SplineInterpNormalized {
    get {
      int ret = MaxPlusPINVOKE.Constants_SplineInterpNormalized_get();
      return ret;
    } 
  }

  public static int TimeTickspersec {
    get {
      int ret = MaxPlusPINVOKE.Constants_TimeTickspersec_get();
      return ret;
    } 
  }
}

}
