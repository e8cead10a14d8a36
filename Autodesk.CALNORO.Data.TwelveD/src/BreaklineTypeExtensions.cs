/*
 * Parses breakline text without regard to case: "line" gives Line, "Point" gives Point, and any
 * other text gives None; a null string throws.
 */
using System;

namespace Autodesk.CALNORO.Data.TwelveD
{
    public static class BreaklineTypeExtensions
    {
        public static BreaklineType ConvertToBreaklineType(this string breaklineTypeText)
        {
            switch (breaklineTypeText.ToUpperInvariant())
            {
                case "LINE": return BreaklineType.Line;
                case "POINT": return BreaklineType.Point;
                default: return BreaklineType.None;
            }
        }
    }
}
