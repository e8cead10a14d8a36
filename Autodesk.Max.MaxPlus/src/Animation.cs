namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The scene's animation timing. All times are in ticks.
/// </summary>
public class Animation {
  public static int GetTicksPerFrame() {
    int ret = MaxPlusPINVOKE.Animation_GetTicksPerFrame();
    return ret;
  }

  public static int GetStartTime() {
    int ret = MaxPlusPINVOKE.Animation_GetStartTime();
    return ret;
  }

  public static int GetEndTime() {
    int ret = MaxPlusPINVOKE.Animation_GetEndTime();
    return ret;
  }
}

}
