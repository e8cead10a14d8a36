namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The running host application.
/// </summary>
public class Application {
  public static bool InSecureMode() {
    bool ret = MaxPlusPINVOKE.Application_InSecureMode();
    return ret;
  }
}

}
