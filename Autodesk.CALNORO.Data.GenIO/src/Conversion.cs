using System;
using System.Globalization;
using System.Windows.Forms;

using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// Class to process conversion of characters within GenIO text into meaningful
  /// information representable as double or int types.
  /// </summary>
  public sealed class Conversion
  {
    #region Construction

    private Conversion() { }

    #endregion

    #region Validation

    /// <summary>
    /// Create a double from GenIO text using Fortran as well as .NET data conversions.
    /// Fortran uses the 'D' character instead of the normal 'E' found in .NET for text
    /// representation.
    /// </summary>
    /// <param name="doubleText"></param>
    /// <returns></returns>
    public static double GetGenioDouble(string doubleText)
    {
      // Fortran writes exponents with 'D', so "1.5D+02" becomes "1.5E+02" and parses as 150.
      // Invariant culture keeps '.' as the decimal point on every locale.
      double dbl = 0.0;
      try
      {
        dbl = Double.Parse(doubleText.Replace('D', 'E'), CultureInfo.InvariantCulture);
      }
      catch (Exception ex)
      {
        // Any parse failure, including null text, surfaces as a GenioException tagged as a
        // geometry error, with the original exception kept inside.
        throw new GenioException(Localizer.GetString("ExceptionDoubleFromText"), ex, GenioErrorReason.GenioGeometry);
      }

      return dbl;
    }

    /// <summary>
    /// Convert a double value that may be in DMS or quadrand format to radians
    /// </summary>
    /// <param name="angle"></param>
    /// <param name="angleType"></param>
    /// <returns></returns>
    public static double GetGenioAngleInRadians(double angle, OptionAngleType angleType)
    {
      // Normal, Radians and any unlisted type pass through unchanged, so the value is assumed to
      // be in radians already.
      switch (angleType)
      {
        case OptionAngleType.Normal:
          return angle;
        case OptionAngleType.Radians:
          return angle;
        case OptionAngleType.Degrees:
          // 90 degrees gives pi/2; 100 grads gives pi/2 as well.
          return angle * Math.PI / 180;
        case OptionAngleType.Grads:
          return angle * Math.PI / 200.0;
        case OptionAngleType.Dms:
          return GenioAngleFromDms(angle);
        case OptionAngleType.Quads:
          return GenioAngleFromQuad(angle);
        default:
          return angle;
      }
    }

    /// <summary>
    /// Process a double that is in quadrant format to radians
    /// </summary>
    /// <param name="angle"></param>
    /// <returns></returns>
    public static double GenioAngleFromQuad(double angle)
    {
      // The first digit of the invariant text picks the quadrant and the rest is read as DMS. For
      // example 2450000 splits into quadrant 2 and 450000 (45 degrees), giving pi - pi/4 = 3pi/4.
      try
      {
        string angleStr = angle.ToString(CultureInfo.InvariantCulture);
        int quadrant = Int32.Parse(angleStr.Substring(0, 1), CultureInfo.InvariantCulture);
        switch (quadrant)
        {
          case 1:
            return GenioAngleFromDms(Double.Parse(angleStr.Substring(1), CultureInfo.InvariantCulture));
          case 2:
            return Math.PI - GenioAngleFromDms(Double.Parse(angleStr.Substring(1), CultureInfo.InvariantCulture));
          case 3:
            return Math.PI + GenioAngleFromDms(Double.Parse(angleStr.Substring(1), CultureInfo.InvariantCulture));
          case 4:
            return (Math.PI * 2) - GenioAngleFromDms(Double.Parse(angleStr.Substring(1), CultureInfo.InvariantCulture));
          // A leading digit outside 1 to 4 returns the input unchanged, not in radians. A leading
          // '-' fails the quadrant parse and is thrown as a GenioException.
          default:
            return angle;
        }
      }
      catch (Exception ex)
      {
        throw new GenioException(Localizer.GetString("ExceptionAngleFromQuad"), ex, GenioErrorReason.GenioGeometry);
      }
    }

    /// <summary>
    /// Process a double that is in DMS format to radians
    /// </summary>
    /// <param name="angle"></param>
    /// <returns></returns>
    public static double GenioAngleFromDms(double angle)
    {
      // if it's the value is 0.0, get outta here
      if (angle == 0.0)
      {
        return 0.0;
      }

      // At this point, only magnitude is checked
      try
      {
        // The packed form is D..DMMSS with an optional fraction of seconds after the point. For
        // example 453015.5 is 45 degrees, 30 minutes and 15.5 seconds. The magnitude is written
        // with at least four digits before the point, so 500 (five minutes) reads as 0500; the
        // sign is applied at the end.
        string dmsStr = Math.Abs(angle).ToString("0000.###############", CultureInfo.InvariantCulture);
        int indexDec = dmsStr.IndexOf(".", StringComparison.OrdinalIgnoreCase);

        string secText;
        string minText;
        string degText;

        double sec;
        double min;
        double deg;

        if (indexDec == -1)
        {
          secText = dmsStr.Substring(dmsStr.Length - 2); // last 2
          minText = dmsStr.Substring(dmsStr.Length - 4, 2); // 2nd to last 2
          // Only Degrees should exist at this point
          if ((dmsStr.Length - 4) <= 0)
          {
            degText = "0"; // none
          }
          else
          {
            degText = dmsStr.Substring(0, dmsStr.Length - 4);
          }
          sec = Double.Parse(secText, CultureInfo.InvariantCulture);
          min = Double.Parse(minText, CultureInfo.InvariantCulture);
          deg = Double.Parse(degText, CultureInfo.InvariantCulture);
        }
        else
        {
          // Seconds run from two digits before the point to the end, so the fraction stays in the
          // seconds.
          secText = dmsStr.Substring(indexDec - 2); // last 2
          minText = dmsStr.Substring(indexDec - 4, 2); // 2nd to last 2
          // Only Degrees should exist at this point
          if ((indexDec - 4) <= 0)
          {
            degText = "0"; // none
          }
          else
          {
            degText = dmsStr.Substring(0, indexDec - 4);
          }
          sec = Double.Parse(secText, CultureInfo.InvariantCulture);
          min = Double.Parse(minText, CultureInfo.InvariantCulture);
          deg = Double.Parse(degText, CultureInfo.InvariantCulture);
        }

        // 453000 gives 45 + 30/60 = 45.5 degrees, which is about 0.7941 radians.
        return Math.Sign(angle) * ((Math.Abs(deg)) + (Math.Abs(min) / 60.0) + (sec / 3600.0)) * Math.PI / 180.0;
      }
      catch (Exception ex)
      {
        throw new GenioException(Localizer.GetString("ExceptionAngleFromDMS"), ex, GenioErrorReason.GenioGeometry);
      }
    }

    /// <summary>
    /// Only X and Y are compared, with exact equality, so a 3D point matches a 2D terminator
    /// whatever its Z.
    /// </summary>
    public static bool IsTerminator(Vec2D u, Vec2D v)
    {
      return u.X == v.X && u.Y == v.Y;
    }

    public static bool IsTerminator(Vec3D u, Vec2D v)
    {
      return u.X == v.X && u.Y == v.Y;
    }

    public static bool IsTerminator(Vec2D u, Vec3D v)
    {
      return u.X == v.X && u.Y == v.Y;
    }

	  public static GenioDiscontinuity GetGenioDiscontinuityType(Vec2D v)
	  {
		  return GetGenioDiscontinuityType(v.X, v.Y);
	  }

	  public static GenioDiscontinuity GetGenioDiscontinuityType(Vec3D v)
	  {
		  return GetGenioDiscontinuityType(v.X, v.Y);
	  }

	  /// <summary>
	  /// A negative X marks a start discontinuity and a negative Y marks an end. Both negative
	  /// gives Corner, because the later checks overwrite the earlier result. Zero counts as not
	  /// negative.
	  /// </summary>
	  public static GenioDiscontinuity GetGenioDiscontinuityType(double x, double y)
	  {
		  bool xHasDisc = false;
		  bool yHasDisc = false;
		  if(x < 0.0)
		  {
			  xHasDisc = true;
		  }
		  if(y < 0.0)
		  {
			  yHasDisc = true;
		  }

		  GenioDiscontinuity discontinuity = GenioDiscontinuity.None;
		  if(!xHasDisc && !yHasDisc)
		  {
			  return discontinuity;
		  }
		  if(xHasDisc)
		  {
			  discontinuity = GenioDiscontinuity.Start;
		  }
		  if(yHasDisc)
		  {
			  discontinuity = GenioDiscontinuity.End;
		  }
		  if(xHasDisc & yHasDisc)
		  {
			  discontinuity = GenioDiscontinuity.Corner;
		  }
		  return discontinuity;
	  }
    #endregion
  }
}
