/*
 * Static entry points that forward to MaxPlusPINVOKE for time values in integer ticks, the
 * identity matrix, and the Forever and Never intervals. Results that are objects come back as new
 * wrappers that own their native pointers.
 */
namespace Autodesk.Max.MaxPlus {
public class MaxPlus {
  public static int Now() {
    return MaxPlusPINVOKE.Now();
  }

  public static Matrix3 Identity() {
    return new Matrix3(MaxPlusPINVOKE.Identity(), true);
  }

  public static int NegInfinity() {
    return MaxPlusPINVOKE.NegInfinity();
  }

  public static int PosInfinity() {
    return MaxPlusPINVOKE.PosInfinity();
  }

  public static Interval Forever() {
    return new Interval(MaxPlusPINVOKE.Forever(), true);
  }

  public static Interval Never() {
    return new Interval(MaxPlusPINVOKE.Never(), true);
  }

  /// <summary>
  /// The conversion runs in native code; SecsToTicks returns an int, so any fractional tick is lost
  /// there.
  /// </summary>
  public static float TicksToSecs(int ticks) {
    float ret = MaxPlusPINVOKE.TicksToSecs(ticks);
    return ret;
  }

  public static int SecsToTicks(float secs) {
    int ret = MaxPlusPINVOKE.SecsToTicks(secs);
    return ret;
  }

  /// <summary>
  /// Passes the name's handle to the native call, then rethrows any pending native exception.
  /// </summary>
  public static void MakeNameScripterCompatible(SWIGTYPE_p_MSTR name) {
    MaxPlusPINVOKE.MakeNameScripterCompatible(SWIGTYPE_p_MSTR.getCPtr(name));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
