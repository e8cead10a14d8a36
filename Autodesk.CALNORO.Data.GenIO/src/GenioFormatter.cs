using System;
using System.Globalization;
using System.Text;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// A static class for creating output strings
  /// </summary>
  public sealed class GenioFormatter
  {
    /// <summary>
    /// D23.17 double formatter string for a terminator for both 2d and 3d points
    /// </summary>
    public const String Terminator2D2317 = "0.00000000000000000D+000.00000000000000000D+00\r\n";
    /// <summary>
    /// D23.17 double formatter string for a terminator for both 2d and 3d points
    /// </summary>
    public const String Terminator3D2317 = "0.00000000000000000D+000.00000000000000000D+000.00000000000000000D+00\r\n";

    /// <summary>
    /// Formats a number as a negative D23.17
    /// </summary>
    public const String ValueNegativeD2317 = "{0,23:.00000000000000000E+00}";
    /// <summary>
    /// Formats a number as a positive D23.17
    /// </summary>
    public const String ValuePositiveD2317 = "0{0,22:.00000000000000000E+00}";

    private GenioFormatter(){ }

    /// <summary>
    /// Converts a double into a 23 character string containing 17 decimals.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static String AsD2317(double value)
    {
      String formatter;

      if (value < 0)
        formatter = ValueNegativeD2317;
      else
        formatter = ValuePositiveD2317;

      // change the 'e' to 'd' on the output
      return String.Format(CultureInfo.InvariantCulture, formatter, value).Replace('E', 'D');
    }

    /// <summary>
    /// Creates a string (080 Record Only) from the OptionString data. Data used is OriginX, OriginY, Name, and Subreference
    /// </summary>
    /// <param name="so"></param>
    /// <param name="type"></param>
    /// <param name="includeFormatOrderAngle"></param>
    /// <param name="upperCase"></param>
    /// <returns></returns>
    public static string AsStringHeader(OptionString so, GenioElementType type, bool includeFormatOrderAngle, bool upperCase)
    {
      if (so == null)
        return string.Empty;
      
      StringBuilder sb = new StringBuilder();
      // An empty name or subreference becomes four spaces so that the fixed-width record fields
      // keep their columns.
      string name = so.Name;
      if (string.IsNullOrEmpty(name))
        name = "    ";
      string subRef = so.Subreference;
      if (string.IsNullOrEmpty(subRef))
        subRef = "    ";
      
      // Only feature and point strings get a header; every other type returns an empty string.
      if (type == GenioElementType.MXFeatureString || type == GenioElementType.MXPointString)
      {
        if (includeFormatOrderAngle)
        {
          sb.Append("001FORMAT(3D23.17)\r\n003,ORDR,4=1,1,2,3,\r\n");
        }
        // Origins are written negated, at width 10 with one decimal. For example OriginX 1000
        // gives "   -1000.0". Names and subreferences are left-aligned and padded to four
        // characters.
        sb.AppendFormat(CultureInfo.InvariantCulture, "080,{0,-4},{1,-4},5={2,10:########.0},{3,10:########.0},    7703\r\n", name, subRef, -so.OriginX, -so.OriginY);
      }

      if (upperCase)
      {
        // Case folding covers the whole header, including name and subreference.
        return sb.ToString().ToUpperInvariant();
      }
      else
      {
        return sb.ToString().ToLowerInvariant();
      }
    }
  }
}
